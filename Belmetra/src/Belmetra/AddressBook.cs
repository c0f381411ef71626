/*
 * Keeps an in-memory list of contact entries built from raw address text, saves and loads it as
 * XML, and exports it as tab-separated text. Text goes through ExtractEmails, which pulls out
 * address-like substrings. AddItemPlain then normalises each address with MyTrim, looks it up with
 * GetItem, and either merges folder, store, remark, counts and language into the match or appends
 * a new AddressBookItem. The list lives in _Entries and is exposed as an array through Entries,
 * which XmlSerializer reads and writes in SaveToFile and LoadFromFile.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Collections;
using System.Text.RegularExpressions;

namespace Belmetra
{
    [System.Reflection.Obfuscation(Exclude = true, StripAfterObfuscation = false)]
    public class AddressBook
    {
        /// <summary>
        /// Holds AddressBookItem objects in insertion order, and GetItem returns the first match in
        /// that order. Being internal, it is not written by XmlSerializer, so the XML content comes
        /// only through the public Entries property.
        /// </summary>
        internal ArrayList _Entries = new ArrayList();
        public AddressBook()
        {
        }

        /// <summary>
        /// The getter builds a new array on each call, so changing that array does not change the
        /// book. The setter replaces the whole list with the given items; a null value makes
        /// AddRange throw.
        /// </summary>
        public AddressBookItem[] Entries 
        {
            get 
            {
                if (_Entries == null) return null;
                return (AddressBookItem[])_Entries.ToArray(typeof(AddressBookItem));
            }
            set 
            {
                if (_Entries == null) _Entries = new ArrayList();
                _Entries.Clear();
                _Entries.AddRange(value);
            }
        }

        public void AddItem(AddressBookItem item)
        {
            _Entries.Add(item);
        }

        internal void AddItem(string name, string email, int asSender, int asReceiver, string store, string folder, DateTime firstDate, string remark, string language)
        {
            ArrayList Emails = AddressBook.ExtractEmails(email);
            for (int i = 0; i < Emails.Count; i++)
            {
                string Mail = (string)Emails[i];
                string Name = name;
                if (Name == string.Empty) Name = Mail;
                AddItemPlain(Name, Mail, asSender, asReceiver, store, folder, firstDate, remark, language);
            }
        }

        public static void TEST()
        {
        }

        internal static ArrayList ExtractEmails(string text)
        {
            string chs = "*&#()";
            string seps = "!,;'\"<>{}|[]";
            ArrayList ret = new ArrayList();
            try
            {
                string TestText = text;
                for (int i = 0; i < seps.Length; i++)
                {
                    TestText = TestText.Replace(seps[i].ToString(), " ");
                }
                {
                    string pat = @"([_a-zA-Z0-9-]+(\.[_a-zA-Z0-9-]+)*@[a-zA-Z0-9-]+(\.[a-zA-Z0-9-]+)*(\.[a-zA-Z]{2,4}))";                
                    // Match the regular expression pattern against a text string.
                    MatchCollection matches = Regex.Matches(TestText, pat);
                    for (int j = 0; j < matches.Count; j++)
                    {
                        string v = matches[j].Value;
                        bool ok = false;
                        // A match is kept only if it contains none of the characters in chs.
                        for (int i = 0; i < chs.Length; i++)
                        {
                            if (v.Contains(chs[i].ToString()))
                            {
                                ok = true;
                                break;
                            }
                        }
                        if (!ok)
                        {
                            ret.Add(v);
                        }
                    }
                }
            }
            catch (Exception er)
            {
                // On any exception, such as a null text, the error is logged and the addresses
                // collected so far are returned, so a null text yields an empty list.
                Logger.LogToFile("ExtractEmails", er);
            }
            return ret;
        }

        private void AddItemPlain(string name, string email, int asSender, int asReceiver, string store, string folder, DateTime firstDate, string remark, string language)
        {
            string add = ";";
            char trimChars = ',';
            // Nothing is added when both name and address are blank after trimming.
            if ((name.Trim() + email.Trim()) == string.Empty) return;

            AddressBookItem it = GetItem(MyTrim(email.ToLower()));
            if (it == null)
            {
                it = new AddressBookItem();
                it.Addresses = MyTrim(email.ToLower());
                // A new item is appended only when its key contains '@'. Otherwise it is filled in
                // below but never stored.
                if ((it.Addresses.IndexOf("@") != -1) && (it.Addresses != string.Empty))
                {
                    it.Name = MyTrim(name);
                    it.Folders = folder;
                    it.Stores = store;
                    it.Remarks = remark;
                    _Entries.Add(it);
                }
            }
            else
            {
                // Merging is a case-insensitive substring test followed by appending with ';'.
                // Folders "Inbox" plus "Sent" becomes "Inbox;Sent", while a later "inbox" or an
                // empty folder is not appended because Contains already finds it.
                if (!(it.Folders.ToLower().Contains(folder.ToLower())))
                {
                    it.Folders = it.Folders + add + folder;
                }
                if (!(it.Remarks.ToLower().Contains(remark.ToLower())))
                {
                    it.Remarks = it.Remarks + add + remark;
                }
                if (!(it.Stores.ToLower().Contains(store.ToLower())))
                {
                    it.Stores = it.Stores + add + store;
                }
            }
            // An explicit language always overwrites the stored one. The address suffix is used
            // only when no language was ever set.
            if (language != string.Empty)
            {
                it.Language = language;
            }
            if (it.Language == string.Empty)
            {
                it.Language = ClassifyMailLanguage(MyTrim(email.ToLower()));
            }
            // Counts accumulate across calls, while FirstDateTime takes the value of the most
            // recent call.
            it.CountSender = it.CountSender + asSender;
            it.CountReceiver = it.CountReceiver + asReceiver;
            it.FirstDateTime = firstDate;
            // Leading and trailing commas are stripped from the three joined lists.
            it.Remarks = it.Remarks.Trim(new char[] { trimChars });
            it.Folders = it.Folders.Trim(new char[] { trimChars });
            it.Stores = it.Stores.Trim(new char[] { trimChars });
        }

        private string MyTrim(string p)
        {
            string ret = p.Trim();
            ret = ret.Replace("@www.", string.Empty);
            ret = ret.Replace("www.", string.Empty);
            return ret;
        }

        /// <summary>
        /// Returns the first entry, in list order, whose Addresses is the lower-cased argument;
        /// returns null if none is.
        /// </summary>
        public AddressBookItem GetItem(string address)
        {
            for (int i = 0; i < _Entries.Count; i++)
            {
                AddressBookItem b = (AddressBookItem)_Entries[i];
                // Only the argument is lowered here; stored Addresses are lower-case when they
                // came through AddItemPlain, but items added by AddItem(AddressBookItem) or the
                // Entries setter are compared as stored.
                if (b.Addresses == address.ToLower())
                {
                    return b;
                }
            }
            return null;
        }

        /// <summary>
        /// FileMode.Create truncates an existing file. Any failure is logged and reported as false,
        /// which SaveToFile passes on.
        /// </summary>
        private bool WriteToXML(string fn)
        {
            try
            {
                XmlSerializer mySerializer = new XmlSerializer(this.GetType());
                Stream w = new FileStream(fn, FileMode.Create, FileAccess.Write, FileShare.None);
                mySerializer.Serialize(w, this);
                w.Close();
                return true;
            }
            catch (Exception e)
            {
                Logger.LogToFile("WriteToXML", e);
            }
            return false;
        }

        internal static AddressBook ReadFromXML(string p)
        {
            AddressBook ret = null;
            try
            {
                XmlSerializer mySerializer = new XmlSerializer(typeof(AddressBook));
                XmlReaderSettings settings = new XmlReaderSettings();
                // With DTDs prohibited and no resolver, a document containing a DTD throws. That
                // error, like a missing file or malformed XML, is logged and the method returns
                // null.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                using (FileStream myFileStream = new FileStream(p, FileMode.Open))
                using (XmlReader reader = XmlReader.Create(myFileStream, settings))
                {
                    ret = (AddressBook)mySerializer.Deserialize(reader);
                }
            }
            catch (Exception e)
            {
                Logger.LogToFile("ReadFromXML", e);
            }
            return ret;
        }

        public bool SaveToFile(string path)
        {
            return WriteToXML(path);
        }

        /// <summary>
        /// Returns null when reading fails, and that null is passed through
        /// SetVersionUpdateDependendInfos unchanged.
        /// </summary>
        public static AddressBook LoadFromFile(string path)
        {
            AddressBook ret = ReadFromXML(path);
            AddressBook.SetVersionUpdateDependendInfos(ret);
            return ret;
        }

        private static void SetVersionUpdateDependendInfos(AddressBook s)
        {
        }

        internal static string ClassifyLanguage(string text)
        {
            string TestText = " " + text.Replace("@", " ") + " ";
            TestText = TestText.Replace("-", " ");
            TestText = TestText.Replace("_", " ");
            TestText = TestText.Replace(".", " ");
            string de = "die der das was nicht ein eine einen einem eines und ich du er";
            string[] l = de.Split(new char[] {' '});
            for (int i = 0; i < l.Length; i++)
            {
                // Matching is case-sensitive and on whole words, so " das " matches but "Das" or
                // "dasein" do not. The first hit returns "German".
                if (TestText.Contains(" " + l[i] + " "))
                {
                    return "German";
                }
            }
            return string.Empty;
        }

        internal static string ClassifyMailLanguage(string text)
        {
            if (text.EndsWith(".de") ||text.EndsWith(".at") || text.EndsWith(".ch"))
            {
                return "German";
            }
            return string.Empty;
        }

        /// <summary>
        /// Writes one ExportString line per entry in list order, replacing any existing file. Any
        /// exception is ignored without logging.
        /// </summary>
        public void ExportToFile(string filename)
        {
            StreamWriter w = null;
            try
            {
                w = File.CreateText(filename);
                for (int i = 0; i < _Entries.Count; i++)
                {
                    AddressBookItem item = (AddressBookItem)_Entries[i];
                    w.WriteLine(item.ExportString());
                }
                w.Close();
            }
            catch (Exception)
            {
            }
        }
    }

    [System.Reflection.Obfuscation(Exclude = true, StripAfterObfuscation = false)]
    public class AddressBookItem
    {
        private int _countSender = 0;
        private int _countReceiver = 0;
        /// <summary>
        /// String fields start empty rather than null, so the Contains, concatenation and Trim
        /// calls in AddItemPlain work on a freshly created item.
        /// </summary>
        private string _Addresses = string.Empty;
        private string _Name = string.Empty;
        private string _Language = string.Empty;
        private DateTime _FirstDateTime = DateTime.MinValue;
        private string _Folders = string.Empty;
        private string _Remark = string.Empty;
        private string _Stores = string.Empty;

        public AddressBookItem()
        {

        }
        /// <summary>
        /// Stores name and address exactly as given, without lower-casing or MyTrim.
        /// </summary>
        public AddressBookItem(string name, string address)
        {
            _Addresses = address;
            _Name = name;
        }

        public string Addresses
        {
            get
            {
                return _Addresses;
            }
            set
            {
                _Addresses = value;
            }
        }

        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
            }
        }

        public int CountSender
        {
            get
            {
                return _countSender;
            }
            set
            {
                this._countSender = value;
            }
        }

        public string Language
        {
            get
            {
                return _Language;
            }
            set
            {
                _Language = value;
            }
        }

        public int CountReceiver
        {
            get
            {
                return _countReceiver;
            }
            set
            {
                this._countReceiver = value;
            }
        }

        /// <summary>
        /// Excluded from XML because the date is persisted as a tick count through
        /// XmlFirstDateTime.
        /// </summary>
        [XmlIgnore]
        public DateTime FirstDateTime
        {
            get
            {
                return _FirstDateTime;
            }
            set
            {
                _FirstDateTime = value;
            }
        }

        public string Folders
        {
            get
            {
                return _Folders;
            }
            set
            {
                _Folders = value;
            }
        }

        public string Remarks
        {
            get
            {
                return _Remark;
            }
            set
            {
                _Remark = value;
            }
        }
        /// <summary>
        /// Written as the tick count of FirstDateTime under the element name "TimeBetweenIndexing",
        /// e.g. DateTime.MinValue is written as "0".
        /// </summary>
        [XmlElement("TimeBetweenIndexing")]
        public string XmlFirstDateTime
        {
            get
            {
                return FirstDateTime.Ticks.ToString();
            }
            set
            {
                // A value that is not a valid Int64 throws here, which during deserialization
                // makes ReadFromXML log the error and return null.
                FirstDateTime = new DateTime(Convert.ToInt64(value));
            }
        }

        public string Stores
        {
            get
            {
                return _Stores;
            }
            set
            {
                _Stores = value;
            }
        }

        internal string ExportString()
        {
            string seps = "\t";
            string sub = ";";
            // Columns are address, name, folders, language, remarks, short date, receiver count
            // and sender count. Tabs inside folders, language and remarks become ';' so the column
            // count stays fixed, and the date format follows the current culture.
            string r = Addresses + seps + Name + seps + Folders.Replace(seps, sub) + seps + Language.Replace(seps, sub) + seps + Remarks.Replace(seps, sub) + seps + FirstDateTime.ToShortDateString() + seps + CountReceiver.ToString() + seps + CountSender.ToString();
            return r;
        }
    }
}
