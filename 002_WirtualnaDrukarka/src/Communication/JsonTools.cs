/*
 * Wraps Newtonsoft.Json to turn JSON text into the application's data objects and to merge two
 * settings objects into one. CombineSettingsData parses each string into a top-level dictionary
 * and folds both into one dictionary in argument order. It serializes the result indented and
 * returns an empty string instead of an empty object. Text that fails to parse is logged and
 * treated as no settings, so one broken string does not discard the other.
 */
using System;
using System.Collections.Generic;

using JsonLib = Newtonsoft.Json;

using WirtualnaDrukarka.Communication.Data;
using WirtualnaDrukarka.DataStorage;


namespace WirtualnaDrukarka.Communication
{
    public static class JsonTools
    {
        public static InstanceData DeserializeInstanceData( String defaultData )
        {
            return JsonLib.JsonConvert.DeserializeObject<InstanceData>( defaultData );
        }

        public static AuthenticationData DeserializeAutehnticationData( String authData )
        {
            return JsonLib.JsonConvert.DeserializeObject<AuthenticationData>( authData );
        }

        public static StepSettings DeserializeStepSettings( String settings )
        {
            return JsonLib.JsonConvert.DeserializeObject<StepSettings>( settings );
        }

        /// <summary>
        /// Example: {"a":1} and {"a":2,"b":3} give an indented object with a=2 and b=3. If one
        /// string is null, only the other is used. If both fail to parse, the empty dictionary
        /// becomes "{}" and the method returns an empty string.
        /// </summary>
        public static String CombineSettingsData( String jsonString1, String jsonString2 )
        {
            if ( String.IsNullOrEmpty( jsonString1 ) && String.IsNullOrEmpty( jsonString2 ) )
            {
                return String.Empty;
            }

            // The capacity of 2 is only an initial size; the dictionary grows as keys are added.
            Dictionary<string, object> objectDictionary = new Dictionary<string, object>( 2 );

            DeserializeSettingsDataAndJoin( jsonString1, ref objectDictionary );
            DeserializeSettingsDataAndJoin( jsonString2, ref objectDictionary );

            return EmptyStringIfEmptyJson( SerializeObject( objectDictionary ) );
        }

        /// <summary>
        /// Returns true for any non-null dictionary; CombineSettingsData ignores the result.
        /// </summary>
        private static bool DeserializeSettingsDataAndJoin( String jsonData, ref Dictionary<string, object> result )
        {
            if ( result == null ) return false;

            foreach ( var pair in DeserializeSettingsData( jsonData ) )
            {
                // A key already taken from the first string gets the later string's value.
                result[pair.Key] = pair.Value;
            }
            return true;
        }

        /// <summary>
        /// Only top-level keys are split out; nested objects and arrays stay as Newtonsoft token
        /// values and serialize back as equivalent JSON.
        /// </summary>
        private static Dictionary<string, object> DeserializeSettingsData( String jsonData )
        {
            if ( String.IsNullOrEmpty( jsonData ) )
            {
                return new Dictionary<string, object>( 0 );
            }

            try
            {
                return JsonLib.JsonConvert.DeserializeObject<Dictionary<string, object>>( jsonData );
            }
            catch ( JsonLib.JsonReaderException exc )
            {
                // Only JsonReaderException, raised for malformed text, is caught here; the string
                // then counts as empty.
                Log.Logger.GetLog().Error( exc.Message, exc );
                return new Dictionary<string, object>( 0 );
            }
        }

        /// <summary>
        /// IsEmptyJson compares against this output; an empty dictionary still serializes to
        /// exactly "{}" even with indentation.
        /// </summary>
        public static String SerializeObject( Object data )
        {
            return JsonLib.JsonConvert.SerializeObject( data, JsonLib.Formatting.Indented );
        }
     
        private static String EmptyStringIfEmptyJson( String jsonString )
        {
            if ( IsEmptyJson( jsonString ) ) return String.Empty;
            return jsonString;
        }

        private static bool IsEmptyJson( String jsonString )
        {
            // An empty object written with whitespace inside does not match.
            return "{}".Equals( jsonString );
        }
    }
}
