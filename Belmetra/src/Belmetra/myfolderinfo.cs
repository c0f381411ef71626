/*
 * MyFolderInfo holds three public string fields: an ID, an old path and a searchable path. Each
 * starts as an empty string instead of null.
 */
using System;
using System.Management;
using Lucene.Net.QueryParsers;
using Lucene.Net.Search;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.ServiceModel;
using Lucene.Net.Util;
using Application = System.Windows.Forms.Application;
using Lucene.Net.Documents;
using System.Security.Cryptography;
using Lucene.Net.Index;
using Lucene.Net.Analysis;
using Lucene.Net.Analysis.TokenAttributes;
using System.Reflection;
using System.Net.Mail;
using DevExpress.XtraPdfViewer;
using DevExpress.XtraPdfViewer.Forms;
using Microsoft.VisualBasic.Devices;
using Lucene.Net.Store;
using Belmetra;
using DevExpress.LookAndFeel;
using Lucene.Net.Support;

namespace Belmetra
{
    /// <summary>
    /// The Serializable attribute lets .NET binary serialization write these fields as part of an
    /// instance.
    /// </summary>
    [Serializable]
    [System.Reflection.Obfuscation
    (Exclude = true, StripAfterObfuscation = false)]
    public class MyFolderInfo
    {
        public string ID = "";
        public string OldPath = "";
        /// <summary>
        /// The empty-string defaults let string operations run without null checks until a field is
        /// set to null.
        /// </summary>
        public string PathSearchable = "";
    }
}
