/*
 * Runs the desktop program as a single-instance Windows Forms application whose main form is an
 * invisible MainInvisible dialog. The first launch hands its own arguments to Start. Any later
 * launch is routed by the framework to the running instance, whose OnStartupNextInstance passes
 * the new command line to Start. Start joins and lowercases the arguments, creates the form and
 * runs the common setup once, then turns keywords found in the argument string into dialogs and
 * actions.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.Reflection;
using Microsoft.VisualBasic.ApplicationServices;

namespace Belmetra.Desktop
{
    [Obfuscation(StripAfterObfuscation = false, Exclude = true)]
    public class App : WindowsFormsApplicationBase
    {
        /// <summary>
        /// The invisible main form, created again by Start when it is missing or disposed.
        /// </summary>
        private MainInvisible _m;

        public App()
        {
            IsSingleInstance = true;
            EnableVisualStyles = true;
            // The process ends when the main form closes, so the MainInvisible that Start assigns
            // to MainForm keeps it alive.
            this.ShutdownStyle = ShutdownMode.AfterMainFormCloses;
            ApplicationBase.IsDesktop = true;
        }

        protected override void OnCreateMainForm()
        {
            Start(this.CommandLineArgs);
        }

        protected override void OnStartupNextInstance
            (StartupNextInstanceEventArgs eventArgs)
        {
            Start(eventArgs.CommandLine);
        }

        internal void Start(ReadOnlyCollection<string> readOnlyCollection)
        {
            try
            {
                string s = Support.GetArgString(readOnlyCollection).ToLower();
                Logger.LogToFile("Belmetra Essentials App:Start:" + s + " - " + Support.GetArgString(readOnlyCollection));
                // These keywords end the call before the form is created or any setup runs.
                if (s.Contains("appopen") || s.Contains("activateextended") || s.Contains("openitem"))
                {
                    Logger.LogToFile("(*Application opening shortcut detected - dismmissed!!*)" + s);
                    return; // dont quit
                }

               
                if (_m == null || _m.IsDisposed)
                {
                    ApplicationBase.MainInvisibleDialog = new MainInvisible(new ApplicationBase());
                    _m = ApplicationBase.MainInvisibleDialog;

                    MainForm = ApplicationBase.MainInvisibleDialog;

                    // If the common setup already ran, for example because the form was rebuilt
                    // after being disposed, Start returns here and this call's arguments are not
                    // dispatched.
                    if (ApplicationBase._LDSInited) return; // else done before first argument

                    ApplicationBase._LDSInited = true;
                    // The flag set just before makes this setup run once per process. InitCommon
                    // receives the lowercased argument string, and the startup path is stored with
                    // a trailing backslash.
                    ApplicationBase.ApplicationStartupPath = Application.StartupPath + "\\";
                    Logger.LogToFile("Runtime Application.StartupPath=" + ApplicationBase.ApplicationStartupPath);
                    ApplicationBase.InitCommon(s, false);
                }

                if (s == string.Empty)
                    return; // done first open

                // The checks use Contains and do not exclude each other, so one command line can
                // set off several actions in the order below. For example, "activatesearchex" also
                // contains "activatesearch", so both ShowSearchDialog calls run, the one with
                // search arguments first.
                if (s.Contains("activatesearch"))
                    ApplicationBase.ShowSearchDialog(ApplicationBase.GetArgStringForSearch(readOnlyCollection), false);

                if (s.Contains("indexupdateinstant"))
                    IndexerJob.StartIndexing(false, true, false);

                if (s.Contains("indexeditor"))
                    ApplicationBase.ShowIndexerDialog(false);
                if (s.Contains("activateusermanual"))
                    ApplicationBase.ActionShowUserManualOnline(false);
                
                if (s.Contains("activatetaf"))
                    ApplicationBase.SendTellAFriend(false);
                
                if (s.Contains("activatereport"))
                    ApplicationBase.SendReport(false);

                if (s.Contains("activateregister"))
                    ApplicationBase.ActionRegister(false);

                if (s.Contains("activateabout"))
                    ApplicationBase.ShowAbout(false);

                if (s.Contains("belmetraconfig"))
                    ApplicationBase.ShowOptionsDialog(true,false, false);

                if (s.Contains("activatepatch"))
                    ApplicationBase.StartUpdating(false);
                
                if (s.Contains("activatedownload"))
                    ApplicationBase.ActionOnlineSupport(false);

                if (s.Contains("selectfolder"))
                    ApplicationBase.ActionShowSelectedFolder();                

                if (s.Contains("activatesearchex"))
                    ApplicationBase.ShowSearchDialog(false);

                if (s.Contains("activatemorelikethis"))
                    ApplicationBase.ActionMoreLikeThis();

                if (s.Contains("activatecorrespondence"))
                    ApplicationBase.ActionCorrespondence();

                
                

            }
            catch (Exception ex)
            {
                // Any failure is logged and shown in a message box, and the running instance stays
                // up for later launches.
                Logger.LogToFile("App:Start Exception " + ex.Message + ApplicationBase.BASENAMEDESK, ex);
                MessageBox.Show("Fehler bei Anwendungsstart " + ex.Message, ApplicationBase.BASENAMEDESK);
            }
        }

        
    }
}
