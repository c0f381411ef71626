using System;
using System.ServiceModel;
using Belmetra.ServiceReference1;

namespace Belmetra
{
    /// <summary>
    /// A Belmetra server store (StoreType.BelmetraServer) reached through its WCF client.
    /// </summary>
    internal static class ServerBackendFolder
    {
        /// <summary>
        /// Asks the server at LsUrl whether this user may search its plain content (TestAuthentication). The client
        /// is kept in the settings' _myService. When access fails, a_IfNot says why.
        /// </summary>
        internal static bool TestPlainContentAccess(LServerSettings a_Settings, out string a_IfNot)
        {
            a_IfNot = String.Empty;
            try
            {
                if (a_Settings._myService == null)
                {
                    BasicHttpBinding lBinding = new BasicHttpBinding();
                    lBinding.SendTimeout = TimeSpan.FromSeconds(a_Settings.LsTimeout);
                    a_Settings._myService = new BelmetraServiceClient(lBinding, new EndpointAddress(a_Settings.LsUrl));
                }
                if (a_Settings._myService.TestAuthentication())
                {
                    return true;
                }
                a_IfNot = LanguageService.GetResourceString("INTERCEPT_AUTOARCHIVE_NOACCESS");
            }
            catch (Exception ex)
            {
                a_Settings._myService = null;
                a_IfNot = ex.Message;
            }
            return false;
        }
    }
}
