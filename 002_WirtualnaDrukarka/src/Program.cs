/*
 * Starts the program: it installs handlers that log and show uncaught exceptions, checks that the
 * first argument names an existing file, stores that file's full path in VirtualPrinterController
 * and runs MainForm.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using WirtualnaDrukarka.GUI;
using WirtualnaDrukarka.Log;
using WirtualnaDrukarka.Resources;
using WirtualnaDrukarka.VirtualPrinterDriver;

namespace WirtualnaDrukarka
{
    static class Program
    {
        /// <summary>
        /// The virtual printer starts the program with the printed PDF's path as its argument.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // CatchException sends UI-thread exceptions to ThreadException, so the program goes on
            // after showing them. This has to be set before any window is created.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            if (args.Length == 0 || !File.Exists(args[0]))
            {
                // With no argument, the message is formatted with an empty file name.
                string reason = String.Format(strings.ValidationFileNotFound, args.Length == 0 ? "" : args[0]);
                Logger.GetLog().Error(reason);
                AppCommon.ShowNativeErrorMessage(strings.ApplicationStartError + reason);
                return;
            }

            VirtualPrinterController.Instance.PdfFilePath = Path.GetFullPath(args[0]);
            Application.Run(new MainForm());
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Logger.GetLog().Error(e.Exception.Message, e.Exception);
            AppCommon.ShowNativeErrorMessage(e.Exception);
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Exceptions from non-UI threads arrive here, and the runtime still ends the process
            // afterwards.
            Exception ex = (Exception)e.ExceptionObject;
            Logger.GetLog().Error(ex.Message, ex);
            AppCommon.ShowNativeErrorMessage(ex);
        }
    }
}
