/*
 * Holds the connection settings for a Belmetra server: URL, timeout in seconds, domain, user, a
 * password string and whether default credentials are used. The object is serializable, but the
 * service client field is excluded. Copy produces an independent settings object.
 */
using System;
using Belmetra.ServiceReference1;

namespace Belmetra
{
    [Serializable]
    [System.Reflection.Obfuscation(Exclude = true, StripAfterObfuscation = false)]
    public class LServerSettings
    {
        /// <summary>
        /// Domain and user default to the Windows identity of the process when the object is
        /// constructed; a deserialized object keeps its stored values instead.
        /// </summary>
        private string _lsDomain = Environment.UserDomainName; //generelly every user will use WIN-Login + Domain
        public int LsTimeout = 15;
        public string LsPasswordEnc = string.Empty;
        public string LsUrl = string.Empty; //e.g. "http://myServer/LService/LS.svc"
        private string _lsUser = Environment.UserName; //generally user equals the environmnet name

        /// <summary>
        /// The client is not serialized, so a loaded object starts with null here, and Copy does
        /// not carry it over either.
        /// </summary>
        [NonSerialized]
        public BelmetraServiceClient _myService = null;
        private bool _LsUseDefaultCredentials = true;

        public LServerSettings() 
        {

        }

        public LServerSettings (string url, int timeoutInSec)
	    {
            LsUrl = url;
            LsTimeout = timeoutInSec;
	    }

        internal string GetServerPathDesc()
        {
            return "Belmetra Server (" + this.LsUrl + ")";
        }

        public string LsDomain { get { return _lsDomain; } set { _lsDomain = value; } }
        public string LsUser { get { return _lsUser; } set { _lsUser = value; } }
        public bool LsUseDefaultCredentials { get { return _LsUseDefaultCredentials; } set { _LsUseDefaultCredentials = value; } }

        /// <summary>
        /// Every serialized setting is copied to the new object, so changing the copy leaves the
        /// original untouched.
        /// </summary>
        internal LServerSettings Copy()
        {
            LServerSettings ls = new LServerSettings(this.LsUrl, this.LsTimeout);
            ls._lsDomain = this._lsDomain;
            ls._lsUser = this._lsUser;
            ls.LsPasswordEnc = this.LsPasswordEnc;
            ls.LsUrl = this.LsUrl;
            ls.LsTimeout = this.LsTimeout;
            ls.LsUseDefaultCredentials = this._LsUseDefaultCredentials;

            return ls;
        }
    }
}
