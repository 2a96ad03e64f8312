/*
 * Abstract base for this driver's exceptions. It pairs the message, and optionally an inner
 * exception, with a Category that callers can read and change.
 */
using System;
using WirtualnaDrukarka.Messages;

namespace WirtualnaDrukarka.VirtualPrinterDriver
{
	public abstract class VirtualPrinterDriverException : Exception
	{
		public Category Category { get; set; }

		public VirtualPrinterDriverException(Category category, string message) : base(message)
		{
			this.Category = category;
		}

		public VirtualPrinterDriverException(Category category, string message, Exception e) : base(message, e)
		{
			this.Category = category;
		}
	}
}
