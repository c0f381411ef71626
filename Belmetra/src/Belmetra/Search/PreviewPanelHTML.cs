/*
 * Shows a preview of one search result: header boxes for info, subject and body text with search
 * terms highlighted, an attachment strip, and a content area. Depending on which Set method the
 * caller uses, the web browser, picture box, PDF viewer, rich text editor or spreadsheet is
 * brought to the front of that area. Edits in the two editors set a shared dirty flag, put an
 * asterisk before the subject and raise DocumentModified. _loadedFile, _control and
 * _changedDocument record what is loaded and whether it changed. SetInfos, HideContent and
 * EnsureSaved go through CheckIfNeedsSave, which offers to save and then resets all three, so
 * SetInfos must come before loading an editable document. Attachments can be opened by
 * double-click or dragged out as temporary files.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;


namespace Belmetra.Search
{
    [System.Reflection.Obfuscation(Exclude = true, StripAfterObfuscation = false)]
    public class PreviewPanelHTML : UserControl
    {

        /// <summary>
        /// Feature and flag values for CoInternetSetFeatureEnabled; of these, only
        /// FEATURE_DISABLE_NAVIGATION_SOUNDS and SET_FEATURE_ON_PROCESS are passed, both by
        /// SoundsOff.
        /// </summary>
        const int FEATURE_DISABLE_NAVIGATION_SOUNDS = 21;
        const int SET_FEATURE_ON_THREAD = 0x00000001;
        const int SET_FEATURE_ON_PROCESS = 0x00000002;
        const int SET_FEATURE_IN_REGISTRY = 0x00000004;
        const int SET_FEATURE_ON_THREAD_LOCALMACHINE = 0x00000008;
        const int SET_FEATURE_ON_THREAD_INTRANET = 0x00000010;
        const int SET_FEATURE_ON_THREAD_TRUSTED = 0x00000020;
        const int SET_FEATURE_ON_THREAD_INTERNET = 0x00000040;
        const int SET_FEATURE_ON_THREAD_RESTRICTED = 0x00000080;


        /// <summary>
        /// The int result is marshalled as an HRESULT, and SoundsOff does not check it, so a failed
        /// call goes unnoticed.
        /// </summary>
        [DllImport("urlmon.dll")]
        [return: MarshalAs(UnmanagedType.Error)]
        static extern int CoInternetSetFeatureEnabled(
            int FeatureEntry,
            [MarshalAs(UnmanagedType.U4)] int dwFlags,
            bool fEnable);

        /// <summary>
        /// Path of the image now held by pictureBox1, so ShowImage does not read the same file
        /// twice in a row. ClearPanel does not reset it, so the cache outlives a cleared panel.
        /// </summary>
        private string _cachedTempFilename = string.Empty;

        /// <summary>
        /// Name of the editor holding the loaded document, "spreadsheetControl1" or
        /// "richEditControl1"; SaveDocument compares it as a string to choose which control saves.
        /// Empty means nothing editable is loaded.
        /// </summary>
        private string _control = string.Empty;
        /// <summary>
        /// Set by SetInfos so that the next RtfTextChanged is swallowed instead of marking the
        /// document changed. Only the rich edit handler reads it; the spreadsheet handler does not.
        /// </summary>
        private bool _firsttimechange = true;
        /// <summary>
        /// Path of the editable document last loaded. It is shown in the save prompt, and
        /// SaveDocument writes nothing while it is empty.
        /// </summary>
        private string _loadedFile = string.Empty;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RichTextBox tbInfo;
        private System.Windows.Forms.RichTextBox tbSubject;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.WebBrowser webbrowser1;
        private System.Windows.Forms.Panel panelIcon;
        private System.Windows.Forms.ListView lvAttachments;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevExpress.XtraPdfViewer.PdfViewer pdfViewer1;
        private DevExpress.XtraRichEdit.RichEditControl richEditControl1;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl spreadsheetControl1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.RichTextBox tbBody;

        public PreviewPanelHTML()
        {
            // Set before InitializeComponent, so the control already has the application font when
            // its children are added.
            this.Font = ApplicationBase.Font;

            InitializeComponent();
            // The attachment strip starts collapsed; SetContent opens it only when the list has at
            // least one entry.
            splitContainer2.Panel1Collapsed = true;
            this.panel1.Visible = true;
            BackColor = Color.White;

            // SET_FEATURE_ON_PROCESS makes the setting apply to the whole process, not just this
            // control's browser.
            SoundsOff();

            // The same system image list supplies the indices that SetContent looks up by file
            // extension.
            lvAttachments.SmallImageList = ApplicationBase.SystemImageList.GetSmallImageList();

            richEditControl1.Options.HorizontalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            richEditControl1.Options.VerticalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;

            // With Ctrl+S removed, neither editor saves on its own shortcut. Saving goes through
            // SaveDocument, which also clears the dirty flag and the asterisk.
            richEditControl1.RemoveShortcutKey(Keys.Control, Keys.S);
            spreadsheetControl1.RemoveShortcutKey(Keys.Control, Keys.S);


        } //PreviewPanelHTML()

        private void richEditControl1_BeforeExport(object sender, DevExpress.XtraRichEdit.BeforeExportEventArgs e)
        {

        }

        /// <summary>
        /// Raised for each recorded edit in either editor; the first rich edit change after
        /// SetInfos raises nothing.
        /// </summary>
        public event EventHandler<DocumentModifiedEventArgs> DocumentModified;

        [System.Reflection.Obfuscation(Exclude = true, StripAfterObfuscation = false)]
        public class DocumentModifiedEventArgs : EventArgs { }

        protected virtual void OnDocumentModified(DocumentModifiedEventArgs e)
        {
            // The delegate is copied to a local first, so a handler removed between the null check
            // and the call cannot cause a null reference.
            EventHandler<DocumentModifiedEventArgs> handler = DocumentModified;
            if (handler != null)
            {
                handler(this, e);
            }
        }



        private void SoundsOff()
        {
            int feature = FEATURE_DISABLE_NAVIGATION_SOUNDS;
            int dwFlags = SET_FEATURE_ON_PROCESS;
            CoInternetSetFeatureEnabled(feature, dwFlags, true);
        } //SoundsOff()

        internal void HideContent()
        {
            // Must run before SetInfos below. Both call CheckIfNeedsSave, and the first call
            // already clears the dirty flag, so only this one can still prompt.
            CheckIfNeedsSave();

            ClearChangeIndicator();

            // Empty strings with null marks blank all three header boxes; lines = 0 sets the
            // header height to the base of 40.
            this.SetInfos(string.Empty, string.Empty, 0, string.Empty, null);

            this.panel1.Visible = false;
         
        } //HideContent()

        public void SetInfos(string content, string title, int lines, string body, List<MarkItem> marks)
        {
            // Offers to save pending edits of the previous document and clears _loadedFile and
            // _control. A document loaded before this call is therefore no longer tracked for
            // saving.
            CheckIfNeedsSave();
            _firsttimechange = true;
            // The header grows 16 pixels per info line from a base of 40; for example, lines = 3
            // gives 40 + 48 = 88.
            splitContainer1.SplitterDistance = 40 + lines * 16;

            SetTextForInfoHeader(tbInfo, content, marks);
            SetTextForInfoHeader(tbSubject, title, marks);
            SetTextForInfoHeader(tbBody, body, marks);
        } //SetInfos()

        internal void EnsureSaved()
        {
            // After this call the loaded file is forgotten, whether or not the user chose to save.
            CheckIfNeedsSave();
        } //EnsureSaved()

        private void CheckIfNeedsSave()
        {
            // The prompt appears only when an edit was recorded and a file path is known.
            // Answering No drops the changes as far as this control is concerned.
            if (_changedDocument)
            {
                if (_loadedFile != string.Empty)
                {
                    if (MessageBox.Show(string.Format(LanguageService.GetResourceString("$$$Do you want to save your changes in this document '{0}'.|c u"), _loadedFile), "Belmetra", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        SaveDocument();
                    }
                } //if file loaded
            }//if changed
            // This reset runs on every path, saved or not, so SaveDocument has nothing to write
            // until another document is loaded.
            _loadedFile = string.Empty;
            _control = string.Empty;
            _changedDocument = false;

        }//CheckIfNeedsSave()

        internal void SaveDocument()
        {
            // Loops until the save succeeds, there is nothing to save, or the user declines the
            // retry prompt. Each exception from a control's save asks again.
            while (true)
            {
                try
                {
                    // All three must hold: a recorded change, a known file and a known editor.
                    // Otherwise the loop ends at once without saving.
                    if ((_changedDocument) && (_loadedFile != string.Empty) && (_control != string.Empty))
                    {
                        if (_control == "spreadsheetControl1")
                        {
                            Logger.LogToFile("SaveDocument:spreadsheetControl1");
                            spreadsheetControl1.SaveDocument();
                        }
                        if (_control == "richEditControl1")
                        {
                            richEditControl1.SaveDocument();
                        }
                        // Reached only when the save did not throw, so a failed save keeps the
                        // document marked changed and the asterisk in place.
                        _changedDocument = false;
                        ClearChangeIndicator();
                    }
                    break;
                }
                catch (Exception)
                {
                    if (MessageBox.Show(LanguageService.GetResourceString("$$$Unable to save the document. Do you want to retry?|c u"), "Belmetra", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        break;
                    }

                }
            } //while
        } //SaveDocument()

        public void ShowPanel(bool show)
        {
            if (panel1.Visible != show)
            {
                this.panel1.Visible = show;
            }
        } //ShowPanel()

        public Panel IconPanel
        {
            get { return panelIcon; }
        } //Iconpanel

        public void ClearPanel()
        {
            // Forgets the viewer item. The attachment list is cleared below as well, so no entry
            // is left that refers to it.
            _BaseVi = null;

            this.panelIcon.Visible = false;

            // tbBody keeps its text; only SetInfos changes it. Unlike HideContent, this method
            // neither offers to save nor resets _loadedFile or _changedDocument.
            tbInfo.Text = string.Empty;
            tbSubject.Text = string.Empty;

            this.webbrowser1.Visible = false;
            this.richEditControl1.Visible = false;
            this.pdfViewer1.Visible = false;
            this.spreadsheetControl1.Visible = false;

            if (this.panel1.Visible)
            {
                this.panel1.Visible = false;
            }

            lvAttachments.Clear();
            lvAttachments.Visible = false;

            pictureBox1.SendToBack();
            this.panel1.Visible = false;
        } //ClearPanel()

        public static Image ImageFromFile(string path)
        {
            // The whole file is read into memory and decoded from a MemoryStream, so the Image
            // does not keep the file open. The stream stays undisposed because GDI+ needs it for
            // as long as the image lives.
            var bytes = File.ReadAllBytes(path);
            var ms = new MemoryStream(bytes);
            var img = Image.FromStream(ms);
            return img;
        } //ImageFromFile

        public void ShowImage(string fn)
        {
            try
            {
                panel1.Visible = true;

                // An empty path brings the browser forward with whatever it last displayed.
                if (fn == String.Empty)
                {
                    //No image to show
                    pictureBox1.Visible = false;
                    webbrowser1.Visible = true;
                    webbrowser1.BringToFront();

                    return;
                }


                if (File.Exists(fn))
                {
                    webbrowser1.Visible = false;
                    pictureBox1.Visible = true;

                    pictureBox1.BringToFront();


                    // For the same path as last time, pictureBox1 still holds that image, so it is
                    // only brought to the front.
                    if (fn != _cachedTempFilename)
                    {
                        Image im1 = null;

                        try
                        {
                            // If decoding throws, the error is logged and the previous image and
                            // cached path stay, with the picture box still visible.
                            im1 = ImageFromFile(fn);

                            pictureBox1.Image = im1;
                            _cachedTempFilename = fn;

                        }
                        catch (Exception ex)
                        {
                            Logger.LogToFile("Picture Box Error: " + ex.Message);
                        }


                    } //if image not cached

                } //if image can be found
                else
                {
                    // A missing file falls back to the browser, as does any exception caught by
                    // the outer handler.
                    pictureBox1.Visible = false;
                    webbrowser1.Visible = true;
                    webbrowser1.BringToFront();

                }
            }
            catch (Exception )
            {
                //Could not load image due to restrictions
                pictureBox1.Visible = false;
                webbrowser1.Visible = true;
                webbrowser1.BringToFront();

            }
        } //ShowImage()

        public bool SetExcelContent(string fn, bool isreadonly)
        {
            try{
            this.panel1.Visible = true;
            this.panel1.BringToFront();
            this.pdfViewer1.Visible = false;

            // If LoadDocument returns false, this method does not show the spreadsheet, leaves
            // _loadedFile unchanged and returns false. Exceptions are logged and also end in
            // false.
            if (this.spreadsheetControl1.LoadDocument(fn))
            {
                this.spreadsheetControl1.Visible = true;
                this.spreadsheetControl1.BringToFront();
                
                this.spreadsheetControl1.ReadOnly = isreadonly;

                this.spreadsheetControl1.Refresh();

                // Recording the file and the control name is what lets CheckIfNeedsSave prompt for
                // and SaveDocument write this spreadsheet.
                _loadedFile = fn;
                _control = "spreadsheetControl1";
                return true;
            }

            } catch(Exception ex){
                Logger.LogToFile("PreviewPanelRTF:SetExcelContent",ex);
            
            }
            return false;
        } //SetExcelContent()

        public bool SetWordContent(string fn, bool isreadonly)
        {
            try
            {
                // Visibility and read-only state are set before loading. If LoadDocument throws,
                // the editor stays in front with whatever it held, and false is returned.
                this.pdfViewer1.Visible = false;
                this.richEditControl1.Visible = true;
                this.richEditControl1.BringToFront();
                this.richEditControl1.ReadOnly = isreadonly;
                richEditControl1.LoadDocument(fn);

                // Reached only after LoadDocument returns, so a failed load records nothing for
                // saving.
                _loadedFile = fn;
                _control = "richEditControl1";
            }
            catch (Exception ex)
            {
                Logger.LogToFile("SetWordContent", ex);
                return false;
            }

            return true;
        } //SetWordContent()

        public bool SetPowerpointContent(string pptFilePath)
        {
            // Temporary output path in the application's temp folder with an .html extension.
            string tmpFilePath = Path.Combine(ApplicationBase.GetTempPath(), ApplicationBase.GetTempFileName(".html") );
            COMObjectHelper helper = new COMObjectHelper();

            // A false result from the conversion means nothing is displayed and false is returned.
            if (!helper.SavePowerpointAsHTML(pptFilePath, tmpFilePath, 32))
                return false;

            // Returns true once conversion succeeds, whatever SetPDFContent manages, because
            // SetPDFContent logs and swallows its own errors.
            SetPDFContent(tmpFilePath);
            return true;
        } //SetPowerpointContent()

        public void SetPDFContent(string fn)
        {
            try
            {
                // The PDF viewer is never recorded in _control, so content shown here takes no
                // part in the save flow.
                this.pdfViewer1.Visible = true;
                this.pdfViewer1.BringToFront();
                this.pdfViewer1.LoadDocument(fn);

            }
            catch (Exception ex)
            {
                Logger.LogToFile("SetPDFContent", ex);

            }
        } //SetPDFContent

        /// <summary>
        /// Viewer item behind the current preview, set by SetContent and cleared by ClearPanel. The
        /// attachment handlers use its EntryID and StoreEntryID, and use isAttachment to choose how
        /// to open or save an entry.
        /// </summary>
        ViewerItem _BaseVi = null;

        public void SetContent(string HTMLcontent, SearchInfo si, ViewerItem vi, string fn)
        {
            this.panelIcon.Visible = true;

            // Only the PDF viewer and spreadsheet are hidden here; the browser, rich edit control
            // and body box keep their current visibility.
            this.pdfViewer1.Visible = false;
            this.spreadsheetControl1.Visible = false;

            this._BaseVi = vi;
            this.lvAttachments.Clear();


            IconPanel.BackgroundImage = (_BaseVi != null) ? _BaseVi.GetIcon() : null;

            this.panel1.Visible = true;
            this.panel1.BringToFront();

            pictureBox1.SendToBack();
            pictureBox1.Visible = false;

            lvAttachments.Clear();
            if (vi != null)
            {
                // For an item that is itself an attachment, the list gets a single entry:
                // AttachmentBaseSubject when it is non-empty, otherwise the localized parent
                // label. Double-click and drag then work on the item's own IDs rather than on a
                // file name.
                if (vi.isAttachment())
                {
                    //Show the mail item as an attachment
                    string lbl = LanguageService.GetResourceString("> Parent item");
                    if (_BaseVi.AttachmentBaseSubject != String.Empty)
                    {
                        lbl = _BaseVi.AttachmentBaseSubject;
                    }

                    ListViewItem lvi = new ListViewItem(lbl);

                    lvi.ImageIndex = ApplicationBase.SystemImageList.GetIndexForImage(".eml");
                    lvAttachments.Items.Add(lvi);
                }
                else
                {
                    //show the attachments
                    ArrayList attachments = vi.GetAttachments();
                    if (attachments != null)
                    {
                        if (attachments.Count > 0)
                        {
                            lvAttachments.Visible = true;
                        }

                        for (int i = 0; i < attachments.Count; i++)
                        {
                            // Each element is used as a file name, and its lower-cased extension
                            // selects the icon; for example, "Report.PDF" looks up ".pdf".
                            string att = (string)attachments[i];

                            ListViewItem lvi = new ListViewItem(att);

                            FileInfo fi = new FileInfo(att);

                            lvi.ImageIndex = ApplicationBase.SystemImageList.GetIndexForImage(fi.Extension.ToLower());
                            lvAttachments.Items.Add(lvi);
                        }
                    }// if attachments not null
                }
            }

            if (lvAttachments.Items.Count > 0)
            {
                splitContainer2.Panel1Collapsed = false;
                // Strip height is 3 pixels plus 11 per entry, capped at 150 to match the list's
                // MaximumSize height. For example, 4 entries give 47, and 14 entries give 157,
                // which is cut to 150.
                int splitterdistance = 3 + (lvAttachments.Items.Count * 11);
                if (splitterdistance > 150)
                { splitterdistance = 150; }

                splitContainer2.SplitterDistance = splitterdistance;
                lvAttachments.Show();

            }
            else
            {
                splitContainer2.Panel1Collapsed = true;
            }

        } //SetContent


        private void SetTextForInfoHeader(RichTextBox box, string pcontent, List<MarkItem> marks)
        {
            box.Visible = true;
            // Asterisks become spaces, which keeps the text length the same and leaves the change
            // marker as the only asterisk tbSubject can show.
            String content = pcontent.Replace("*", " ");
            box.Text = content;

            // Clears highlights left from the previous content before marking.
            box.SelectAll();
            box.SelectionBackColor = Color.White;

            if (marks != null)
            {
                for (int i = 0; i < marks.Count; i++)
                {
                    // The color depends on the term's position in the list, so the first term
                    // always gets highlight color 0, the second color 1, and so on.
                    Mark(box, marks[i], Theme.GetHighLightColor(i));
                }
            }

            // Collapses the selection to the start so no text stays selected.
            box.Select(0, 0);
            box.SelectionBackColor = Color.White;
            box.BringToFront();
        } //SetTextForInfoHeader


        private void Mark(RichTextBox box, MarkItem mark, Color c)
        {
            // Skips the word "and" in any case, blank terms, and terms shorter than two
            // characters. Length is measured on the untrimmed text, so " a" passes this check.
            if (mark._text.Trim().ToLower() == "and")
                return;

            if (mark._text.Trim() == String.Empty)
                return;

            if (mark._text.Length < 2)
                return;


            int start = 0;
            int maxloops = 0;

            while (start != -1)
            {
                try
                {
                    // Leading and trailing asterisks are stripped, so a term such as "inv*"
                    // highlights "inv". RichTextBoxFinds.None matches regardless of case.
                    string searchtext = mark._text.Trim('*');
                    // Once the next start passes the end of the text, Find throws and the catch
                    // ends the loop.
                    start = box.Find(searchtext, start, RichTextBoxFinds.None);

                    if (start != -1)
                    {
                        // After a highlight, the search resumes one character past the end of the
                        // match; for example, a 4-letter match at 10 continues from 15.
                        box.Select(start, searchtext.Length);
                        box.SelectionBackColor = c;
                        //Highlight next
                        start = start + searchtext.Length + 1;
                    }
                }
                catch (Exception ex)
                {
                    string m = ex.Message;
                    break;
                }

                // At most 51 passes run, so no more than 51 occurrences of one term are
                // highlighted.
                maxloops++;
                if (maxloops > 50)
                {
                    return;
                }
            } //while start != -1
        } //Mark()

        #region EventHandling

        private void richTextBox1_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            Belmetra.Search.Support.VisitLink(e.LinkText, false);
        }

        /// <summary>
        /// Wired to tbSubject, the only header box with DetectUrls left on.
        /// </summary>
        private void textBox3_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            Belmetra.Search.Support.VisitLink(e.LinkText, false);
        }


        private void PreviewPanelRTF_Resize(object sender, EventArgs e)
        {

        } //___

        private void PreviewPanelRTF_SizeChanged(object sender, EventArgs e)
        {
        } //___




        private void webbrowser1_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {

        }

        private void webbrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {

        }

        private void webbrowser1_ProgressChanged(object sender, WebBrowserProgressChangedEventArgs e)
        {

        }

        private void webbrowser1_NewWindow(object sender, CancelEventArgs e)
        {

        }

        private void textBox3_MouseHover(object sender, EventArgs e)
        {
            this.tbSubject.ForeColor = Color.Blue;
        } //textBox3_MouseHover()

        private void textBox3_MouseLeave(object sender, EventArgs e)
        {

        } //textBox3_MouseLeave()


        private void textBox3_MouseEnter(object sender, EventArgs e)
        {

        }

        private void lvAttachments_DoubleClick(object sender, EventArgs e)
        {
            // Acts only when exactly one entry is selected.
            if (lvAttachments.SelectedItems.Count == 1)
            {
                if (_BaseVi.isAttachment())
                {
                    string message = string.Empty;
                    string ok = string.Empty;
                    // Logging here happens only when ApplicationBase.CONST_OLOPEN_DETAILS is set.
                    if (ApplicationBase.CONST_OLOPEN_DETAILS)
                    {
                        Logger.LogToFile("ViewerItemMail:lvAttachments_DoubleClick()");
                    }
                    ApplicationBase.MyOutlookConnector.OpenOutlookItem(_BaseVi.EntryID, _BaseVi.StoreEntryID, true, true, out message, out ok);
                    return;
                }
                // For a normal item, the entry text is the attachment file name passed to the
                // connector along with the item's IDs.
                string filename = lvAttachments.SelectedItems[0].Text;
                if (ApplicationBase.CONST_OLOPEN_DETAILS)
                {
                    Logger.LogToFile("ViewerItemMail.OpenItem()");
                }
                ApplicationBase.MyOutlookConnector.OpenAttachment(_BaseVi.EntryID, _BaseVi.StoreEntryID, filename);
            }
        } //lvAttachments_DoubleClick()

        private void lvAttachments_ItemDrag(object sender, ItemDragEventArgs e)
        {
            try
            {
                // Selected entries are first written to local files, because a file drop carries
                // paths to real files.
                string[] filenames = SaveSelectedItems();

                DataObject dataObj = new DataObject(DataFormats.FileDrop, filenames);

                // DoDragDrop returns only when the drag ends, so the files are deleted right after
                // the drop target has handled them.
                this.DoDragDrop(dataObj, DragDropEffects.All);

                Support.DeleteFiles(filenames);
            }
            catch (Exception ex)
            {
                Logger.LogToFile("ViewerItemMail:lvAttachments_ItemDrag", ex);
                System.Windows.Forms.MessageBox.Show(LanguageService.GetResourceString("Error dragging file: ") + ex.Message);
                return;
            }
        } //lvAttachments_ItemDrag()

        private string[] SaveSelectedItems()
        {
            ListView lv = lvAttachments;

            ArrayList files = new ArrayList();
            try
            {
                for (int i = 0; i < lv.SelectedIndices.Count; i++)
                {
                    ListViewItem lvi = lv.Items[lv.SelectedIndices[i]];
                    string attachmentfilename = lvi.Text;

                    string file = string.Empty;
                    // For an attachment item, every selected entry saves the same item by the same
                    // IDs.
                    ViewerItem vi = this._BaseVi;
                    if (vi.isAttachment())
                    {

                        file = ApplicationBase.MyOutlookConnector.SaveOutlookItem(vi.EntryID, vi.StoreEntryID);

                    }
                    else
                    {
                        // The list of files saved so far is passed along as well.
                        file = ApplicationBase.MyOutlookConnector.SaveAttachmentToLocalFileRDO(vi.EntryID, vi.StoreEntryID, attachmentfilename, files);
                    }

                    // Empty results are skipped, so the array can be shorter than the selection.
                    if (file != string.Empty)
                    {
                        files.Add(file);
                    }
                }//for selected items
            }
            catch (Exception)
            {
            }
            // An exception stops collecting but keeps the files already saved; they are still
            // returned and later deleted by the drag handler.
            return (string[])files.ToArray(typeof(string));
        } //SaveSelectedItems()

        #endregion

        internal void SetHTMLBody(string HTMLBody)
        {
            this.panel1.Visible = true;
            this.panel1.BringToFront();
            this.webbrowser1.Visible = true;
            // The HTML string is loaded directly; the panel and browser are brought in front of
            // any other content.
            this.webbrowser1.DocumentText = HTMLBody;
            this.webbrowser1.BringToFront();
        }
        #region richEditControl1
        /// <summary>
        /// Dirty flag shared by both editors' change handlers and read by CheckIfNeedsSave and
        /// SaveDocument. It is cleared after a successful save and each time CheckIfNeedsSave runs.
        /// </summary>
        private bool _changedDocument = false;


        private void richEditControl1_HtmlTextChanged(object sender, EventArgs e)
        {

        }

        private void richEditControl1_MhtTextChanged(object sender, EventArgs e)
        {

        }

        private void richEditControl1_RtfTextChanged(object sender, EventArgs e)
        {
            // The first change after SetInfos only clears the flag and is not counted as an edit.
            if (_firsttimechange)
            {
                _firsttimechange = false;
                return;
            }
            _changedDocument = true;


            OnDocumentModified(new DocumentModifiedEventArgs());


            ShowChangeIndicator();
        }

        #endregion

        #region spreadsheetControl1

        private void spreadsheetControl1_ContentChanged(object sender, EventArgs e)
        {
            try
            {

                // There is no first-change skip here, so every content change marks the
                // spreadsheet modified.
                _changedDocument = true;
                ShowChangeIndicator();
                OnDocumentModified(new DocumentModifiedEventArgs());

            }
            catch (Exception)
            {

            }
        } // spreadsheetControl1_ContentChanged()
        #endregion

        #region ChangeIndicator
        private void ShowChangeIndicator()
        {
            // Trimming before prefixing keeps exactly one marker however often this runs; for
            // example, "**Budget" becomes "*Budget".
            tbSubject.Text = "*" + tbSubject.Text.TrimStart('*');
        } //ShowChangeIndicator();

        private void ClearChangeIndicator()
        {
            // Removes every leading asterisk, leaving the rest of the subject as it was.
            tbSubject.Text = tbSubject.Text.TrimStart('*');
        } //ClearChangeIndicator();
        #endregion ChangeIndicator

        private void spreadsheetControl1_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // Taking focus when the pointer enters sends keyboard and wheel input to the
                // spreadsheet without a click.
                this.spreadsheetControl1.Focus();
            }
            catch (Exception ex)
            {
                Logger.LogToFile("PreviewPanelHTML:spreadsheetControl1_MouseEnter", ex);
            }
        } //spreadsheetControl1_MouseEnter()

        private void richEditControl1_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                this.richEditControl1.Focus();
            }
            catch (Exception ) { }
        } //richEditControl1_MouseEnter()

        private void tbBody_MouseEnter(object sender, EventArgs e)
        {
            if (this.tbBody.Visible)
            {
                tbBody.Focus();
            }
        } //tbBody_MouseEnter()

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The components container is disposed here; base.Dispose disposes the child
                // controls through the Controls collection.
                components.Dispose();
            }
            base.Dispose(disposing);
        } //Dispose()

        /// <summary>
        /// Builds the layout. panel1 fills the control and holds splitContainer1, whose fixed top
        /// part has the subject, info and icon. Its lower part holds splitContainer2, with the
        /// attachment list above and six stacked, fill-docked content views below, of which only
        /// the frontmost visible one is seen.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("Attachment");
            this.tbInfo = new System.Windows.Forms.RichTextBox();
            this.tbSubject = new System.Windows.Forms.RichTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panelIcon = new System.Windows.Forms.Panel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.lvAttachments = new System.Windows.Forms.ListView();
            this.spreadsheetControl1 = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.webbrowser1 = new System.Windows.Forms.WebBrowser();
            this.pdfViewer1 = new DevExpress.XtraPdfViewer.PdfViewer();
            this.richEditControl1 = new DevExpress.XtraRichEdit.RichEditControl();
            this.tbBody = new System.Windows.Forms.RichTextBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tbInfo
            // 
            this.tbInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbInfo.BackColor = System.Drawing.Color.White;
            this.tbInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbInfo.DetectUrls = false;
            this.tbInfo.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tbInfo.ForeColor = System.Drawing.Color.Black;
            this.tbInfo.Location = new System.Drawing.Point(6, 34);
            this.tbInfo.Name = "tbInfo";
            this.tbInfo.ReadOnly = true;
            this.tbInfo.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.tbInfo.Size = new System.Drawing.Size(489, 64);
            this.tbInfo.TabIndex = 0;
            this.tbInfo.Text = "Info";
            this.tbInfo.WordWrap = false;
            // 
            // tbSubject
            // 
            this.tbSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSubject.BackColor = System.Drawing.Color.White;
            this.tbSubject.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbSubject.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSubject.ForeColor = System.Drawing.Color.Black;
            this.tbSubject.Location = new System.Drawing.Point(27, 2);
            this.tbSubject.Multiline = false;
            this.tbSubject.Name = "tbSubject";
            this.tbSubject.ReadOnly = true;
            this.tbSubject.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.tbSubject.Size = new System.Drawing.Size(462, 32);
            this.tbSubject.TabIndex = 2;
            this.tbSubject.Text = "Subject";
            this.tbSubject.WordWrap = false;
            this.tbSubject.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.textBox3_LinkClicked);
            this.tbSubject.MouseEnter += new System.EventHandler(this.textBox3_MouseEnter);
            this.tbSubject.MouseLeave += new System.EventHandler(this.textBox3_MouseLeave);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.splitContainer1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(500, 500);
            this.panel1.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel1.Controls.Add(this.tbSubject);
            this.splitContainer1.Panel1.Controls.Add(this.tbInfo);
            this.splitContainer1.Panel1.Controls.Add(this.panelIcon);
            this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer1.Panel1MinSize = 0;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer1.Panel2MinSize = 0;
            this.splitContainer1.Size = new System.Drawing.Size(500, 500);
            this.splitContainer1.SplitterDistance = 100;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 10;
            // 
            // panelIcon
            // 
            this.panelIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelIcon.Location = new System.Drawing.Point(5, 11);
            this.panelIcon.Name = "panelIcon";
            this.panelIcon.Size = new System.Drawing.Size(16, 16);
            this.panelIcon.TabIndex = 7;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 1);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer2.Panel1.Controls.Add(this.lvAttachments);
            this.splitContainer2.Panel1.Margin = new System.Windows.Forms.Padding(3);
            this.splitContainer2.Panel1.Padding = new System.Windows.Forms.Padding(5);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer2.Panel2.Controls.Add(this.pictureBox1);
            this.splitContainer2.Panel2.Controls.Add(this.webbrowser1);
            this.splitContainer2.Panel2.Controls.Add(this.pdfViewer1);
            this.splitContainer2.Panel2.Controls.Add(this.richEditControl1);
            this.splitContainer2.Panel2.Controls.Add(this.tbBody);
            this.splitContainer2.Panel2.Controls.Add(this.spreadsheetControl1);
            this.splitContainer2.Panel2.Margin = new System.Windows.Forms.Padding(3);
            this.splitContainer2.Panel2.Padding = new System.Windows.Forms.Padding(5, 1, 5, 1);
            this.splitContainer2.Size = new System.Drawing.Size(500, 397);
            this.splitContainer2.SplitterDistance = 31;
            this.splitContainer2.SplitterWidth = 3;
            this.splitContainer2.TabIndex = 9;
            // 
            // lvAttachments
            // 
            this.lvAttachments.BackColor = System.Drawing.Color.White;
            this.lvAttachments.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvAttachments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvAttachments.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvAttachments.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
            this.lvAttachments.Location = new System.Drawing.Point(5, 5);
            this.lvAttachments.Margin = new System.Windows.Forms.Padding(0);
            this.lvAttachments.MaximumSize = new System.Drawing.Size(10000, 150);
            this.lvAttachments.Name = "lvAttachments";
            this.lvAttachments.ShowGroups = false;
            this.lvAttachments.Size = new System.Drawing.Size(490, 21);
            this.lvAttachments.TabIndex = 8;
            this.lvAttachments.UseCompatibleStateImageBehavior = false;
            this.lvAttachments.View = System.Windows.Forms.View.List;
            this.lvAttachments.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvAttachments_ItemDrag);
            this.lvAttachments.DoubleClick += new System.EventHandler(this.lvAttachments_DoubleClick);
            // 
            // spreadsheetControl1
            // 
            this.spreadsheetControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spreadsheetControl1.Location = new System.Drawing.Point(5, 1);
            this.spreadsheetControl1.Name = "spreadsheetControl1";
            this.spreadsheetControl1.Size = new System.Drawing.Size(490, 361);
            this.spreadsheetControl1.TabIndex = 9;
            this.spreadsheetControl1.Text = "spreadsheetControl1";
            this.spreadsheetControl1.ContentChanged += new System.EventHandler(this.spreadsheetControl1_ContentChanged);
            this.spreadsheetControl1.MouseEnter += new System.EventHandler(this.spreadsheetControl1_MouseEnter);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(5, 1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(490, 361);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // webbrowser1
            // 
            this.webbrowser1.AllowWebBrowserDrop = false;
            this.webbrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webbrowser1.Location = new System.Drawing.Point(5, 1);
            this.webbrowser1.Name = "webbrowser1";
            this.webbrowser1.ScriptErrorsSuppressed = true;
            this.webbrowser1.Size = new System.Drawing.Size(490, 361);
            this.webbrowser1.TabIndex = 6;
            this.webbrowser1.TabStop = false;
            this.webbrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webbrowser1_DocumentCompleted);
            this.webbrowser1.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webbrowser1_Navigating);
            this.webbrowser1.NewWindow += new System.ComponentModel.CancelEventHandler(this.webbrowser1_NewWindow);
            this.webbrowser1.ProgressChanged += new System.Windows.Forms.WebBrowserProgressChangedEventHandler(this.webbrowser1_ProgressChanged);
            // 
            // pdfViewer1
            // 
            this.pdfViewer1.Appearance.BackColor = System.Drawing.Color.White;
            this.pdfViewer1.Appearance.BackColor2 = System.Drawing.Color.White;
            this.pdfViewer1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.pdfViewer1.Appearance.Options.UseBackColor = true;
            this.pdfViewer1.Appearance.Options.UseFont = true;
            this.pdfViewer1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pdfViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pdfViewer1.Location = new System.Drawing.Point(5, 1);
            this.pdfViewer1.LookAndFeel.SkinMaskColor = System.Drawing.Color.White;
            this.pdfViewer1.LookAndFeel.SkinMaskColor2 = System.Drawing.Color.White;
            this.pdfViewer1.LookAndFeel.SkinName = "Office 2013";
            this.pdfViewer1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.pdfViewer1.Name = "pdfViewer1";
            this.pdfViewer1.Size = new System.Drawing.Size(490, 361);
            this.pdfViewer1.TabIndex = 7;
            this.pdfViewer1.ZoomMode = DevExpress.XtraPdfViewer.PdfZoomMode.FitToWidth;
            // 
            // richEditControl1
            // 
            this.richEditControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richEditControl1.EnableToolTips = true;
            this.richEditControl1.Location = new System.Drawing.Point(5, 1);
            this.richEditControl1.LookAndFeel.SkinName = "Office 2013";
            this.richEditControl1.Name = "richEditControl1";
            this.richEditControl1.Options.Comments.Author = string.Empty;
            this.richEditControl1.Size = new System.Drawing.Size(490, 361);
            this.richEditControl1.TabIndex = 8;
            this.richEditControl1.RtfTextChanged += new System.EventHandler(this.richEditControl1_RtfTextChanged);
            this.richEditControl1.HtmlTextChanged += new System.EventHandler(this.richEditControl1_HtmlTextChanged);
            this.richEditControl1.MhtTextChanged += new System.EventHandler(this.richEditControl1_MhtTextChanged);
            this.richEditControl1.MouseEnter += new System.EventHandler(this.richEditControl1_MouseEnter);
            // 
            // tbBody
            // 
            this.tbBody.BackColor = System.Drawing.Color.White;
            this.tbBody.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbBody.DetectUrls = false;
            this.tbBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbBody.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbBody.ForeColor = System.Drawing.Color.Black;
            this.tbBody.Location = new System.Drawing.Point(5, 1);
            this.tbBody.Margin = new System.Windows.Forms.Padding(6);
            this.tbBody.Name = "tbBody";
            this.tbBody.ReadOnly = true;
            this.tbBody.Size = new System.Drawing.Size(490, 361);
            this.tbBody.TabIndex = 10;
            this.tbBody.Text = string.Empty;
            this.tbBody.MouseEnter += new System.EventHandler(this.tbBody_MouseEnter);
            // 
            // PreviewPanelHTML
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.Name = "PreviewPanelHTML";
            this.Size = new System.Drawing.Size(500, 500);
            this.SizeChanged += new System.EventHandler(this.PreviewPanelRTF_SizeChanged);
            this.Resize += new System.EventHandler(this.PreviewPanelRTF_Resize);
            this.panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        } //InitializeComponent()
    } //class

}
