using System;
using System.Diagnostics;
using System.IO;
using novapiLib80;
using Global;

namespace DocumentConverter 
{
    /// <summary>
    /// Prints one file to PDF through a temporary profile, then restores the previous active
    /// profile and deletes the temporary one.
    /// </summary>
    public class VirtualPrinterDocumentConverter {

        private NovaPdfOptions80 pNova;

        public VirtualPrinterDocumentConverter() {
            this.pNova = new NovaPdfOptions80();
        }

        /// <summary>
        /// Throws VirtualPrinterException on a missing source, a missing target folder, an empty
        /// name, a COM failure or a timeout; otherwise always returns 0.
        /// </summary>
        public int PrintDocument(string pathToConvertedFile, string pathToDestinationFolder, string fileName) {
            if (!File.Exists(pathToConvertedFile)) {
                throw new VirtualPrinterException("Converted file deosn't exist for path [" + pathToConvertedFile + "].");
            } else if (!Directory.Exists(pathToDestinationFolder)) {
                throw new VirtualPrinterException("Directory to save file doesn't exist [" + pathToDestinationFolder + "].");
            } else if (String.IsNullOrEmpty(fileName)) {
                throw new VirtualPrinterException("The fileName parameter is null or empty [" + fileName + "].");
            }

            try {
                // Must run before any profile call, since every later call on pNova works against
                // this printer.
                pNova.Initialize(NovaOptions.PRINTER_NAME, NovaOptions.LICENSE_KEY);

			    // Read before the new profile is made active, so it can be restored afterwards;
			    // null means no profile was active.
			    String defaultProfile = this.getActiveProfile();
                string profileGuid = String.Empty;

                // Add new conversion profile to the profiles collection
                pNova.AddProfile(NovaOptions.PROFILE, NovaOptions.PROFILE_IS_PUBLIC, out profileGuid);
                int bCanceled = 0;
                try {
                    // Load the profile from the collection so we can update it
                    pNova.LoadProfile(profileGuid);

                    // set the print to file
                    pNova.SetOptionLong(NovaOptions.NOVAPDF_SAVE_PROMPT_TYPE, 1);
                    // The folder and file name below only take effect together with this save folder
                    // type setting.
                    pNova.SetOptionLong(NovaOptions.NOVAPDF_SAVE_FOLDER_TYPE, 3);
                    pNova.SetOptionString(NovaOptions.NOVAPDF_SAVE_FOLDER, pathToDestinationFolder);
                    pNova.SetOptionString(NovaOptions.NOVAPDF_SAVE_FILE_NAME, fileName);

                    // do not open the PDF viewer
                    pNova.SetOptionBool(NovaOptions.NOVAPDF_ACTION_DEFAULT_VIEWER, 0);
                    // Silent printing keeps the printer from showing any dialog, so the hidden print
                    // job can finish unattended.
                    pNova.SetOptionBool(NovaOptions.NOVAPDF_ADV_SILENT_PRINT, 1);

                    // request the NOVAPDF_EVENT_FILE_SAVED notification
                    pNova.RegisterNovaEvent(NovaOptions.NOVAPDF_EVENT_FILE_SAVED);

                    // W przypadku plików DOCX (o ile przychodzą z OpenOffice) bardzo ważne jest by ustawić wartość parenta tego pliku
                    Logger.GetLog().Debug(String.Format("Licensing file {0} to print", pathToConvertedFile));
                    // The source file and the spooler helper are licensed before printing, so the job
                    // coming from them is accepted.
                    this.pNova.LicenseShellExecuteFile(pathToConvertedFile);
                    this.pNova.LicenseApplication(Global.NovaOptions.SPLWOW64_EXE);

                    // save the profile
                    pNova.SaveProfile();

                    // ustawienie grupy ustawień jako domyślną dla drukarki
                    pNova.SetActiveProfile(profileGuid);

                    // The profile is saved and made active before printing, so the job picks up these
                    // save settings.
                    printDocument(pathToConvertedFile);

                    // wait for the NOVAPDF_EVENT_FILE_SAVED notification
                    Logger.GetLog().Debug(String.Format("Waitig for event"));
                    // Waits at most 300 seconds, which is 300000 ms; a nonzero bCanceled is treated as
                    // a timeout below.
                    pNova.WaitForNovaEvent((int)TimeSpan.FromSeconds(300).TotalMilliseconds, out bCanceled);
                    Logger.GetLog().Debug(String.Format("Output file created"));
                } finally {
                    // Once the profile exists it is restored and deleted on success and on any
                    // exception, so the printer never stays on the temporary settings.
                    // restore the default profile
                    this.setActiveProfile(defaultProfile);

                    // remove the printing profile
                    pNova.DeleteProfile(profileGuid);
                }

                // Checked only after restoring and deleting the profile, so a timeout does not
                // leave the temporary profile active.
                if (0 != bCanceled) {
                    string message = String.Format("Conversion of file {0} timed out!", Path.Combine(pathToDestinationFolder, fileName));
                    Logger.GetLog().Error(message);
                    throw new VirtualPrinterException(message);
                }
            } catch (System.Runtime.InteropServices.COMException e) {
                // A COM error after AddProfile has already restored and deleted the profile above.
                throw new VirtualPrinterException("Error creating WD profile:\r\n ", e);
            }

            return 0;
        }

