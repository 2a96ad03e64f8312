/*
 * The converter's single error type, thrown for bad arguments, print-start failures, COM errors
 * and timeouts, optionally wrapping a cause.
 */
using System;

namespace DocumentConverter {
    public class VirtualPrinterException : Exception {
        public VirtualPrinterException() { }
        public VirtualPrinterException(string message) : base(message) { }
        public VirtualPrinterException(string message, Exception inner) : base(message, inner) { }
    }
}
