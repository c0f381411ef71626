using System;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Diagnostics;

namespace Belmetra
{
    /// <summary>
    /// Drives Office through late-bound COM calls made by reflection (InvokeMember), so no interop
    /// types are referenced.
    /// </summary>
    [Obfuscation(StripAfterObfuscation = false, Exclude = true)]
    public class COMObjectHelper 
    {
        #region Winword.Application
        /// <summary>
        /// MsoTriState values. In COM automation true is -1, not 1, so pass msoTrue where Office
        /// expects a boolean.
        /// </summary>
        public const int msoTrue = -1;
        public const int msoFalse = 0;
        public const int msoCTrue = 1;

        public const int msoTriStateToggle = -3;
        public const int msoTriStateMixed = -2;
        #endregion

        #region PowerPoint
        public const int ppFrameColorsBlackTextOnWhite = 5;

        /// <summary>
        /// PpSaveAsFileType values. Callers pass one of these as saveMode to SavePowerpointAsHTML.
        /// </summary>
        public const int ppSaveAsPresentation = 1;
        public const int ppSaveAsPowerPoint7 = 2;
        public const int ppSaveAsPowerPoint4 = 3;
        public const int ppSaveAsPowerPoint3 = 4;
        public const int ppSaveAsTemplate = 5;
        public const int ppSaveAsRTF = 6;
        public const int ppSaveAsShow = 7;
        public const int ppSaveAsAddIn = 8;
        public const int ppSaveAsPowerPoint4FarEast = 10;
        public const int ppSaveAsDefault = 11;
        public const int ppSaveAsHTML = 12;
        public const int ppSaveAsHTMLv3 = 13;
        public const int ppSaveAsHTMLDual = 14;
        public const int ppSaveAsMetaFile = 15;
        public const int ppSaveAsGIF = 16;
        public const int ppSaveAsJPG = 17;
        public const int ppSaveAsPNG = 18;
        public const int ppSaveAsBMP = 19;
        public const int ppSaveAsWebArchive = 20;
        public const int ppSaveAsTIF = 21;
        public const int ppSaveAsPresForReview = 22;
        public const int ppSaveAsEMF = 23;
        public const int ppSaveAsPDF = 32;
        #endregion

        

        /// <summary>        
        /// Get the string value of a property of the object
        /// </summary>
        /// <param name="comObject">the object</param>
        /// <param name="propertyName">the property</param>
        /// <returns>the property value</returns>
        private string GetStringProperty(object comObject, string propertyName)
        {
            return GetProperty<string>(comObject, propertyName);
        }
        /// <summary>        
        /// Set value for a property of the object
        /// </summary>
        /// <param name="comObject">the object</param>
        /// <param name="propertyName">the property which value should be set</param>
        /// <param name="value">the value used to set the property</param>
        private void SetProperty(object comObject, string propertyName, object value)
        {
            var parameters = new[] { value };
            comObject.GetType().InvokeMember(
                propertyName, BindingFlags.Public | BindingFlags.SetProperty,
                null, comObject, parameters);
        }
        /// <summary>
        /// Get value for a property of the object
        /// </summary>
        /// <param name="comObject">the object</param>
        /// <param name="propertyName">the property</param>
        /// <returns>the property value</returns>
        private object GetProperty(object comObject, string propertyName)
        {
            return comObject.GetType().InvokeMember(
                propertyName, BindingFlags.Public | BindingFlags.GetProperty,
                null, comObject, null);
        }
        /// <summary>
        /// A property whose value is not of type T throws InvalidCastException. A null value passes
        /// for reference types.
        /// </summary>
        private T GetProperty<T>(object comObject, string propertyName)
        {
            return (T)GetProperty(comObject, propertyName);
        }

        /// <summary>
        /// OptionalParamBinding lets a COM method be called with fewer arguments than it declares.
        /// The omitted optional parameters take their defaults.
        /// </summary>
        private object InvokeMethod(object comObject, string propertyName, object[] parameters)
        {
           return comObject.GetType().InvokeMember(
                propertyName, BindingFlags.InvokeMethod | BindingFlags.OptionalParamBinding, 
                null, comObject, parameters);
        }
        private object InvokeMethod(object comObject, string propertyName, object parameter)
        {
            var parameters = new[] { parameter };
            return comObject.GetType().InvokeMember(
                propertyName, BindingFlags.InvokeMethod | BindingFlags.OptionalParamBinding,
                null, comObject, parameters);
        }
        /// <summary>
        /// Case-insensitive substring match on process names, so any process whose name contains
        /// processName counts as running.
        /// </summary>
        private bool IsProcessRunnig(string processName)
        {
            foreach (Process process in Process.GetProcesses())
            {
                if (process.ProcessName.ToLowerInvariant().Contains(processName.ToLowerInvariant()))
                    return true;
            }

            return false;
        }
        /// <summary>
        /// Attaches to a running instance when the process exists; otherwise it creates one from
        /// the ProgID. Any exception ends the attempt and null is returned.
        /// </summary>
        private object StartApplication(string processName, string applicationName)
        {
            object app = null;
            try
            {
                if (IsProcessRunnig(processName))
                {
                    app = Marshal.GetActiveObject(applicationName);
                }

                if (app == null)
                {
                    Type appType = Type.GetTypeFromProgID(applicationName);
                    app = Activator.CreateInstance(appType);
                }
            }
            catch (Exception ex)
            {
            }

