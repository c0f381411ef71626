/*
 * MyCOMObject wraps a COM object reference and calls its members late-bound, by name, through
 * reflection. All CallCOM overloads lead to one InvokeMember call that catches exceptions and
 * returns null. Display, Categorize, Delete, Forward, Reply and ReplyAll are built on it. Dispose
 * and the finalizer release the reference with Marshal.ReleaseComObject and then clear it.
 * Forward, Reply and ReplyAll wrap the item returned by Outlook in a short-lived wrapper, display
 * it non-modally and then release that wrapper.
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
using System.Runtime.InteropServices;
using Attribute = Lucene.Net.Util.Attribute;


namespace Belmetra
{
    [System.Reflection.Obfuscation
       (Exclude = true, StripAfterObfuscation = false)]
    public class MyCOMObject : IDisposable
    {
        /// <summary>
        /// The reference is null until a constructor or MyNewObject sets it, and Dispose clears it
        /// again.
        /// </summary>
        private object _COMObject = null;

        public MyCOMObject()
        {
        }

        public MyCOMObject(object o)
        {
            Marshal.IsComObject(o);
            _COMObject = o;
        }


        /// <summary>
        /// Any exception thrown here is caught, and the method returns null instead of a wrapper;
        /// it is logged only when CONST_OLOPEN_DETAILS is set.
        /// </summary>
        public static MyCOMObject MyNewObject(dynamic dynamic)
        {
            try
            {
                MyCOMObject myc = new MyCOMObject();
                Marshal.IsComObject(dynamic);
                myc._COMObject = dynamic;
                return myc;
            }
            catch (Exception x)
            {
                if (ApplicationBase.CONST_OLOPEN_DETAILS)
                    Logger.LogToFile("CLI.MyNewObject failed", x);
            }
            return null;
        }

        /// <summary>
        /// The finalizer takes the same release path as Dispose.
        /// </summary>
        ~MyCOMObject()
        {
            lock (this)
            {
                Dispose(false);
            }
        }

        /// <summary>
        /// GC.SuppressFinalize is called after the release so the finalizer does not run again for
        /// an instance that is already released.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Both Dispose(true) and Dispose(false) release in the same way. A non-COM object is only
        /// dropped, and clearing the field makes a repeated call do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_COMObject != null && Marshal.IsComObject(_COMObject))
                Marshal.ReleaseComObject(_COMObject);

            _COMObject = null;
        }

        /// <summary>
        /// This overload passes an empty argument array for members that take no arguments.
        /// </summary>
        protected object CallCOM(string property)
        {
            return CallCOM(property, new object[0]);
        }

        protected object CallCOM(string property, object arg)
        {
            return CallCOM(property, new object[] { arg});
        }


        /// <summary>
        /// Failures are logged only when CONST_OLOPEN_DETAILS is set and give null, so callers
        /// cannot tell a failure from a member that returns null. A released wrapper fails here
        /// because COMObjectReference is null.
        /// </summary>
        protected object CallCOM(string property, object[] args)
        {
            try
            {
                Type t = this.COMObjectReference.GetType();
                if (ApplicationBase.CONST_OLOPEN_DETAILS)
                    Logger.LogToFile("COM " + t.ToString());

                // InvokeMethod with the instance as target calls the named member through COM late
                // binding on the wrapped object.
                return t.InvokeMember(property, BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, this.COMObjectReference, args);
            }
            catch (Exception x)
            {
                if (ApplicationBase.CONST_OLOPEN_DETAILS)
                    Logger.LogToFile("CallCOM failed", x);
            }
            return null;
        }


        public object COMObjectReference { get { return _COMObject; } }

        public void Display(bool modal)
        {
            try
            {
                // The Outlook explorer window is brought forward before the item is shown.
                OutlookConnector.ActivateApp("Outlook.Explorer");
                CallCOM("Display", modal);
            }
            catch (Exception x)
            {
                Logger.LogToFile("MyCOMObject.Display() failed", x);
            }
        }

        /// <summary>
        /// Outlook's category dialog is shown and then the item is saved. Failures are logged, not thrown.
        /// </summary>
        public void Categorize()
        {
            try
            {
                CallCOM("ShowCategoriesDialog");
                CallCOM("Save");
            }
            catch (Exception x)
            {
                Logger.LogToFile("Categorize failed", x);
            }
        }

        public void Delete()
        {
            // No try block is needed here, because CallCOM already catches and logs its own
            // errors.
            CallCOM("Delete");

        }

        public void Forward()
        {
            OutlookConnector.ActivateApp("Outlook.Explorer");

            // If Forward fails, the new wrapper holds null and Display fails quietly inside
            // CallCOM. The using block releases this reference to the new item as soon as Display
            // returns.
            using (MyCOMObject mail = new MyCOMObject(CallCOM("Forward")))
            {
                mail.Display(false);
            }
        }

        public void Reply()
        {
            OutlookConnector.ActivateApp("Outlook.Explorer");

            // Reply follows the same steps as Forward, with a temporary wrapper that is released
            // right after the non-modal display.
            using (MyCOMObject mail = new MyCOMObject(CallCOM("Reply")))
            {
                mail.Display(false);
            }
        }

        public void ReplyAll()
        {
            OutlookConnector.ActivateApp("Outlook.Explorer");

            // ReplyAll follows the same steps as Forward and Reply.
            using (MyCOMObject mail = new MyCOMObject(CallCOM("ReplyAll")))
            {
                mail.Display(false);
            }
        }
    }
}
