/*
 * MyChangeList collects ChangeListItem entries and can save itself to a file with BinaryFormatter
 * and load itself back. AddToChangeList skips some paths and skips everything while
 * ApplicationBase.Settings is null. When an entry has the same target as an existing one, it hands
 * the entry to that item's AddValues instead of storing it. New targets stop being accepted once
 * the count passes MajorSettings.MAXCHANGELISTITEMS. AddList appends another list's items directly
 * and skips all of these checks.
 */
using System;
using System.IO;
using System.Management;



using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.ServiceModel;
using Application = System.Windows.Forms.Application;
using System.Security.Cryptography;
using System.Reflection;
using System.Net.Mail;
using DevExpress.XtraPdfViewer;
using DevExpress.XtraPdfViewer.Forms;
using Microsoft.VisualBasic.Devices;
using DevExpress.LookAndFeel;
using Belmetra;

namespace Belmetra
{
    [Serializable]
    [System.Reflection.Obfuscation
    (Exclude = true, StripAfterObfuscation = false)]
    public class MyChangeList
    {
        /// <summary>
        /// This flag is set the first time the item limit is hit, so the log entry is written only
        /// once for this instance.
        /// </summary>
        private bool _warningAboutMAXCHANGELISTITEMS = false;

        private List<ChangeListItem> _changeList = new List<ChangeListItem>();

        public MyChangeList()
        {
        }

        public List<ChangeListItem> Items { get { return _changeList; } set { _changeList = value; } }

        public void AddToChangeList(ChangeListItem changeListItem)
        {
            // The filters compare a lower-cased copy of FilePath, so they ignore case; a null
            // FilePath throws here.
            if (changeListItem.FilePath.ToLower().Contains("zzarchiv2005"))
                return;

            if (changeListItem.FilePath.ToLower().EndsWith(".zip"))
                return;

            if (changeListItem.FilePath.ToLower().Contains("belmetra_page_cache"))
                return;

            if (changeListItem.FilePath.ToLower().Contains(@"hotfiles.zip"))
                return;

            if (changeListItem.FilePath.ToLower().Contains("filetracker94563"))
                return;

            if (ApplicationBase.Settings == null)
                return;

            // The Items setter accepts null, so the list is created again before it is used.
            if (this.Items == null)
            {
                this.Items = new List<ChangeListItem>();
            }

            // The search is a linear scan that returns the first item for which SameTarget is
            // true.
            ChangeListItem found = Items.Find(delegate (ChangeListItem u)
            {
                return changeListItem.SameTarget(u);
            });

            // A matching item is merged even when the limit has been reached, because the limit is
            // checked only after this point.
            if (found != null)
            {
                found.AddValues(changeListItem);
                return;
            }

            // The check uses ">", so with a limit of 1000 an entry is still added at Count 1000,
            // making 1001; the next new target is refused.
            if (Items.Count > MajorSettings.MAXCHANGELISTITEMS)
            {
                if (!_warningAboutMAXCHANGELISTITEMS)
                    Logger.LogToFile("MAXCHANGELISTITEMS hit, change list gets no more data for Index");
                _warningAboutMAXCHANGELISTITEMS = true;
                return;
            }

            if (ApplicationBase.RTI_DEBUG_FLAG)
            {
                Logger.LogToFile("Added to CHANGELIST-ITEM  ticks= " + DateTime.Now.Ticks.ToString() + "   " +
                    changeListItem.ItemType.ToString());
            }

            // The timestamp is updated only when an item is actually appended, not when it is
            // merged.
            ApplicationBase._lastAddedToOutlookChangelist = DateTime.Now;

            this.Items.Add(changeListItem);
        }


        /// <summary>
        /// The method returns null on any failure, such as a missing file, a deserialization error
        /// or an object of another type, and it logs nothing.
        /// </summary>
        public static MyChangeList LoadFromFile(string path)
        {
            try
            {
                IFormatter f = new BinaryFormatter();
                // The same SettingsTypeBinder is set here and in SaveToFile, so type resolution
                // matches in both directions.
                f.Binder = new SettingsTypeBinder();
                using (Stream fs = new FileStream(path, FileMode.Open))
                {
                    object ob = f.Deserialize(fs);

                    MyChangeList _l = (MyChangeList)ob;

                    fs.Close();

                    // A null list in the stored data is replaced, so callers get a usable Items
                    // list.
                    if (_l._changeList == null)
                    {
                        _l._changeList = new List<ChangeListItem>();
                    }

                    return _l;
                }
            }

            catch (Exception)
            {
            }

            return null;
        }

        public bool SaveToFile(string path)
        {
            try
            {
                IFormatter f = new BinaryFormatter();
                f.Binder = new SettingsTypeBinder();

                // FileMode.Create overwrites an existing file, and FileShare.None blocks other
                // access while it is written.
                using (Stream fs = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    f.Serialize(fs, this);
                }

                return true;
            }
            catch (Exception x)
            {
                Logger.LogToFile("Serialisation failed", x);
            }

            return false;
        }


        /// <summary>
        /// The items are appended without SameTarget merging, path filters or the size limit, so
        /// duplicates can occur. Both lists then hold the same item objects.
        /// </summary>
        public void AddList(MyChangeList l)
        {
            if (l == null)
                return;

            if (l.Items == null)
                return;

            if (l.Items.Count == 0)
                return;


            this.Items.AddRange(l.Items);
        }
    }
}