        // Retrive the ID of default profile
		private string getActiveProfile() {
            // Stays null when the printer reports no active profile, and setActiveProfile then
            // does nothing.
            string defaultProfile = null;
            try {
                this.pNova.GetActiveProfile(out defaultProfile);
            } catch (System.Runtime.InteropServices.COMException e) {
                // ignore only when there's no active profile
                if (Global.NovaErrors.NV_NO_ACTIVE_PROFILE != (uint)e.ErrorCode) {
                    // Any COM error other than "no active profile" is rethrown to the caller.
                    throw e;
                }
            }
            return defaultProfile;
		}

		/// <summary>
		/// Does nothing on null, so a printer that had no active profile is left with none.
		/// </summary>
		private void setActiveProfile(string profileId) {
			if (profileId != null) {
				this.pNova.SetActiveProfile(profileId);
			}
		}

		/// <summary>
		/// Starts the file's shell "printto" verb with the profile name as the printer argument and
		/// waits at most 300 seconds for that process to exit.
		/// </summary>
		private void printDocument(string pathToConvertedFile) {
			Logger.GetLog().Debug("Starting print task");
			Process process = new Process();
			try {
				process.StartInfo.FileName = pathToConvertedFile;
				process.StartInfo.Verb = "printto";
				process.StartInfo.CreateNoWindow = true;
				// Shell execution is required for verbs such as "printto"; without it Start runs
				// the file directly.
				process.StartInfo.UseShellExecute = true;
				process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                process.StartInfo.Arguments = String.Format("\"{0}\"", NovaOptions.PROFILE);
				process.Start();

			} catch (System.ComponentModel.Win32Exception w32Ex) {
				// Maps common Win32 start errors to readable messages; the original exception is
				// kept as the inner exception.
				if (w32Ex.NativeErrorCode == NovaOptions.ERROR_FILE_NOT_FOUND) {
					throw new VirtualPrinterException("Check the path and filename. ", w32Ex);
				} else if (w32Ex.NativeErrorCode == NovaOptions.ERROR_PATH_NOT_FOUND) {
					throw new VirtualPrinterException("Check the path. ", w32Ex);
				} else if (w32Ex.NativeErrorCode == NovaOptions.ERROR_ACCESS_DENIED) {
					throw new VirtualPrinterException("You do not have permission to print this file. ", w32Ex);
				} else {
					throw new VirtualPrinterException("Unexpected error! ", w32Ex);
				}
			}

			// Waits for the printing application to exit before returning, so the caller only
			// starts waiting for the saved file afterwards; an application that stays open after
			// printing is no longer waited for after 300 seconds.
			process.WaitForExit((int)TimeSpan.FromSeconds(300).TotalMilliseconds);
			process.Close();
			Logger.GetLog().Debug("Print task completed");
		}
	}
}