            return app;
        }

        #region PowerPoint
        /// <summary>
        /// Save a powerpoint file in HTML format
        /// Don't attempt to write in the same folder as the powerpoint file
        /// 1. Does not work as services don't have access to many folders, such as desktop
        /// 2. may block the possibility of editing powerpoint as long indexer is running
        /// </summary>
        /// <param name="pptFilePath">Path to powerpoint file</param>
        /// <param name="htmlOutputPath">Path where htmlfile will be written</param>
        public bool SavePowerpointAsHTML(string pptFilePath, string htmlOutputPath, int saveMode) {
            object pptAppObj = null;
            object missing = Missing.Value;
            object pptFile = null;
            object FramesSettings = null;
            object PowerPointApp = null;
            // Decided before PowerPoint is started, so Quit is only called on an instance this
            // method launched. A session the user already had open stays running.
            bool killAppWhenDone = !IsProcessRunnig("POWERPNT");
            try
            {
                pptAppObj = StartApplication("POWERPNT", "PowerPoint.Application");                
                var version = GetStringProperty(pptAppObj, "Version");
                // Major version number, e.g. "16.0" gives 16. A null application or a non-numeric
                // version throws here, and the catch turns that into false.
                var wordVersion = Int32.Parse(version.Split('.')[0]);
                Logger.LogToFile("Powerpoint version " + version);             
                PowerPointApp = GetProperty(pptAppObj, "Presentations");
                Logger.LogToFile("Presentations");
                // filePath, readOnly, untitled, withWindow                
                pptFile = InvokeMethod(PowerPointApp, "Open", new object[] { pptFilePath, msoTrue, msoFalse, msoFalse });
                Logger.LogToFile("Open");

                // The major version is compared with 15 (the value of ppSaveAsMetaFile). For
                // example, 14 takes the HTMLProject branch and 16 goes straight to SaveAs.
                if (wordVersion < ppSaveAsMetaFile) 
                {
                    FramesSettings = GetProperty(pptFile, "HTMLProject");
                    SetProperty(FramesSettings, "RoundTripHTMLEditing", ppFrameColorsBlackTextOnWhite);
                    InvokeMethod(pptFile, "SaveAs", new object[] { htmlOutputPath, saveMode, msoFalse }); // save as HTML            
                }
                else
                {
                    InvokeMethod(pptFile, "SaveAs", new object[] { htmlOutputPath, saveMode, msoFalse }); // save as HTML                
                    Logger.LogToFile("SaveAs");
                }

                // The presentation is closed before Quit so the application is not left holding it
                // open.
                InvokeMethod(pptFile, "Close", null);// close the Presentations
                Logger.LogToFile("Close");
                // if you opened the PowerPoint application first then do not quit. just save and close the presentation
                if (killAppWhenDone)
                {
                    InvokeMethod(pptAppObj, "Quit", null);
                    Logger.LogToFile("Quit");
                }
            }
            catch (Exception exx)
            {
                Logger.LogToFile("Error converting word document into HTML", exx);
                return false;
            }
            finally
            {
                // References are released child first (frame settings, presentation, collection)
                // and the application last.
                if (FramesSettings != null)
                    Marshal.ReleaseComObject(FramesSettings);
                FramesSettings = null;
                if (pptFile != null)
                    Marshal.ReleaseComObject(pptFile);
                pptFile = null;
                if (PowerPointApp != null)
                    Marshal.ReleaseComObject(PowerPointApp);
                PowerPointApp = null;
                if (pptAppObj != null)
                    Marshal.ReleaseComObject(pptAppObj);
                pptAppObj = null;

                // calling garbage collection
                GC.Collect();
                // Blocks until pending finalizers, including those of any remaining COM wrappers,
                // have run before the method returns.
                GC.WaitForPendingFinalizers();
            }
            return true;
        }
        #endregion
    }
}
