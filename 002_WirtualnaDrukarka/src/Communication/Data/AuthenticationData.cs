/*
 * Holds a login and password whose setters also record that each field was assigned. InstanceData
 * reads these flags to merge a partial update without overwriting a field that the update left
 * out.
 */
using Newtonsoft.Json;
using WirtualnaDrukarka.Log;

namespace WirtualnaDrukarka.Communication.Data
{
    public class AuthenticationData
    {
        private string _login;
        private string _password;
        private bool _loginUpdated;
        private bool _passwordUpdated;

        public string login  
        {  
            get
            { return _login; }
            set
            {
                _login = value;
                _loginUpdated = true;
            } 
        }

        public string password
        {
            get
            { return _password; }
            set
            {
                _password = value;
                _passwordUpdated = true;
            } 
        }

        public bool LoginUpdated
        {
            get { return _loginUpdated; }
        }

        public bool PasswordUpdated
        {
            get { return _passwordUpdated; }
        }

        /// <summary>
        /// Both strings start empty and both flags start false. Assigning an empty string later
        /// still counts as an update.
        /// </summary>
        public AuthenticationData()
        {
            _login = string.Empty;
            _password = string.Empty;
            _loginUpdated = false;
            _passwordUpdated = false;
        }
    }
}
