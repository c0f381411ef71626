/*
 * MarkItem pairs a piece of text with a whole-word flag in a small serializable class. It keeps
 * both values in public fields.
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
    /// The Serializable attribute lets .NET binary serialization write both public fields of an
    /// instance.
    /// </summary>
    [Serializable]
    public sealed class MarkItem
    {
        public string _text = "";
        public bool _wholeWord = false;

        /// <summary>
        /// The parameterless constructor keeps the field defaults, an empty string and false.
        /// </summary>
        public MarkItem()
        {

        }

        /// <summary>
        /// Both arguments are stored exactly as given, so passing null leaves _text null.
        /// </summary>
        public MarkItem(string t, bool w)
        {
            this._text = t;
            this._wholeWord = w;
        }
    }
}
