// Stands in for Add-in Express's add-in module (AddinExpress.MSO.ADXAddinModule), its delegates, event args
// and enums. The host (Outlook's part) calls the Raise* methods; no COM registration happens here.
using System;
using System.ComponentModel;

namespace AddinExpress.MSO
{
    public delegate void ADXEvents_EventHandler(object sender, EventArgs e);
    public delegate void ADXError_EventHandler(ADXErrorEventArgs e);

    public class ADXErrorEventArgs : EventArgs
    {
        public ADXErrorEventArgs(Exception error) { ADXError = error; }
        public Exception ADXError { get; }
    }

    public enum ADXOfficeHostApp { ohaOutlook }

    public class ADXAddinModule : Component
    {
        private IContainer _container;

        public object HostApplication { get; private set; }
        public string HostVersion { get; private set; } = "";
        public bool HandleShortcuts { get; set; }
        public string AddinName { get; set; }
        public string Description { get; set; }
        public bool DisplayAlerts { get; set; }
        public bool RegisterForAllUsers { get; set; }
        public ADXOfficeHostApp SupportedApps { get; set; }

        public event ADXEvents_EventHandler AddinInitialize;
        public event ADXEvents_EventHandler AddinStartupComplete;
        public event ADXEvents_EventHandler AddinBeginShutdown;
        public event ADXEvents_EventHandler AddinFinalize;
        public event ADXError_EventHandler OnError;

        public static void ADXRegister(Type t) { }
        public static void ADXUnregister(Type t) { }

        public virtual void UninstallControls() { }

        /// <summary>The container holding the module's controls (the host lists them from here).</summary>
        public virtual IContainer GetContainer() { return _container ?? (_container = new Container()); }

        /// <summary>Host: the add-in is loaded; hands over the host's Application object and version.</summary>
        public void RaiseAddinInitialize(object hostApplication, string hostVersion)
        {
            HostApplication = hostApplication;
            HostVersion = hostVersion;
            Raise(AddinInitialize);
        }

        public void RaiseAddinStartupComplete() { Raise(AddinStartupComplete); }
        public void RaiseAddinBeginShutdown() { Raise(AddinBeginShutdown); }
        public void RaiseAddinFinalize() { Raise(AddinFinalize); }

        // An exception from an event handler goes to OnError when the add-in handles it.
        private void Raise(ADXEvents_EventHandler handler)
        {
            try { handler?.Invoke(this, EventArgs.Empty); }
            catch (Exception ex) { if (OnError == null) throw; OnError(new ADXErrorEventArgs(ex)); }
        }
    }

    /// <summary>Stands in for ADX's Outlook application events; the host calls RaiseQuit.</summary>
    public class ADXOutlookAppEvents : Component
    {
        public ADXOutlookAppEvents(IContainer container) { container?.Add(this); }
        public event EventHandler Quit;
        public void RaiseQuit() { Quit?.Invoke(this, EventArgs.Empty); }
    }
}
