/*
 * Shows a preview of a selected item in a user control. At the top are subject, info and body text
 * boxes with search terms highlighted, then an optional attachment list, then a body area. The
 * body area stacks six docked viewers: web browser, picture box, PDF viewer, rich-edit editor,
 * spreadsheet editor and plain text box. The viewer that shows is chosen by its Visible flag and
 * by BringToFront. Loading a document into the word or spreadsheet editor records _loadedFile and
 * _control, and edits set _changedDocument and put a star in front of the subject.
 * CheckIfNeedsSave asks the user whether to save and then resets that state; SetInfos, HideContent
 * and EnsureSaved all run it. Moving a splitter writes the header sizes to the search dialog
 * settings file.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;


namespace Belmetra
{
    [global::System.Reflection.Obfuscation(StripAfterObfuscation = false, Exclude = true)]
    public class PreviewPanelHTML : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Feature id and flag bits for CoInternetSetFeatureEnabled; the flags are single bits, so
        /// they can be combined with OR.
        /// </summary>
        private const int FEATURE_DISABLE_NAVIGATION_SOUNDS = 21;
        private const int SET_FEATURE_ON_THREAD = 0x00000001;
        private const int SET_FEATURE_ON_PROCESS = 0x00000002;
        private const int SET_FEATURE_IN_REGISTRY = 0x00000004;
        private const int SET_FEATURE_ON_THREAD_LOCALMACHINE = 0x00000008;
        private const int SET_FEATURE_ON_THREAD_INTRANET = 0x00000010;
        private const int SET_FEATURE_ON_THREAD_TRUSTED = 0x00000020;
        private const int SET_FEATURE_ON_THREAD_INTERNET = 0x00000040;
        private const int SET_FEATURE_ON_THREAD_RESTRICTED = 0x00000080;

        /// <summary>
        /// Path of the image now in pictureBox1. It is set only after a load succeeds, so ShowImage
        /// skips reloading the same path, and a path that failed is tried again next time.
        /// </summary>
        private string _cachedTempFilename = string.Empty;
        /// <summary>
        /// Item last passed to SetContent; the attachment double-click and drag handlers read its
        /// entry ids. ClearPanel sets it to null.
        /// </summary>
        private ViewerItem _BaseVi;
        /// <summary>
        /// Tells which editor holds _loadedFile: "spreadsheetcontrol" or "wordcontrol".
        /// SaveDocument picks the editor by this value, and an empty value means nothing can be
        /// saved.
        /// </summary>
        private string _control = string.Empty;
        /// <summary>
        /// Rearmed by each SetInfos call so that the first RtfTextChanged event after it is
        /// ignored.
        /// </summary>
        private bool _firsttimechange = true;
        /// <summary>
        /// Path loaded into an editor; while it is empty, CheckIfNeedsSave never prompts.
        /// </summary>
        private string _loadedFile = string.Empty;
        /// <summary>
        /// Set by the editors' change handlers; cleared by a successful save and by
        /// CheckIfNeedsSave.
        /// </summary>
        private bool _changedDocument;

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


        /// <summary>
        /// Raised on each edit that the rich-edit or spreadsheet change handler counts.
        /// </summary>
        public event EventHandler<DocumentModifiedEventArgs> DocumentModified;

        /// <summary>
        /// Carries no data; subscribers learn only that an edit took place.
        /// </summary>
        [global::System.Reflection.Obfuscation(StripAfterObfuscation = false, Exclude = true)]
        public class DocumentModifiedEventArgs : EventArgs
        {
            public DocumentModifiedEventArgs()
            {
            }
        }

        /// <summary>
        /// Calls the subscribers synchronously on the calling thread; does nothing when there are
        /// none.
        /// </summary>
        protected virtual void OnDocumentModified(DocumentModifiedEventArgs e)
        {
            if (DocumentModified != null)
            {
                DocumentModified(this, e);
            }
        }


        /// <summary>
        /// Starts with the attachment pane collapsed. Ctrl+S is removed from both editors, so that
        /// key no longer maps to their own save command.
        /// </summary>
        public PreviewPanelHTML()
        {
            Font = ApplicationBase.Font;
            InitializeComponent();

            // Stays collapsed until SetContent finds at least one attachment entry.
            splitContainer2.Panel1Collapsed = true;

            panel1.Visible = true;
            BackColor = Color.White;

            if (Type.GetType("Mono.Runtime") == null) // urlmon.dll exists only on Windows
                SoundsOff();

            lvAttachments.SmallImageList = ApplicationBase.SystemImageList.GetSmallImageList();

            richEditControl1.Options.HorizontalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            richEditControl1.Options.VerticalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;

            richEditControl1.RemoveShortcutKey(Keys.Control, Keys.S);
            spreadsheetControl1.RemoveShortcutKey(Keys.Control, Keys.S);
        }


        /// <summary>
        /// Declared only for SoundsOff, which ignores the returned value.
        /// </summary>
        [DllImport("urlmon.dll")]
        [return: MarshalAs(UnmanagedType.Error)]
        private static extern int CoInternetSetFeatureEnabled(int FeatureEntry,
            [MarshalAs(UnmanagedType.U4)] int dwFlags,
            bool fEnable);

        /// <summary>
        /// The feature is enabled for the whole process, so it applies to every browser control in
        /// the process, not only webbrowser1.
        /// </summary>
        private void SoundsOff()
        {
            CoInternetSetFeatureEnabled(FEATURE_DISABLE_NAVIGATION_SOUNDS,
                SET_FEATURE_ON_PROCESS,
                true);
        }

        /// <summary>
        /// The save prompt runs first, while _loadedFile and _changedDocument are still set. The
        /// SetInfos call that follows finds that state already reset and does not prompt again.
        /// </summary>
        internal void HideContent()
        {
            CheckIfNeedsSave();
            ClearChangeIndicator();
            SetInfos(string.Empty, string.Empty, 0, string.Empty, null);
            panel1.Visible = false;
        }

        /// <summary>
        /// Fills all three header boxes and highlights the same marks in each. A null marks list
        /// means no highlighting, but content, title and body must not be null, because
        /// SetTextForInfoHeader calls Replace on them.
        /// </summary>
        public void SetInfos(string content, string title, int lines, string body, List<MarkItem> marks)
        {
            CheckIfNeedsSave();
            _firsttimechange = true;

            SetTextForInfoHeader(tbInfo, content, marks);
            SetTextForInfoHeader(tbSubject, title, marks);
            SetTextForInfoHeader(tbBody, body, marks);
        }

        internal void EnsureSaved()
        {
            CheckIfNeedsSave();            
        }

        /// <summary>
        /// Prompts only when the document changed and a file is loaded. On Yes, SaveDocument runs
        /// while _control is still set.
        /// </summary>
        private void CheckIfNeedsSave()
        {
            if (_changedDocument && _loadedFile != string.Empty)
            {
                if (MessageBox.Show(
                    string.Format(
                        LanguageService.GetResourceString("ad7e96c8-9643-43a9-8b19-470340872b23"),
                        _loadedFile),
                        "Belmetra",
                        MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    SaveDocument();
                }
            }

            // The reset happens whatever the user answered, so after a No the edits are no longer
            // tracked. SaveDocument does nothing until the next Set...Content call loads a file.
            _loadedFile = string.Empty;
            _control = string.Empty;
            _changedDocument = false;
        }

        /// <summary>
        /// Saves only when the document changed and both a file and an editor name are set. If
        /// saving throws, the user is asked whether to retry, and the loop repeats for as long as
        /// the answer is Yes.
        /// </summary>
        internal void SaveDocument()
        {
            while (true)
            {
                try
                {
                    if (_changedDocument && _loadedFile != string.Empty && _control != string.Empty)
                    {
                        if (_control == "spreadsheetcontrol")
                        {
                            Logger.LogToFile("preview saving spreadsheet");
                            spreadsheetControl1.SaveDocument();
                        }

                        if (_control == "wordcontrol")
                        {
                            richEditControl1.SaveDocument();
                        }

                        // Cleared only after the editor's save returned, so a failed save leaves
                        // the star and the change flag in place.
                        _changedDocument = false;
                        ClearChangeIndicator();
                    }
                }
                catch (Exception)
                {
                    // Any answer other than Yes leaves the loop with _changedDocument still true.
                    if (
                        MessageBox.Show(
                            LanguageService.GetResourceString("66279837-cfa2-474b-b588-f0dd677e1c24"),
                                "Belmetra",
                            MessageBoxButtons.YesNo) != DialogResult.Yes)
                        break;

                    continue;
                }

                break;
            }
        }

        /// <summary>
        /// Assigns Visible only when it differs, which avoids needless visibility-change work.
        /// </summary>
        public void ShowPanel(bool show)
        {
            if (panel1.Visible != show)
                panel1.Visible = show;
        }

        /// <summary>
        /// SetContent sets the item icon as this panel's background image.
        /// </summary>
        public Panel IconPanel
        {
            get { return panelIcon; }
        }

        /// <summary>
        /// Hides every viewer and the attachment list and forgets _BaseVi. It does not touch
        /// _loadedFile or _changedDocument, so a pending save prompt still appears on the next
        /// SetInfos or HideContent.
        /// </summary>
        public void ClearPanel()
        {
            _BaseVi = null;
            panelIcon.Visible = false;
            tbInfo.Text = string.Empty;
            tbSubject.Text = string.Empty;
            webbrowser1.Visible = false;
            richEditControl1.Visible = false;
            pdfViewer1.Visible = false;
            spreadsheetControl1.Visible = false;

            if (panel1.Visible)
                panel1.Visible = false;

            lvAttachments.Clear();
            lvAttachments.Visible = false;
            pictureBox1.SendToBack();
            panel1.Visible = false;
        }


        /// <summary>
        /// The MemoryStream is deliberately not disposed, because GDI+ needs the stream open for
        /// the whole life of an Image made by Image.FromStream. It throws when the file is missing
        /// or is not a valid image.
        /// </summary>
        public static Image ImageFromFile(string path)
        {
            // load and copy bytes to memorystream since Image loads images keeping FileStream blocked
            byte[] bytes = File.ReadAllBytes(path);
            System.IO.MemoryStream ms = new System.IO.MemoryStream(bytes);
            Image img = Image.FromStream(ms);
            return img;
        }


        /// <summary>
        /// An empty path, a missing file or an unexpected exception all show the web browser
        /// instead. A load that fails inside the inner try is logged, and the picture box stays
        /// visible with its previous image.
        /// </summary>
        public void ShowImage(string fn)
        {
            try
            {
                panel1.Visible = true;

                if (fn == string.Empty)
                {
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

                    // Calling ShowImage("a.png") twice reads the file only once; the second call
                    // just brings the picture box to the front.
                    if (fn != _cachedTempFilename)
                    {
                        Image img = null;

                        try
                        {
                            img = ImageFromFile(fn);
                            pictureBox1.Image = img;
                            _cachedTempFilename = fn;
                        }
                        catch (Exception ex)
                        {
                            Logger.LogToFile("pictburebox could not load file:" + ex.Message);
                        }
                    }
                }
                else
                {
                    pictureBox1.Visible = false;
                    webbrowser1.Visible = true;
                    webbrowser1.BringToFront();
                }
            }
            catch (Exception)
            {
                pictureBox1.Visible = false;
                webbrowser1.Visible = true;
                webbrowser1.BringToFront();
            }
        }

        /// <summary>
        /// Returns true only when LoadDocument reports success. ReadOnly is applied after the load,
        /// and _loadedFile and _control change only on success. On failure the earlier values stay
        /// and false is returned, with any exception logged.
        /// </summary>
        public bool SetExcelContent(string fn, bool isreadonly)
        {
            try
            {
                panel1.Visible = true;
                panel1.BringToFront();
                pdfViewer1.Visible = false;

                if (spreadsheetControl1.LoadDocument(fn))
                {
                    spreadsheetControl1.Visible = true;
                    spreadsheetControl1.BringToFront();
                    spreadsheetControl1.ReadOnly = isreadonly;
                    spreadsheetControl1.Refresh();
                    _loadedFile = fn;
                    _control = "spreadsheetcontrol";
                    return true;
                }
            }
            catch (Exception ex)
            {
                Logger.LogToFile("could not retrieve exel content", ex);
            }

            return false;
        }

        /// <summary>
        /// Shows the editor before loading. If LoadDocument throws, the editor stays visible,
        /// _loadedFile and _control keep their earlier values, and false is returned.
        /// </summary>
        public bool SetWordContent(string fn, bool isreadonly)
        {
            try
            {
                pdfViewer1.Visible = false;
                richEditControl1.Visible = true;
                richEditControl1.BringToFront();
                // Here ReadOnly is set before LoadDocument, while the spreadsheet path sets it
                // after loading.
                richEditControl1.ReadOnly = isreadonly;
                richEditControl1.LoadDocument(fn);
                _loadedFile = fn;
                _control = "wordcontrol";
            }
            catch (Exception ex)
            {
                Logger.LogToFile("could not retrieve exel content", ex);
                return false;
            }


            return true;
        }


        /// <summary>
        /// Converts the file through COMObjectHelper into a temporary path and hands the result to
        /// SetPDFContent. Returns false only when the conversion reports failure; errors inside
        /// SetPDFContent are logged, not returned.
        /// </summary>
        public bool SetPowerpointContent(string pptFilePath)
        {
            string pptTempPath = Path.Combine(ApplicationBase.GetTempPath(), ApplicationBase.GetTempFileName("p.tmp"));
            COMObjectHelper oh = new COMObjectHelper();
            bool b = oh.SavePowerpointAsHTML(pptFilePath, pptTempPath, 32);

            if (!b)
            {
                return false;
            }

            SetPDFContent(pptTempPath);

            return true;
        }


        /// <summary>
        /// Load errors are logged and swallowed, and the viewer stays visible and in front.
        /// </summary>
        public void SetPDFContent(string fn)
        {
            try
            {
                pdfViewer1.Visible = true;
                pdfViewer1.BringToFront();
                pdfViewer1.BorderStyle = BorderStyle.None;
                pdfViewer1.LoadDocument(fn);
            }
            catch (Exception ex)
            {
                Logger.LogToFile("could not retrieve exel content", ex);
            }
        }


        /// <summary>
        /// Rebuilds the icon and the attachment list from vi. For an attachment item, the list gets
        /// one entry named by its base subject or a localized default. For any other item, it gets
        /// one entry per attachment path. With a null vi the icon is left as it was, the list stays
        /// empty and the pane collapses.
        /// </summary>
        public void SetContent(ViewerItem vi)
        {
            panelIcon.Visible = true;
            pdfViewer1.Visible = false;
            spreadsheetControl1.Visible = false;

            _BaseVi = vi;
            lvAttachments.Clear();
            if (vi != null)
                IconPanel.BackgroundImage = _BaseVi.GetIcon();

            panel1.Visible = true;
            panel1.BringToFront();
            pictureBox1.SendToBack();
            pictureBox1.Visible = false;

            lvAttachments.Clear();

            if (vi != null)
            {
                if (vi.isAttachment())
                {
                    string name = LanguageService.GetResourceString("9cc620c1-edb7-451a-a726-bfcabeb4511f");
                    // An empty base subject keeps the localized default name.
                    if (vi.AttachmentBaseSubject != string.Empty)
                        name = vi.AttachmentBaseSubject;
                    ListViewItem lvi = new ListViewItem(name);
                    lvi.ImageIndex = ApplicationBase.SystemImageList.GetIndexForImage(@"outlook");
                    lvAttachments.Items.Add(lvi);
                }
                else
                {
                    ArrayList attachments = vi.GetAttachments();
                    if (attachments != null)
                    {
                        if (attachments.Count > 0)
                        {
                            lvAttachments.Visible = true;
                            for (int t = 0; t < attachments.Count; t++)
                            {
                                // Each entry must be a string, or the cast throws. The entry text
                                // is later passed as the attachment name on double-click and drag.
                                string a = (string)attachments[t];
                                ListViewItem lvi = new ListViewItem(a);
                                FileInfo fi = new FileInfo(a);
                                // For example, "Report.PDF" gives ".pdf" as the key for the system
                                // icon lookup.
                                lvi.ImageIndex = ApplicationBase.SystemImageList.GetIndexForImage(fi.Extension.ToLower());
                                lvAttachments.Items.Add(lvi);
                            }
                        }
                    }
                }
            }

            // The attachment pane opens only when an entry was added above.
            if (lvAttachments.Items.Count > 0)
            {
                splitContainer2.Panel1Collapsed = false;

                lvAttachments.Show();
            }
            else
            {
                splitContainer2.Panel1Collapsed = true;
            }
        }


        /// <summary>
        /// Turns \n into Environment.NewLine and clears every background to white. Mark l is drawn
        /// in Support.Colorz(l), so the same mark gets the same color in all three boxes. Finally
        /// the caret goes back to the start.
        /// </summary>
        private void SetTextForInfoHeader(RichTextBox box, string pcontent, List<MarkItem> marks)
        {
            box.Visible = true;
            string content = pcontent.Replace("\n", Environment.NewLine);
            box.Text = content;
            box.SelectAll();
            box.SelectionBackColor = Color.White;

            if (marks != null)
            {
                for (int l = 0; l < marks.Count; l++)
                {
                    Mark(box, marks[l], Support.Colorz(l));
                }
            }

            box.Select(0, 0);
            box.SelectionBackColor = Color.White;
            box.BringToFront();
        }

        /// <summary>
        /// Skips "none", blank texts and texts shorter than two characters. It strips '*' from both
        /// ends, then finds every case-insensitive occurrence, because RichTextBoxFinds.None lacks
        /// MatchCase. For "ab" in "ab ab": a match at 0 moves pos to 3, a match at 3 moves it to 6,
        /// and a search starting past the end throws and ends the loop through the catch.
        /// </summary>
        private void Mark(RichTextBox box, MarkItem mark, Color c)
        {
            if (mark._text.Trim().ToLower() == "none")
                return;
            if (mark._text.Trim() == string.Empty)
                return;
            if (mark._text.Length < 2)
                return;

            int pos = 0;
            int count = 0;
            while (pos != -1)
            {
                try
                {
                    string txt = mark._text.Trim('*');
                    pos = box.Find(txt, pos, RichTextBoxFinds.None);
                    if (pos != -1)
                    {
                        box.Select(pos, txt.Length);
                        box.SelectionBackColor = c;
                        pos += txt.Length + 1;
                    }
                }
                catch (Exception)
                {
                    break;
                }
                // Caps the loop at 51 passes, so a mark with many matches stops highlighting after
                // that many.
                count++;
                if (count > 50)
                    return;
            }
        }


        private void richTextBox1_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            Support.VisitLink(e.LinkText, false);
        }

        /// <summary>
        /// Wired to tbSubject, whose default DetectUrls is on; it opens the clicked link text
        /// through Support.VisitLink.
        /// </summary>
        private void textBox3_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            Support.VisitLink(e.LinkText, false);
        }

        private void PreviewPanelRTF_Resize(object sender, EventArgs e)
        {
        }

        private void PreviewPanelRTF_SizeChanged(object sender, EventArgs e)
        {
        }


        private void webbrowser1_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
        }

        private void webbrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
        }

        private void webbrowser1_ProgressChanged(object sender, WebBrowserProgressChangedEventArgs e)
        {
        }

        private void webbrowser1_NewWindow(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }


        private void textBox3_MouseHover(object sender, EventArgs e)
        {
            tbSubject.ForeColor = Color.Blue;
        }

        private void textBox3_MouseLeave(object sender, EventArgs e)
        {
        }

        private void textBox3_MouseEnter(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Acts only when exactly one entry is selected, and it needs _BaseVi to be non-null. An
        /// attachment item opens itself by its entry ids; any other item opens the attachment named
        /// by the entry text. The subject and body outputs are not used.
        /// </summary>
        private void lvAttachments_DoubleClick(object sender, EventArgs e)
        {
            if (lvAttachments.SelectedItems.Count != 1)
                return;

            if (_BaseVi.isAttachment())
            {
                string subject;
                string body;
                if (ApplicationBase.CONST_OLOPEN_DETAILS)
                {
                    Logger.LogToFile("lvattch doubleclick 1");
                }

                ApplicationBase.MyOutlookConnector.OpenOutlookItem(_BaseVi.EntryID, _BaseVi.StoreEntryID, true, true, out subject, out body);
            }
            else
            {
                string fi = lvAttachments.SelectedItems[0].Text;
                if (ApplicationBase.CONST_OLOPEN_DETAILS)
                {
                    Logger.LogToFile("lvattch doubleclick 2");
                }
                
                ApplicationBase.MyOutlookConnector.OpenAttachment(_BaseVi.EntryID, _BaseVi.StoreEntryID, fi);
            }
        }

        /// <summary>
        /// DoDragDrop blocks until the drop finishes, and the temporary files are then deleted. A
        /// drop target must therefore copy the files during the drop. Any failure is logged and
        /// shown to the user.
        /// </summary>
        private void lvAttachments_ItemDrag(object sender, ItemDragEventArgs e)
        {
            try
            {
                string[] fileNames = SaveSelectedItemsOFListView();
                DoDragDrop(new DataObject(DataFormats.FileDrop, fileNames), DragDropEffects.All);
                Support.DeleteFiles(fileNames);
            }
            catch (Exception ex)
            {
                Logger.LogToFile("itemdrag at lvattachments failed", ex);
                MessageBox.Show(LanguageService.GetResourceString("a93591a9-4641-49ba-a28b-8b520cd2e3db") + ex.Message);
            }
        }

        /// <summary>
        /// Saves each selected entry to a local file. For an attachment item, the whole item is
        /// saved once per selected entry. For any other item, each attachment is saved by name, and
        /// the list of paths saved so far goes along. Empty paths are skipped, and an exception
        /// stops the loop silently, returning only the paths collected up to that point.
        /// </summary>
        private string[] SaveSelectedItemsOFListView()
        {
            ListView listView = lvAttachments;

            ArrayList at = new ArrayList();

            try
            {
                for (int i = 0; i < listView.SelectedIndices.Count; i++)
                {
                    ListViewItem l = listView.Items[listView.SelectedIndices[i]];

                    string attachmentName = l.Text;
                    string currentFilePath = string.Empty;
                    ViewerItem vi = _BaseVi;

                    if (vi.isAttachment())
                    {
                        currentFilePath = ApplicationBase.MyOutlookConnector.SaveOutlookItem(vi.EntryID, vi.StoreEntryID);
                    }
                    else
                    {
                        currentFilePath = ApplicationBase.MyOutlookConnector.SaveAttachmentToLocalFileRDO(vi.EntryID, vi.StoreEntryID, attachmentName, at);
                    }

                    if (currentFilePath != string.Empty)
                    {
                        at.Add(currentFilePath);
                    }
                }
            }
            catch (Exception)
            { }

            return (string[])at.ToArray(typeof(string));
        }

        /// <summary>
        /// Brings the browser to the front without hiding the other viewers; only z-order decides
        /// what shows.
        /// </summary>
        internal void SetHTMLBody(string HTMLBody)
        {
            panel1.Visible = true;
            panel1.BringToFront();

            webbrowser1.Visible = true;
            webbrowser1.DocumentText = HTMLBody;
            webbrowser1.BringToFront();
        }

        private void richEditControl1_HtmlTextChanged(object sender, EventArgs e)
        {
        }

        private void richEditControl1_MhtTextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// After the ignored first event, each change sets the flag, raises DocumentModified and
        /// shows the star.
        /// </summary>
        private void richEditControl1_RtfTextChanged(object sender, EventArgs e)
        {
            // don't know why event is fired at the beginning

            if (_firsttimechange)
            {
                _firsttimechange = false;
                return;
            }

            _changedDocument = true;
            OnDocumentModified(new DocumentModifiedEventArgs());
            ShowChangeIndicator();
        }

        /// <summary>
        /// Unlike the rich-edit handler, there is no first-change skip. Exceptions from
        /// DocumentModified subscribers are swallowed.
        /// </summary>
        private void spreadsheetControl1_ContentChanged(object sender, EventArgs e)
        {
            try
            {
                _changedDocument = true;
                ShowChangeIndicator();
                OnDocumentModified(new DocumentModifiedEventArgs());
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Trimming before prefixing keeps exactly one star: "Title" becomes "*Title", and "*Title"
        /// stays "*Title".
        /// </summary>
        private void ShowChangeIndicator()
        {
            tbSubject.Text = "*" + tbSubject.Text.TrimStart('*');
        }

        /// <summary>
        /// Removes all leading stars, including any that belong to the real subject: "**Note"
        /// becomes "Note".
        /// </summary>
        private void ClearChangeIndicator()
        {
            tbSubject.Text = tbSubject.Text.TrimStart('*');
        }

        /// <summary>
        /// Gives the spreadsheet keyboard focus as soon as the mouse enters it; focus errors are
        /// only logged.
        /// </summary>
        private void spreadsheetControl1_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                spreadsheetControl1.Focus();
            }
            catch (Exception ex)
            {
                Logger.LogToFile("spreadscontrol could not go to mouseenter", ex);
            }
        }

        private void richEditControl1_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                richEditControl1.Focus();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Focuses only when visible, because a hidden control cannot take focus.
        /// </summary>
        private void tbBody_MouseEnter(object sender, EventArgs e)
        {
            if (tbBody.Visible)
                tbBody.Focus();
        }

        private void splitContainer1_Panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// SplitContainer throws if the distance falls outside the range its panel minimum sizes
        /// allow.
        /// </summary>
        public void SetPreviewHeaderSize(int s)
        {
            splitContainer1.SplitterDistance = s;
        }

        public void SetAttachmentHeaderSize(int s)
        {
            splitContainer2.SplitterDistance = s;
        }

        public int GetPreviewHeaderSize()
        {
            return splitContainer1.SplitterDistance;
        }

        public int GetAttachmentHeaderSize()
        {
            return splitContainer2.SplitterDistance;
        }


        /// <summary>
        /// Builds a new settings object that carries only PreviewHeaderSize and saves it. Its other
        /// properties keep whatever values its initializer gives them.
        /// </summary>
        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            SearchDialogSettings s = new SearchDialogSettings
            {
                PreviewHeaderSize = splitContainer1.SplitterDistance
            };
            s.SaveToFile(ApplicationBase.GetSearchDialogSettingsPath());
        }

        
        /// <summary>
        /// Same as above, but carrying only AttachmentHeaderSize.
        /// </summary>
        private void splitContainer2_SplitterMoved(object sender, SplitterEventArgs e)
        {
            SearchDialogSettings s = new SearchDialogSettings
            {
                AttachmentHeaderSize = splitContainer2.SplitterDistance
            };
            s.SaveToFile(ApplicationBase.GetSearchDialogSettingsPath());
        }


        /// <summary>
        /// Child controls are disposed by the base class; only the components container needs
        /// disposing here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel1 fills the control. splitContainer1 splits it into a fixed 120-pixel header and
        /// splitContainer2, which in turn splits into a fixed 30-pixel attachment list and the
        /// body. All six body viewers fill the same area, and only z-order separates them. The list
        /// starts with a placeholder "Attachment" entry, which stays until SetContent or ClearPanel
        /// clears it.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ListViewItem listViewItem1 = new ListViewItem("Attachment");
            tbInfo = new RichTextBox();
            tbSubject = new RichTextBox();
            panel1 = new Panel();
            splitContainer1 = new SplitContainer();
            panelIcon = new Panel();
            splitContainer2 = new SplitContainer();
            lvAttachments = new ListView();
            pictureBox1 = new PictureBox();
            webbrowser1 = new WebBrowser();
            pdfViewer1 = new DevExpress.XtraPdfViewer.PdfViewer();
            richEditControl1 = new DevExpress.XtraRichEdit.RichEditControl();
            tbBody = new RichTextBox();
            spreadsheetControl1 = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            panel1.SuspendLayout();
            ((ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((ISupportInitialize)splitContainer2).BeginInit();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // tbInfo
            // 
            tbInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbInfo.BackColor = Color.White;
            tbInfo.BorderStyle = BorderStyle.None;
            tbInfo.DetectUrls = false;
            tbInfo.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tbInfo.ForeColor = Color.FromArgb(64, 64, 64);
            tbInfo.Location = new Point(32, 42);
            tbInfo.Margin = new Padding(2);
            tbInfo.Name = "tbInfo";
            tbInfo.ReadOnly = true;
            tbInfo.ScrollBars = RichTextBoxScrollBars.None;
            tbInfo.Size = new Size(312, 72);
            tbInfo.TabIndex = 1;
            tbInfo.Text = "Info";
            tbInfo.WordWrap = false;
            // 
            // tbSubject
            // 
            tbSubject.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbSubject.BackColor = Color.White;
            tbSubject.BorderStyle = BorderStyle.None;
            tbSubject.Font = new Font("Segoe UI", 18F, FontStyle.Bold, GraphicsUnit.Point, 0);
            tbSubject.ForeColor = Color.Black;
            tbSubject.Location = new Point(32, 6);
            tbSubject.Margin = new Padding(2);
            tbSubject.Multiline = false;
            tbSubject.Name = "tbSubject";
            tbSubject.ReadOnly = true;
            tbSubject.ScrollBars = RichTextBoxScrollBars.None;
            tbSubject.Size = new Size(312, 35);
            tbSubject.TabIndex = 0;
            tbSubject.Text = "Subject";
            tbSubject.WordWrap = false;
            tbSubject.LinkClicked += new LinkClickedEventHandler(textBox3_LinkClicked);
            tbSubject.MouseEnter += new EventHandler(textBox3_MouseEnter);
            tbSubject.MouseLeave += new EventHandler(textBox3_MouseLeave);
            // 
            // panel1
            // 
            panel1.BackColor = Color.Transparent;
            panel1.Controls.Add(splitContainer1);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Margin = new Padding(0, 0, 2, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(346, 420);
            panel1.TabIndex = 0;
            // 
            // splitContainer1
            // 
            splitContainer1.BackColor = Color.WhiteSmoke;
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.FixedPanel = FixedPanel.Panel1;
            splitContainer1.Location = new Point(0, 0);
            splitContainer1.Margin = new Padding(2);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = Orientation.Horizontal;
            splitContainer1.Panel1.BackColor = Color.White;
            splitContainer1.Panel1.Controls.Add(tbSubject);
            splitContainer1.Panel1.Controls.Add(tbInfo);
            splitContainer1.Panel1.Controls.Add(panelIcon);
            splitContainer1.Panel1.RightToLeft = RightToLeft.No;
            splitContainer1.Panel1.Paint += new PaintEventHandler(splitContainer1_Panel1_Paint);
            splitContainer1.Panel1MinSize = 0;
            splitContainer1.Panel2.BackColor = Color.WhiteSmoke;
            splitContainer1.Panel2.Controls.Add(splitContainer2);
            splitContainer1.Panel2.RightToLeft = RightToLeft.No;
            splitContainer1.Panel2MinSize = 0;
            splitContainer1.Size = new Size(346, 420);
            splitContainer1.SplitterDistance = 120;
            splitContainer1.TabIndex = 10;
            splitContainer1.SplitterMoved += new SplitterEventHandler(splitContainer1_SplitterMoved);
            // 
            // panelIcon
            // 
            panelIcon.BackgroundImageLayout = ImageLayout.Center;
            panelIcon.Location = new Point(9, 16);
            panelIcon.Margin = new Padding(2);
            panelIcon.Name = "panelIcon";
            panelIcon.Size = new Size(16, 16);
            panelIcon.TabIndex = 2;
            // 
            // splitContainer2
            // 
            splitContainer2.BackColor = Color.WhiteSmoke;
            splitContainer2.Dock = DockStyle.Fill;
            splitContainer2.FixedPanel = FixedPanel.Panel1;
            splitContainer2.Location = new Point(0, 0);
            splitContainer2.Margin = new Padding(0);
            splitContainer2.Name = "splitContainer2";
            splitContainer2.Orientation = Orientation.Horizontal;
            splitContainer2.Panel1.BackColor = Color.White;
            splitContainer2.Panel1.Controls.Add(lvAttachments);
            splitContainer2.Panel1.Margin = new Padding(6, 2, 2, 2);
            splitContainer2.Panel1.Padding = new Padding(2);
            splitContainer2.Panel2.BackColor = Color.White;
            splitContainer2.Panel2.Controls.Add(pictureBox1);
            splitContainer2.Panel2.Controls.Add(webbrowser1);
            splitContainer2.Panel2.Controls.Add(pdfViewer1);
            splitContainer2.Panel2.Controls.Add(richEditControl1);
            splitContainer2.Panel2.Controls.Add(tbBody);
            splitContainer2.Panel2.Controls.Add(spreadsheetControl1);
            splitContainer2.Panel2.Margin = new Padding(2);
            splitContainer2.Panel2.Padding = new Padding(2, 0, 2, 0);
            splitContainer2.Size = new Size(346, 296);
            splitContainer2.SplitterDistance = 30;
            splitContainer2.TabIndex = 9;
            splitContainer2.SplitterMoved += new SplitterEventHandler(splitContainer2_SplitterMoved);
            // 
            // lvAttachments
            // 
            lvAttachments.BackColor = Color.White;
            lvAttachments.BorderStyle = BorderStyle.None;
            lvAttachments.Dock = DockStyle.Fill;
            lvAttachments.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lvAttachments.Items.AddRange(new ListViewItem[] { listViewItem1 });
            lvAttachments.Location = new Point(2, 2);
            lvAttachments.Margin = new Padding(0);
            lvAttachments.Name = "lvAttachments";
            lvAttachments.ShowGroups = false;
            lvAttachments.Size = new Size(342, 26);
            lvAttachments.TabIndex = 0;
            lvAttachments.UseCompatibleStateImageBehavior = false;
            lvAttachments.View = View.List;
            lvAttachments.ItemDrag += new ItemDragEventHandler(lvAttachments_ItemDrag);
            lvAttachments.DoubleClick += new EventHandler(lvAttachments_DoubleClick);
            // 
            // pictureBox1
            // 
            pictureBox1.Dock = DockStyle.Fill;
            pictureBox1.InitialImage = null;
            pictureBox1.Location = new Point(2, 0);
            pictureBox1.Margin = new Padding(2);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(342, 262);
            pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBox1.TabIndex = 5;
            pictureBox1.TabStop = false;
            // 
            // webbrowser1
            // 
            webbrowser1.AllowWebBrowserDrop = false;
            webbrowser1.Dock = DockStyle.Fill;
            webbrowser1.IsWebBrowserContextMenuEnabled = false;
            webbrowser1.Location = new Point(2, 0);
            webbrowser1.Margin = new Padding(2);
            webbrowser1.Name = "webbrowser1";
            webbrowser1.ScriptErrorsSuppressed = true;
            webbrowser1.Size = new Size(342, 262);
            webbrowser1.TabIndex = 6;
            webbrowser1.TabStop = false;
            webbrowser1.Navigating += new WebBrowserNavigatingEventHandler(webbrowser1_Navigating);
            // 
            // pdfViewer1
            // 
            pdfViewer1.Appearance.BackColor = Color.White;
            pdfViewer1.Appearance.BackColor2 = Color.White;
            pdfViewer1.Appearance.Font = new Font("Tahoma", 9F);
            pdfViewer1.Appearance.Options.UseBackColor = true;
            pdfViewer1.Appearance.Options.UseFont = true;
            pdfViewer1.BackgroundImageLayout = ImageLayout.None;
            pdfViewer1.Dock = DockStyle.Fill;
            pdfViewer1.Location = new Point(2, 0);
            pdfViewer1.LookAndFeel.SkinMaskColor = Color.White;
            pdfViewer1.LookAndFeel.SkinMaskColor2 = Color.White;
            pdfViewer1.LookAndFeel.SkinName = "Office 2013";
            pdfViewer1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            pdfViewer1.Margin = new Padding(2);
            pdfViewer1.Name = "pdfViewer1";
            pdfViewer1.Size = new Size(342, 262);
            pdfViewer1.TabIndex = 7;
            pdfViewer1.ZoomMode = DevExpress.XtraPdfViewer.PdfZoomMode.FitToWidth;
            // 
            // richEditControl1
            // 
            richEditControl1.Dock = DockStyle.Fill;
            richEditControl1.Location = new Point(2, 0);
            richEditControl1.LookAndFeel.SkinName = "Office 2013 White";
            richEditControl1.Margin = new Padding(2);
            richEditControl1.Name = "richEditControl1";
            richEditControl1.Size = new Size(342, 262);
            richEditControl1.TabIndex = 8;
            richEditControl1.RtfTextChanged += new EventHandler(richEditControl1_RtfTextChanged);
            richEditControl1.HtmlTextChanged += new EventHandler(richEditControl1_HtmlTextChanged);
            richEditControl1.MhtTextChanged += new EventHandler(richEditControl1_MhtTextChanged);
            richEditControl1.MouseEnter += new EventHandler(richEditControl1_MouseEnter);
            // 
            // tbBody
            // 
            tbBody.BackColor = Color.White;
            tbBody.BorderStyle = BorderStyle.None;
            tbBody.DetectUrls = false;
            tbBody.Dock = DockStyle.Fill;
            tbBody.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tbBody.ForeColor = Color.Black;
            tbBody.Location = new Point(2, 0);
            tbBody.Name = "tbBody";
            tbBody.ReadOnly = true;
            tbBody.Size = new Size(342, 262);
            tbBody.TabIndex = 10;
            tbBody.Text = string.Empty;
            tbBody.MouseEnter += new EventHandler(tbBody_MouseEnter);
            // 
            // spreadsheetControl1
            // 
            spreadsheetControl1.Dock = DockStyle.Fill;
            spreadsheetControl1.Location = new Point(2, 0);
            spreadsheetControl1.Margin = new Padding(2);
            spreadsheetControl1.Name = "spreadsheetControl1";
            spreadsheetControl1.Size = new Size(342, 262);
            spreadsheetControl1.TabIndex = 9;
            spreadsheetControl1.Text = "spreadsheetControl1";
            spreadsheetControl1.ContentChanged += new EventHandler(spreadsheetControl1_ContentChanged);
            spreadsheetControl1.MouseEnter += new EventHandler(spreadsheetControl1_MouseEnter);
            // 
            // PreviewPanelHTML
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.WhiteSmoke;
            Controls.Add(panel1);
            Margin = new Padding(0, 0, 2, 0);
            Name = "PreviewPanelHTML";
            Size = new Size(346, 420);
            SizeChanged += new EventHandler(PreviewPanelRTF_SizeChanged);
            Resize += new EventHandler(PreviewPanelRTF_Resize);
            panel1.ResumeLayout(false);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer2).EndInit();
            splitContainer2.ResumeLayout(false);
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }
    }
}
