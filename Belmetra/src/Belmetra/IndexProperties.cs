/*
 * Holds the persisted indexer state: run count, index version, error and cancel flags, start and
 * end times of regular and realtime runs, clear and rebuild times, and a table of per-folder store
 * markers. LoadFromFile and SaveToFile round-trip the whole object through BinaryFormatter with
 * SettingsTypeBinder, so every field, private ones included, is part of the file layout. Store
 * markers are created or reset by CreateStoreMarker, found by folder ID through GetStoreMarker and
 * emptied by Reset or ClearStoreMarkers. The overview methods turn the timestamps and the current
 * index size into display text.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Belmetra
{
    [Obfuscation(Exclude = true, StripAfterObfuscation = false)]
    [Serializable]
    public class IndexProperties
    {
        /// <summary>
        /// Every field below is written by SaveToFile, and BinaryFormatter matches fields by name
        /// and type. Renaming, removing or retyping one can stop files saved earlier from loading,
        /// and LoadFromFile then returns null.
        /// </summary>
        public int CurrentRun;
        public string CurrentIndexVersion = "";
        public bool LatestIndexerLucenceError;
        public bool LatestIndexerPysicalFolderError;
        public bool LatestIndexerLuceneLOCKError;
        /// <summary>
        /// Both flags start true on a new instance; Reset sets LatestRunWithoutCancel to false but
        /// leaves canceledByShutdown unchanged.
        /// </summary>
        public bool LatestRunWithoutCancel = true;
        public bool canceledByShutdown = true;
        /// <summary>
        /// Maps a folder ID string, as returned by StoreSyncInfo.GetFolderID, to its Storemarker;
        /// at most one marker exists per ID.
        /// </summary>
        private Hashtable _storeWatermarks = new Hashtable();
        private DateTime _lastIndexStartTime = DateTime.MinValue;
        private DateTime _LastIndexingStoppedRegular = DateTime.MinValue;
        private DateTime _LastIndexingStoppedRT = DateTime.MinValue;
        /// <summary>
        /// Unlike the other timestamps this starts at creation time, so a new instance reports a
        /// clear that just happened and GetLastClearAgoSpan returns a non-empty span.
        /// </summary>
        private DateTime _LastClearTime = DateTime.Now;
        private DateTime _LastAutoRebuildTry = DateTime.MinValue;

        public DateTime LastRegularIndexStartTime
        {
            get { return _lastIndexStartTime; }
            set { _lastIndexStartTime = value; }
        }

        public DateTime LastRegularIndexingEnded
        {
            get { return _LastIndexingStoppedRegular; }
            set { _LastIndexingStoppedRegular = value; }
        }

        public DateTime LastRTIndexingEnded
        {
            get { return _LastIndexingStoppedRT; }
            set { _LastIndexingStoppedRT = value; }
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

        /// <summary>
        /// Empties the marker table, sets the version to the empty string, clears the
        /// last-run-without-cancel flag, and sets the rebuild, regular start and both end times to
        /// DateTime.MinValue. CurrentRun, LastClearTime, canceledByShutdown and the three error
        /// flags keep their values.
        /// </summary>
        public void Reset()
        {
            ClearStoreMarkers();
            CurrentIndexVersion = "";
            LatestRunWithoutCancel = false;
            LastAutoRebuildTry = DateTime.MinValue;
            LastRegularIndexStartTime = DateTime.MinValue;
            LastRTIndexingEnded = DateTime.MinValue;
            _LastIndexingStoppedRegular = DateTime.MinValue;
            _LastIndexingStoppedRT = DateTime.MinValue;
        }

        #region LOADING AND SAVING

        /// <summary>
        /// Returns null on any failure: a missing file, unreadable data, or a stored object of
        /// another type, whose cast failure is caught by the same handler. Callers must check for
        /// null.
        /// </summary>
        public static IndexProperties LoadFromFile(string path)
        {
            try
            {
                IFormatter formatter = new BinaryFormatter();
                formatter.Binder = new SettingsTypeBinder();

                using (Stream stream = new FileStream(path, FileMode.Open))
                {
                    Object obj = formatter.Deserialize(stream);
                    IndexProperties ip = (IndexProperties)obj;

                    stream.Close();

                    // A null version after deserialization becomes "99", so a loaded instance
                    // never reports null here; a new or reset instance holds the empty string
                    // instead.
                    if (ip.CurrentIndexVersion == null)
                    {
                        ip.CurrentIndexVersion = "99";
                    }

                    return ip;
                }
            }
            catch (Exception e)
            {

                Logger.LogToFile("Save IndexProperties failed  " + e.Message);
            }

            return null;
        }

        /// <summary>
        /// FileMode.Create truncates an existing file and FileShare.None blocks other access while
        /// writing. Any exception is logged and reported as false rather than thrown.
        /// </summary>
        public bool SaveToFile(string path)
        {
            try
            {
                IFormatter formatter = new BinaryFormatter();
                formatter.Binder = new SettingsTypeBinder();

                using (Stream stream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    formatter.Serialize(stream, this);
                }

                return true;
            }
            catch (Exception e)
            {

                Logger.LogToFile("Save IndexProperties failed", e);
            }

            return false;
        }


        #endregion

        #region MANAGEMENT

        /// <summary>
        /// Returns the empty string when LastClearTime is DateTime.MinValue. Otherwise it returns
        /// the time elapsed since then, as formatted by Support.ConvertTimeSpan.
        /// </summary>
        internal string GetLastClearAgoSpan()
        {
            if (LastClearTime == DateTime.MinValue)
            {
                return string.Empty;
            }

            TimeSpan span = DateTime.Now - LastClearTime; ;

            return Support.ConvertTimeSpan(span);
        }

        #endregion

        #region WATERMARKS

        /// <summary>
        /// Creates and initialized a new store marker
        /// </summary>
        internal Storemarker CreateStoreMarker(StoreSyncInfo store, StoreSyncInfo parent, string name)
        {
            // An existing marker for the folder ID is reused, so two calls for the same store
            // return the same object. Either way its Watermark is set back to DateTime.MinValue.
            try
            {
                string id3 = store.GetFolderID();

                string parentFolderId = string.Empty;

                if (parent != null)
                {
                    parentFolderId = parent.GetFolderID();
                }
                else
                {
                    parentFolderId = ApplicationBase.ROOTMARKERID;
                }

                Storemarker w = null;

                if (!_storeWatermarks.ContainsKey(id3))
                {
                    w = new Storemarker(id3);
                    _storeWatermarks.Add(id3, w);
                }

                w = (Storemarker)_storeWatermarks[id3];
                w.Watermark = DateTime.MinValue;

                return w;
            }
            catch (Exception e)
            {

                // A null store, or GetFolderID throwing, ends here: the failure is logged at debug
                // level and null is returned.
                Logger.Debug("Creation of store marker failed for store ", e);
            }

            return null;

        }

        /// <summary>
        /// Resets this instance by clearing all stored markers.
        /// </summary>
        internal void ClearStoreMarkers()
        {
            _storeWatermarks.Clear();
        }

        /// <summary>
        /// Retrieve the Markerfor the given Store-ID
        /// </summary>
        /// <param name="archiveID">Archive ID of the Store</param>
        /// <returns>The Storemarker for the Store or null if the archive is unknown.</returns>
        public Storemarker GetStoreMarker(string archiveID)
        {
            // Hashtable.ContainsKey throws on a null key, so this check is what makes a null ID
            // return null.
            if (archiveID == null)
            {
                return null;
            }

            if (_storeWatermarks.ContainsKey(archiveID))
            {
                return (Storemarker)_storeWatermarks[archiveID];
            }

            return null;
        }

        public Storemarker GetStoreMarker(StoreSyncInfo store)
        {
            if (store == null)
            {
                return null;
            }

            string id = store.GetFolderID();

            return GetStoreMarker(id);
        }

        #endregion

        /// <summary>
        /// Builds a header and a last-run line for the realtime or the regular indexer, then
        /// appends the current index size. The header always ends in CRLF, while sep follows only
        /// the last-run line and the size line has no trailing separator. A timestamp that was
        /// never set prints as the minimum date.
        /// </summary>
        internal string GetLatestIndexingOverview(bool realtime, string sep = "\r\n")
        {
            string ret = string.Empty;
            if (realtime)
            {
                ret += "Realtime indexer: \r\n";
                ret += "                    Last Run:" + this.LastRTIndexingEnded.ToShortDateString() + " " + this.LastRTIndexingEnded.ToShortTimeString() + sep;
            }
            else
            {
                ret += "Regular indexer: \r\n";
                ret += "                    Last Run:" + this.LastRegularIndexingEnded.ToShortDateString() + " " + this.LastRegularIndexingEnded.ToShortTimeString() + sep;
            }


            string rest = string.Empty;
            int size = 0;
            // The size shown is the value TryGetIndexStats reports through its size output for the
            // index at the configured reader path.
            PathHasher.TryGetIndexStats(ApplicationBase.Settings.GetIndexReaderPath(), out rest, out size);
            ret += "                    Current Size: " + size;


            return ret;
        }

        internal string GetOverview()
        {

            return GetOverview(string.Empty);

        }

        /// <summary>
        /// Each time is formatted with ToLongTimeString, so only the time of day appears, and
        /// DateTime.MinValue prints as midnight. With the empty separator of the parameterless
        /// overload, all four entries run together on one line.
        /// </summary>
        internal string GetOverview(string sep)
        {

            string text = "Last Rebuild: " + this.LastAutoRebuildTry.ToLongTimeString() + sep;
            text += "Last Index Clear: " + this.LastClearTime.ToLongTimeString() + sep;
            text += "Last Indexing Ended: " + this.LastRegularIndexingEnded.ToLongTimeString() + sep;
            text += "Last Indexing Started: " + this.LastRegularIndexStartTime.ToLongTimeString() + sep;

            return text;
        }

        /// <summary>
        /// Clears both last-run completion flags on every stored marker; the markers and their
        /// watermarks stay in place.
        /// </summary>
        internal void SetAllMarkersUncompleted()
        {
            foreach (Storemarker m in this._storeWatermarks.Values)
            {
                m._completedExploringOnLastRun = false;
                m._completedPlainIndexOnLastRun = false;
            }
        }
    }
}
