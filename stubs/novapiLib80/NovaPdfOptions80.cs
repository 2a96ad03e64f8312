// Stand-in for the novaPDF printer's COM interop assembly (novapiLib80). The printer driver is
// served by no registry, so this keeps the converter's profiles in memory and waits for the file
// that the active profile names; it prints nothing itself and checks no licence key.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace novapiLib80
{
    public class NovaPdfOptions80
    {
        // The printer's "no active profile" code (NV_NO_ACTIVE_PROFILE).
        private const uint NV_NO_ACTIVE_PROFILE = 0xD5DA0128;
        private const int SAVE_FOLDER = 0x0067;
        private const int SAVE_FILE_NAME = 0x0068;

        private class Profile
        {
            public string Name;
            public Dictionary<int, object> Options = new Dictionary<int, object>();
        }

        private readonly Dictionary<string, Profile> _profiles = new Dictionary<string, Profile>();
        private string _printerName;
        private string _activeProfileId;
        private Profile _loadedProfile;

        public void Initialize(string printerName, string licenseKey)
        {
            _printerName = printerName;
        }

        public void GetActiveProfile(out string profileId)
        {
            if (_activeProfileId == null)
            {
                throw new COMException("No active profile for printer " + _printerName, unchecked((int)NV_NO_ACTIVE_PROFILE));
            }
            profileId = _activeProfileId;
        }

        public void AddProfile(string profileName, int publicProfile, out string profileId)
        {
            profileId = "{" + Guid.NewGuid().ToString().ToUpper() + "}";
            _profiles.Add(profileId, new Profile { Name = profileName });
        }

        public void LoadProfile(string profileId)
        {
            _loadedProfile = GetProfile(profileId);
        }

        public void SetOptionLong(int option, int value)
        {
            SetOption(option, value);
        }

        public void SetOptionString(int option, string value)
        {
            SetOption(option, value);
        }

        public void SetOptionBool(int option, int value)
        {
            SetOption(option, value != 0);
        }

        public void RegisterNovaEvent(string eventName)
        {
            // The only event waited for is the saved file, in WaitForNovaEvent.
        }

        public void LicenseShellExecuteFile(string filePath)
        {
        }

        public void LicenseApplication(string applicationName)
        {
        }

        public void SaveProfile()
        {
            if (_loadedProfile == null)
            {
                throw new COMException("No profile loaded");
            }
        }

        public void SetActiveProfile(string profileId)
        {
            GetProfile(profileId);
            _activeProfileId = profileId;
        }

        public void DeleteProfile(string profileId)
        {
            if (_loadedProfile == GetProfile(profileId))
            {
                _loadedProfile = null;
            }
            if (_activeProfileId == profileId)
            {
                _activeProfileId = null;
            }
            _profiles.Remove(profileId);
        }

        /// <summary>
        /// Waits for the file that the active profile saves to; canceled is 1 when it does not
        /// appear within the given milliseconds.
        /// </summary>
        public void WaitForNovaEvent(int milliseconds, out int canceled)
        {
            Profile active = _activeProfileId == null ? null : _profiles[_activeProfileId];
            string path = null;
            if (active != null && active.Options.ContainsKey(SAVE_FOLDER) && active.Options.ContainsKey(SAVE_FILE_NAME))
            {
                path = Path.Combine((string)active.Options[SAVE_FOLDER], (string)active.Options[SAVE_FILE_NAME]);
            }
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (path != null && !File.Exists(path) && DateTime.Now < end)
            {
                Thread.Sleep(100);
            }
            canceled = path != null && File.Exists(path) ? 0 : 1;
        }

        private Profile GetProfile(string profileId)
        {
            Profile profile;
            if (profileId == null || !_profiles.TryGetValue(profileId, out profile))
            {
                throw new COMException("Unknown profile " + profileId);
            }
            return profile;
        }

        private void SetOption(int option, object value)
        {
            if (_loadedProfile == null)
            {
                throw new COMException("No profile loaded");
            }
            _loadedProfile.Options[option] = value;
        }
    }
}
