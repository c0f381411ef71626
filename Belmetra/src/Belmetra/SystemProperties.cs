/*
 * Holds indexer status: item counts, error flags, the last indexer message, the start, progress,
 * clear and rebuild times, and debug counters. SaveToFile and LoadFromFile write and read the
 * whole object with BinaryFormatter using a SystemPropertiesBinder. A failed load logs and returns
 * null rather than throwing, and a failed save returns false. GetLatestIndexingOverview and
 * GetOverview turn the current values into display text, while two static flags are shared
 * process-wide and are not part of the saved data.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Belmetra
{
    [Serializable]
    [Obfuscation(Exclude = true, StripAfterObfuscation = false)]
    public class SystemProperties
    {

        #region members
        private string _LatestIndexerMessage = string.Empty;

        public bool LatestIndexerRDOError = false;

        public bool LatestIndexerLucenceError = false;

        public bool LatestIndexerPysicalFolderError = false;

        private int _TotalItems = 0;

        private int _LatestIndexedItems = 0;

        /// <summary>
        /// Stays at MinValue until a run sets it, so until then the overview shows
        /// DateTime.MinValue's date and time.
        /// </summary>
        private DateTime _lastIndexStartTime = DateTime.MinValue;

        /// <summary>
        /// Field initializers such as DateTime.Now here run only on construction. BinaryFormatter
        /// does not run them when deserializing, so a loaded object keeps its saved times.
        /// </summary>
        private DateTime _lastIndexingProgressEndtime = DateTime.Now;

        public bool LatestIndexerStoppedIndexing = false;

        private DateTime _LastClearTime = DateTime.Now;

        private DateTime _LastAutoRebuildTry = DateTime.MinValue;
        #endregion

        #region debug
        private int _DebugIndexerRun = 0;
        private int _DebugChangeListRunningNumber = 0;
        private int _DebugSessionRunningNumber = 0;
        /// <summary>
        /// These have no initializer, so the counters start at 0 and the flag starts at false.
        /// </summary>
        private int _DebugIndexedItemLocalRunningNumber;
        private int _DebugIndexedItemGlobalRunningNumber;
        private bool _warningAboutMAXCHANGELISTITEMS;

        #endregion

        #region static
        /// <summary>
        /// Static fields are shared by all instances and are not written by the serializer, so they
        /// start again from their initial values in each process.
        /// </summary>
        public static bool RDORunning = false;
        public static bool LatestIndexerLuceneLOCKError = false; 
        #endregion

        #region propeties

        public string LatestIndexerMessage
        {
            get { return _LatestIndexerMessage; }
            set { _LatestIndexerMessage = value; }
        }

        public int TotalItems
        {
            get { return _TotalItems; }
            set { _TotalItems = value; }
        }

        public int LatestIndexedItems
        {
            get { return _LatestIndexedItems; }
            set { _LatestIndexedItems = value; }
        }

        public int DebugIndexerRun
        {
            get { return _DebugIndexerRun; }
            set { _DebugIndexerRun = value; }
        }

        public int DebugChangeListRunningNumber
        {
            get { return _DebugChangeListRunningNumber; }
            set { _DebugChangeListRunningNumber = value; }
        }

        public int DebugSessionRunningNumber
        {
            get { return _DebugSessionRunningNumber; }
            set { _DebugSessionRunningNumber = value; }
        }
        
        public int DebugIndexedItemLocalRunningNumber
        {
            get { return _DebugIndexedItemLocalRunningNumber; }
            set { _DebugIndexedItemLocalRunningNumber = value; }
        }

        public int DebugIndexedItemGlobalRunningNumber
        {
            get { return _DebugIndexedItemGlobalRunningNumber; }
            set { _DebugIndexedItemGlobalRunningNumber = value; }
        }

        public DateTime LastIndexStartTime
        {
            get { return _lastIndexStartTime; }
            set { _lastIndexStartTime = value; }
        }

        public DateTime LastIndexingProgressEndtime
        {
            get { return _lastIndexingProgressEndtime; }
            set { _lastIndexingProgressEndtime = value; }
        } 
        public DateTime LastClearTime
        {
            get { return _LastClearTime; }
            set { _LastClearTime = value; }
        }
        public DateTime LastAutoRebuildTry
        {
            get { return _LastAutoRebuildTry; }
            set { _LastAutoRebuildTry = value; }
        } 
        #endregion

        /// <summary>
        /// Opens the file with FileMode.Open, so a missing file throws. That case is handled like a
        /// corrupt file, or one holding another type where the cast throws InvalidCastException:
        /// the error is logged and null is returned, so callers must handle null.
        /// </summary>
        public static SystemProperties LoadFromFile(string path)
        {
            try
            {
                System.Runtime.Serialization.IFormatter serializer =
                          new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                serializer.Binder = new SystemPropertiesBinder();
                using (Stream ms = new FileStream(path, FileMode.Open))
                {
                    object dummy = serializer.Deserialize(ms);
                    SystemProperties sp = (SystemProperties)dummy;
                    ms.Close();
                    return sp;
                }
            }
            catch (Exception _e)
            {
                Logger.LogToFile("SystemProperties > LoadFromFile(string path) unsuccessful, Belmetra will recreate it in any case ... ERROR:" + _e.Message);
            }
            return null;
        }

        /// <summary>
        /// FileMode.Create truncates an existing file before writing, and FileShare.None keeps
        /// others from opening it in the meantime. If serialization fails midway the file is left
        /// partial, and the next LoadFromFile then returns null.
        /// </summary>
        public bool SaveToFile(string path)
        {
            try
            {
                System.Runtime.Serialization.IFormatter serializer =
                    new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                serializer.Binder = new SystemPropertiesBinder();
                using (Stream ms = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    serializer.Serialize(ms, this);
                }
                return true;
            }
            catch (Exception _e)
            {
                Logger.LogToFile("SystemProperties > SaveToFile(string path) :", _e);
            }
            return false;
        }

        #region class methods

        /// <summary>
        /// Builds one line per item, each ending in sep (CRLF by default). For example, with no
        /// flags set, LatestIndexedItems 12, TotalItems 340, no message and no lock error, it gives
        /// the start date-and-time line, then "Latest Indexing ...:12", then "Total Index Items
        /// ...:340", then an empty line from the final sep.
        /// </summary>
        internal string GetLatestIndexingOverview(string sep = "\r\n")
        {
            string returnValue = string.Empty;

            returnValue += "Last Indexing try:..." + LastIndexStartTime.ToShortDateString() + " " + LastIndexStartTime.ToShortTimeString() + sep;
            // Only the RDO error flag is reported here; LatestIndexerLucenceError and
            // LatestIndexerPysicalFolderError are not read.
            if (LatestIndexerRDOError)
            {
                returnValue += "RDO ERROR" + sep;
            }
            returnValue += "Latest Indexing ...:" + LatestIndexedItems.ToString() + sep;
            returnValue += "Total Index Items ...:" + TotalItems.ToString() + sep;
            if (LatestIndexerStoppedIndexing)
            {
                returnValue += "Latest Indexer stopped indexing due to user settings!" + sep;
            }
            if (this.LatestIndexerMessage != string.Empty)
            {
                // Read from this instance: ApplicationBase.IndexerProperties (an IndexProperties)
                // keeps no indexer message.
                returnValue += "Latest Indexer Message:" + this.LatestIndexerMessage + sep;
            }
            // The lock state comes from Lucene.LuceneGlobalSettings, not from this class's static
            // LatestIndexerLuceneLOCKError.
            if (Lucene.LuceneGlobalSettings.LOCKErrorAlreadyOccured)
            {
                returnValue += "Lucene LOCK ERROR:" + Lucene.LuceneGlobalSettings.LOG_ERROR + sep;
            }

            returnValue += sep;

            return returnValue;
        }

        /// <summary>
        /// This overload passes an empty separator, so the entries are split only by the "\n" that
        /// starts each later entry.
        /// </summary>
        internal string GetOverview() { return GetOverview(string.Empty); }
        /// <summary>
        /// Shows times of day only, without dates. With sep "\r\n", each break becomes "\r\n\n",
        /// which puts a blank line between entries, as in "Last
        /// rebuild/try:\t&lt;time&gt;\r\n\nLast Clear:\t&lt;time&gt;". The last entry ends with
        /// sep.
        /// </summary>
        internal string GetOverview(string sep)
        {
            return "Last rebuild/try:\t" + LastAutoRebuildTry.ToLongTimeString() + sep +
                "\nLast Clear:\t" + LastClearTime.ToLongTimeString() + sep +
                "\nLast Index:\t" + LastIndexingProgressEndtime.ToLongTimeString() + sep;
        }
        #endregion


    } 
}
