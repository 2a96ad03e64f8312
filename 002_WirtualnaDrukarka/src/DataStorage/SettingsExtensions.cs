/*
 * Reads and writes three entries of the application's persisted settings: protected user
 * credentials, a dictionary of named user settings and a dictionary of per-step settings strings.
 * Each private property reads or writes Settings.Default directly, and writes that change data end
 * with Settings.Default.Save(). Credentials are encrypted with Protect before storage and
 * decrypted with Unprotect on read. Both dictionaries are created on first write. An empty
 * user-setting name, or an empty step id with empty settings, clears a whole dictionary instead of
 * one entry.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Security.Cryptography;

using WirtualnaDrukarka.Log;
using WirtualnaDrukarka.Properties;
using WirtualnaDrukarka.Communication;

using Newtonsoft.Json;

namespace WirtualnaDrukarka.DataStorage
{
    public static class SettingsExtensions
    {
        private static Dictionary<String, String> UserSettings
        {
            get { return Settings.Default.userSettings; }
            set { Settings.Default.userSettings = value; }
        }

        private static String UserCredentials
        {
            get { return Settings.Default.userCredentials; }
            set { Settings.Default.userCredentials = value; }
        }

        private static StringDictionary StepSettings
        {
            get { return Settings.Default.stepSettings; }
            set { Settings.Default.stepSettings = value; }
        }

        /// <summary>
        /// Null or empty credentials store an empty string, which also replaces any earlier
        /// protected value.
        /// </summary>
        public static void SaveUserCredentials( String credentials )
        {
            String credentialToBeSaved = String.Empty; // always store something for purposes of LSP

            if ( !String.IsNullOrEmpty( credentials ) )
            {
                // Protected with the default current-user scope and no entropy, so
                // ReadUserCredentials can decrypt it only under the same Windows user.
                credentialToBeSaved = credentials.Protect();
            }
            UserCredentials = credentialToBeSaved;

            Save();
        }

        public static String ReadUserCredentials()
        {
            String userCredentials = String.Empty;

            // An empty store returns an empty string without calling Unprotect, which would return
            // null.
            if ( String.IsNullOrEmpty( UserCredentials ) ) return userCredentials;

            try
            {
                userCredentials = UserCredentials.Unprotect();
            }
            catch ( CryptographicException exc )
            {
                // Only CryptographicException is handled. The blanked value below is not saved
                // here, so it persists only when a later write saves the settings.
                Logger.GetLog().Error( exc.Message, exc );

                UserCredentials = userCredentials; // erase invalid data
            }

            return userCredentials;
        }

        /// <summary>
        /// Example: ("s1", "x") adds or replaces entry s1 and saves. ("", "") drops the whole
        /// dictionary. An empty id with non-empty settings changes nothing on disk.
        /// </summary>
        public static void SaveSettingsForStep( String stepId, String stepSettings )
        {
            if ( StepSettings == null )
            {
                StepSettings = new StringDictionary();
            }

            if ( !String.IsNullOrEmpty( stepId ) )
            {
                // StringDictionary stores keys in lower case, so "Step1" and "step1" address the
                // same entry.
                if ( StepSettings.ContainsKey( stepId ) )
                {
                    StepSettings[stepId] = stepSettings;
                }
                else
                {
                    StepSettings.Add( stepId, stepSettings );
                }
                Save();
            }
            else if ( String.IsNullOrEmpty( stepSettings ) )
            {
                RemoveStepSettings();
            }
        }

        public static string ReadSettingsForStep( string stepId )
        {
            // A missing store, a missing key or an empty id all return an empty string.
            if ( String.IsNullOrEmpty( stepId ) || StepSettings == null || !StepSettings.ContainsKey( stepId ) )
            {
                return String.Empty;
            }
            return StepSettings[stepId];
        }

        public static String ReadSettingForCurrentActionStep()
        {
            // Reads the step entry stored under this fixed key, the same as
            // ReadSettingsForStep("CUR_ACTION").
            String actionKey = "CUR_ACTION";

            if ( StepSettings == null || !StepSettings.ContainsKey( actionKey ) )
            {
                return String.Empty;
            }
            return StepSettings[actionKey];
        }

        private static void RemoveStepSettings()
        {
            // Setting the entry to null drops all step settings at once.
            StepSettings = null;
            Settings.Default.Save();
        }

        /// <summary>
        /// Unlike the step store, an empty setting name always removes every user setting, whatever
        /// the value.
        /// </summary>
        public static void SaveUserSetting( String setting, String value )
        {
            if ( UserSettings == null )
            {
                UserSettings = new Dictionary<String, String>();
            }

            if ( !String.IsNullOrEmpty( setting ) )
            {
                // Keys in this dictionary are case-sensitive, unlike the step store.
                if ( UserSettings.ContainsKey( setting ) )
                {
                    UserSettings[setting] = value;
                }
                else
                {
                    UserSettings.Add( setting, value );
                }
                Save();
            }
            else
            {
                RemoveUserSettings();
            }
        }

        public static String ReadUserSetting( String setting )
        {
            if ( String.IsNullOrEmpty( setting ) || UserSettings == null || !UserSettings.ContainsKey( setting ) ) return string.Empty;
            return UserSettings[setting];
        }
        
        /// <summary>
        /// Returns the stored dictionary itself, or null when none exists. Changes to it alter the
        /// in-memory settings without saving them.
        /// </summary>
        public static Dictionary<String, String> ReadUserSettings()
        {
            return UserSettings;
        }

        /// <summary>
        /// Copies the entries and wraps them under a "settings" key, so {a: "1"} becomes
        /// {"settings":{"a":"1"}} in compact form, unlike the indented JsonTools output. With no
        /// store, it returns an empty string.
        /// </summary>
        public static string ReadUserSettingsAsJsonString()
        {
            Dictionary<String, String> settings = new Dictionary<string, string>();
            Dictionary<String, Object> returnObj = new Dictionary<string, object>();

            if ( UserSettings == null )
            {
                return String.Empty;
            }


            foreach ( KeyValuePair<String, String> pair in UserSettings )
            {
                settings.Add( pair.Key, pair.Value );
            }

            returnObj.Add( "settings", settings );

            return JsonConvert.SerializeObject( returnObj );
        }

        private static void RemoveUserSettings()
        {
            UserSettings = null;
            Save();
        }

        private static void Save()
        {
            Settings.Default.Save();
        }
    }
}
