/*
 * Edits the program settings on four tab pages (general, searching, address book, index), each
 * laid out as a two-column table. The constructor loads each control from the shared settings
 * object, and a control whose lock policy is True is disabled. The stores tree and the proxy
 * settings are edited on copies, so Cancel leaves the settings unchanged apart from actions that
 * take effect at once, such as clearing the address book. On OK, Apply writes every control back,
 * swaps in the copies and calls ApplyChanges.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Belmetra
{
    /// <summary>
    /// Options screen over ApplicationBase.Settings. The controls are filled from the settings and
    /// written back on OK; ApplicationBase.ShowOptionsDialog then saves them (MajorSettings.Save).
    /// The stores/folders tree works on a copy of Settings.Root that replaces it on OK. A control a
    /// policy locks is disabled; with P15 (DisableOptions) nothing can be changed.
    /// </summary>
    public class DialogOptions : Form
    {
        /// <summary>
        /// The shared settings object itself, not a copy; Apply writes straight into it.
        /// </summary>
        private readonly MajorSettings _settings = ApplicationBase.Settings;
        private readonly Policy _ply = ApplicationBase.Ply;
        /// <summary>
        /// Deep copy of Settings.Root that the tree buttons change. It replaces Root only in Apply,
        /// so Cancel drops all store and folder edits.
        /// </summary>
        private readonly StoreSyncInfo _root;
        /// <summary>
        /// Copy of the custom proxy settings, which the property grid edits directly; Apply assigns
        /// it back.
        /// </summary>
        private readonly ProxySettings _proxy;
        private readonly TabControl _tabs = new TabControl { Dock = DockStyle.Fill };
        private readonly CheckableTreeView _tree = new CheckableTreeView { Height = 200 };
        private readonly ComboBox _language, _logLevel, _scOpen, _scFolder, _scCorrespondence;
        private readonly CheckBox _systray, _balloon, _startOutlook, _updates, _proxyDefault, _proxyAsk, _preview, _history, _windows, _scInDialog, _attachments, _categories, _autoIndex, _skipEncrypted, _addressBook;
        private readonly TextBox _indexPath, _owner;
        private readonly NumericUpDown _maxResults, _previewChars, _speed;

        /// <param name="fullOptions">false when the set-up wizard asks: only the index page (stores and folders).</param>
        /// <param name="indexPageFirst">opens on the index page.</param>
        public DialogOptions(bool fullOptions = true, bool indexPageFirst = false)
        {
            MajorSettings s = _settings;
            _root = s.Root.CopyDeep();
            _proxy = s.ProxyCustom.Copy();
            Text = Txt("OptionsMainTitle");
            ClientSize = new Size(600, 560);
            StartPosition = FormStartPosition.CenterScreen;

            TableLayoutPanel t = Page("OptionsTabPageGeneral");
            // The combo box holds the boxed enum values themselves, so Apply can cast SelectedItem
            // straight back to the enum.
            _language = Row(t, "OptionslableLanguage", Choice(Enum.GetValues(typeof(LanguageCode)), s.Language));
            // The last argument is the policy that locks the box. BoolValue.Unknown, which is
            // passed for the other boxes, never locks.
            _systray = Check(t, "OptionsCheckBoxSystray", s.ShowNotifyIcon, _ply.DisableNotificationIcon);
            _balloon = Check(t, "OptionsCheckBoxBallon", s.ShowNotifyIconBallon, _ply.DisableSystrayPopups);
            // Ticked: Outlook is always started when it cannot be reached; unticked: never; the middle state: ask.
            _startOutlook = Add(t, new CheckBox { Text = Txt("OptionscheckBoxServiceStartOutlook"), AutoSize = true, ThreeState = true,
                CheckState = s.MyOutlookOpenMode == OutlookOpenMode.OutlookOpenModeAlways ? CheckState.Checked : s.MyOutlookOpenMode == OutlookOpenMode.OutlookOpenModeAsk ? CheckState.Indeterminate : CheckState.Unchecked });
            _updates = Check(t, "OptionsCheckBoxCheckForUpdates", s.CheckUpdates, _ply.DisableUpdates);
            _proxyDefault = Check(t, "OptionsCheckBoxProxy", s.UseProxy, BoolValue.Unknown);
            _proxyAsk = Check(t, "OptionscheckBoxAskForCustomProxySettings", s.UseProxyCustom, BoolValue.Unknown);
            Row(t, "OptionsGroupBoxProxy", new PropertyGrid { SelectedObject = _proxy, Height = 130, ToolbarVisible = false, HelpVisible = false });
            _logLevel = Row(t, "OptionsLogFileLevel", Choice(Enum.GetValues(typeof(LogLevel)), s.LogLevel));

            t = Page("OptionsTabPageSearching");
            _preview = Check(t, "OptionscheckBoxShowPreview", s.ShowPreview, BoolValue.Unknown);
            // Number clamps the stored value into the range before showing it, because
            // NumericUpDown rejects a Value outside Minimum..Maximum.
            _previewChars = Row(t, "OptionsLabelPreviewCharacters", Number(0, 1000000, s.MaximumCharactersPreview));
            _maxResults = Row(t, "OptionsMaximumResult", Number(1, 1000000, s.MaxSearchResults));
            _history = Check(t, "OptionsCheckBoxSearchHistory", s.UseSearchHistory, BoolValue.Unknown);
            _windows = Check(t, "OptionsCheckBoxSearchWindows", s.UseMultipleSearchWindows, BoolValue.Unknown);
            _scInDialog = Check(t, "OptionscheckBoxEnableShortcutWithinDialog", s.EnableShortcutInDialog, BoolValue.Unknown);
            _scOpen = Row(t, "OptionsCheckboxShortcut", ShortcutBox(s.ShortCutTextOpenDialog));
            _scFolder = Row(t, "OptionsCheckBoxShortcutShowFolder", ShortcutBox(s.ShortCutTextSelectedFolder));
            _scCorrespondence = Row(t, "OptionscheckBoxShortcutCorrespondence", ShortcutBox(s.ShortCutTextCorrespondence));
            _owner = Row(t, "OptionsOwnAddress", new TextBox { Text = s.OwnerAddresses, Multiline = true, Height = 60 });

            // The address book is offered only when its policy (ADDRBOOK) is true, as the indexer fills it only then.
            t = Page("OptionsTabAddressbook");
            _addressBook = Check(t, "OptionscheckBoxUseAdressbook", s.UseAddressBook, BoolValue.Unknown);
            Add(t, Buttons(MakeButton("OptionsAddressBookExport", ExportAddressBook, true), MakeButton("OptionsAddressbookClear", ClearAddressBook, true)));
            // Only an explicit True enables the page; False and Unknown both disable the check box
            // and both buttons.
            t.Enabled = Is(_ply.AllowAddressBook);

            t = Page("OptionsTabPageIndex");
            // A locked path makes the text box read-only and disables the change button, so the
            // path cannot be edited either way.
            bool pathLocked = Is(_ply.DisableIndexPathChange);
            _indexPath = Row(t, "OptionsIndexPath", new TextBox { Text = s.IndexPath, ReadOnly = pathLocked });
            Add(t, Buttons(MakeButton("OptionsButtonChangePath", ChangeIndexPath, !pathLocked)));
            Add(t, new Label { Text = Txt("OptionsStoresAndFolders"), AutoSize = true });
            // Add returns the tree so its anchor can be set, and it spans both columns.
            Add(t, _tree).Anchor = AnchorStyles.Left | AnchorStyles.Right;
            Add(t, Buttons(MakeButton("OptionsButtonAddOutlook", AddOutlookStores, !Is(_ply.DisableAddMAPIStores)),
                MakeButton("OptionsButtonAddLocal", AddLocalFolder, !Is(_ply.DisableAddLocalStores)),
                MakeButton("OptionsButtonRemove", RemoveStore, !Is(_ply.DisableRemoveStores))));
            _attachments = Check(t, "OptionsCheckBoxAttachments", s.IndexAttachments, _ply.DisableIndexAttachments);
            _categories = Check(t, "OptionsCheckBoxCategories", s.IndexCategories, BoolValue.Unknown);
            _autoIndex = Check(t, "OptionsCheckBoxUpdate", s.AutoRegularIndexActive, BoolValue.Unknown);
            _skipEncrypted = Check(t, "OptionsCheckBoxSkip", s.SkipEncryptedItems, BoolValue.Unknown);
            // Speed level runs from 0 to 20. A stored value outside that range is clamped; for
            // example, 25 is shown as 20 and saved as 20.
            _speed = Row(t, "OptionsGroupBoxSystem", Number(0, 20, s.SpeedLevel));
            _speed.Enabled = !Is(_ply.DISABLE_IndexingSpeed);
            // CheckableTreeView clears its check images once its handle is made: fill it after that.
            _tree.HandleCreated += delegate { _tree.BeginInvoke(new MethodInvoker(ShowTree)); };

            // The pages were added in the order general, searching, address book, index, so
            // removing index 0 three times leaves only the index page. The removed pages' controls
            // still exist, and Apply still writes their values back.
            if (!fullOptions)
            {
                _tabs.TabPages.RemoveAt(0);
                _tabs.TabPages.RemoveAt(0);
                _tabs.TabPages.RemoveAt(0);
            }
            // The index page is always the last tab, with or without the others.
            if (indexPageFirst)
                _tabs.SelectedIndex = _tabs.TabCount - 1;

            // Under DisableOptions the OK button is disabled, so Apply cannot run and the dialog
            // can only be cancelled.
            Button ok = MakeButton("OK", Apply, !Is(_ply.DisableOptions));
            ok.DialogResult = DialogResult.OK;
            Button cancel = MakeButton("OptionsButtonCancel", null, true);
            cancel.DialogResult = DialogResult.Cancel;
            FlowLayoutPanel bottom = Buttons(ok, cancel);
            bottom.Dock = DockStyle.Bottom;
            Controls.Add(_tabs);
            Controls.Add(bottom);
            AcceptButton = ok;
            CancelButton = cancel;
            if (Is(_ply.DisableOptions))
            {
                _tabs.Enabled = false;
                Text += " - " + Txt("DiabledByPolicy");
            }
        }

        /// <summary>
        /// Runs as the OK button's click handler, before the button's dialog result closes the
        /// form. Each value goes back to the setting it was loaded from in the constructor.
        /// </summary>
        private void Apply(object sender, EventArgs e)
        {
            MajorSettings s = _settings;
            s.Language = (LanguageCode)_language.SelectedItem;
            s.ShowNotifyIcon = _systray.Checked;
            s.ShowNotifyIconBallon = _balloon.Checked;
            // Reverses the three-state mapping in the constructor: Checked gives always,
            // Indeterminate gives ask, and Unchecked gives never.
            s.MyOutlookOpenMode = _startOutlook.CheckState == CheckState.Checked ? OutlookOpenMode.OutlookOpenModeAlways : _startOutlook.CheckState == CheckState.Indeterminate ? OutlookOpenMode.OutlookOpenModeAsk : OutlookOpenMode.OutlookOpenModeNever;
            s.CheckUpdates = _updates.Checked;
            s.UseProxy = _proxyDefault.Checked;
            s.UseProxyCustom = _proxyAsk.Checked;
            s.ProxyCustom = _proxy;
            s.LogLevel = (LogLevel)_logLevel.SelectedItem;
            s.ShowPreview = _preview.Checked;
            s.MaximumCharactersPreview = (int)_previewChars.Value;
            s.MaxSearchResults = (int)_maxResults.Value;
            s.UseSearchHistory = _history.Checked;
            s.UseMultipleSearchWindows = _windows.Checked;
            s.EnableShortcutInDialog = _scInDialog.Checked;
            s.ShortCutTextOpenDialog = _scOpen.Text;
            s.ShortCutTextSelectedFolder = _scFolder.Text;
            s.ShortCutTextCorrespondence = _scCorrespondence.Text;
            s.OwnerAddresses = _owner.Text;
            s.IndexPath = _indexPath.Text;
            s.IndexAttachments = _attachments.Checked;
            s.IndexCategories = _categories.Checked;
            s.AutoRegularIndexActive = _autoIndex.Checked;
            s.SkipEncryptedItems = _skipEncrypted.Checked;
            s.UseAddressBook = _addressBook.Checked;
            s.SpeedLevel = (int)_speed.Value;
            // Hands the edited tree copy to the settings before ApplyChanges runs.
            s.Root = _root;
            s.ApplyChanges();
        }

        /// <summary>
        /// Only fills the text box. The new path reaches the settings through Apply, and Cancel
        /// discards it.
        /// </summary>
        private void ChangeIndexPath(object sender, EventArgs e)
        {
            using (FolderBrowserDialog d = new FolderBrowserDialog { SelectedPath = _indexPath.Text })
            {
                if (d.ShowDialog(this) == DialogResult.OK)
                    _indexPath.Text = d.SelectedPath;
            }
        }

        /// <summary>
        /// Exports the address book to the chosen file at once; cancelling the file dialog does
        /// nothing.
        /// </summary>
        private void ExportAddressBook(object sender, EventArgs e)
        {
            using (SaveFileDialog d = new SaveFileDialog())
            {
                if (d.ShowDialog(this) == DialogResult.OK)
                    ApplicationBase.MyAddressBook.ExportToFile(d.FileName);
            }
        }

        /// <summary>
        /// Empties the address book and saves it to its file at once, so Cancel on this dialog does
        /// not undo it.
        /// </summary>
        private void ClearAddressBook(object sender, EventArgs e)
        {
            ApplicationBase.MyAddressBook.Entries = new AddressBookItem[0];
            ApplicationBase.MyAddressBook.SaveToFile(ApplicationBase.GetAddressBookPath());
        }

        /// <summary>
        /// Adds from the browse dialog only the stores that are marked for plain-content indexing
        /// and whose entry ID is not already in the tree copy. Cancelling that dialog changes
        /// nothing and skips the tree redraw.
        /// </summary>
        private void AddOutlookStores(object sender, EventArgs e)
        {
            using (Options.DialogOptionsBrowseOutlook d = new Options.DialogOptionsBrowseOutlook(_root))
            {
                if (d.ShowDialog(this) != DialogResult.OK)
                    return;
                foreach (StoreSyncInfo store in d.shownStores)
                {
                    if (store.MarkedAsIndexPlainContent && !_root.IsExistingByEntryID(store.FolderEntryID))
                        _root.AddSubFolder(store);
                }
            }
            ShowTree();
        }

        private void AddLocalFolder(object sender, EventArgs e)
        {
            using (FolderBrowserDialog d = new FolderBrowserDialog())
            {
                if (d.ShowDialog(this) != DialogResult.OK)
                    return;
                string path = d.SelectedPath;
                // The store is created before the policy checks. It is added only if store and
                // folder indexing are both allowed for the path, the path is not blacklisted, and
                // no node has the same folder path.
                StoreSyncInfo store = StoreExplorerService.CreateLocalStore(path);
                if (!_ply.IsStoreIndexingAllowed(path) || !_ply.IsFolderIndexingAllowed(path) || _ply.IsLocalPathOnBlackList(path))
                    MessageBox.Show(Txt("DiabledByPolicy"), Text);
                else if (_root.IsExistingByFolderpath(store.Path))
                    MessageBox.Show(Txt("OptionsCloseFolder"), Text);
                else
                {
                    // A folder added by hand is marked for indexing right away.
                    store.MarkedAsIndexPlainContent = true;
                    _root.AddSubFolder(store);
                    ShowTree();
                }
            }
        }

        /// <summary>
        /// Only a store (a child of the root) can be removed; its items stay in the index.
        /// </summary>
        private void RemoveStore(object sender, EventArgs e)
        {
            TreeNode node = _tree.SelectedNode;
            // The root has no parent, and folders below a store have a grandparent, so only a
            // direct child of the root passes. Removal then waits for a Yes.
            if (node == null || node.Parent == null || node.Parent.Parent != null)
                MessageBox.Show(Txt("OptionsSelectFolderFirst"), Text);
            else if (MessageBox.Show(Txt("OptionsRemoveFolder"), Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Tag holds the StoreSyncInfo set by AddNode, so the store is removed from the
                // copy and the tree is rebuilt from it.
                _root.RemoveArchive((StoreSyncInfo)node.Tag);
                ShowTree();
            }
        }

        /// <summary>
        /// Rebuilds the whole tree from _root on every change. The root node carries _root in its
        /// Tag, and only the first level is expanded.
        /// </summary>
        private void ShowTree()
        {
            _tree.Nodes.Clear();
            AddNode(_tree.Nodes.Add(Resources.TEXT_LISTVIEW_ROOT_ITEM_TEXT), _root);
            _tree.Nodes[0].Expand();
        }

        /// <summary>
        /// Recursively adds one node per subfolder, with its StoreSyncInfo in Tag. The state image
        /// is set after the node's children are added.
        /// </summary>
        private void AddNode(TreeNode node, StoreSyncInfo info)
        {
            node.Tag = info;
            foreach (StoreSyncInfo sub in info.SubFolders)
                AddNode(node.Nodes.Add(sub.GetTreeNodeDescription()), sub);
            _tree.UpdateStateImage(node);
        }

        private TableLayoutPanel Page(string key)
        {
            // Two columns: 40% for labels and 60% for controls. Row fills one label and one
            // control per row, and Add makes a control span both columns.
            TableLayoutPanel t = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            t.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40));
            t.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60));
            TabPage page = new TabPage(Txt(key));
            page.Controls.Add(t);
            _tabs.TabPages.Add(page);
            return t;
        }

        private static T Add<T>(TableLayoutPanel t, T c) where T : Control
        {
            t.Controls.Add(c);
            t.SetColumnSpan(c, 2);
            return c;
        }

        private static T Row<T>(TableLayoutPanel t, string key, T c) where T : Control
        {
            t.Controls.Add(new Label { Text = Txt(key), AutoSize = true, Anchor = AnchorStyles.Left });
            c.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            t.Controls.Add(c);
            return c;
        }

        private static CheckBox Check(TableLayoutPanel t, string key, bool value, BoolValue lockedBy)
        {
            return Add(t, new CheckBox { Text = Txt(key), Checked = value, AutoSize = true, Enabled = !Is(lockedBy) });
        }

        private static ComboBox Choice(Array values, object value)
        {
            ComboBox c = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            foreach (object v in values)
                c.Items.Add(v);
            c.SelectedItem = value;
            return c;
        }

        /// <summary>
        /// Shortcut texts as the add-in reads them; "(None)" switches one off.
        /// </summary>
        private ComboBox ShortcutBox(string value)
        {
            // An editable combo box, so any shortcut text can be typed besides the listed ones.
            // Apply reads Text, not the selection.
            ComboBox c = new ComboBox { Enabled = !Is(_ply.DisableGlobalShortcut) };
            c.Items.AddRange(new object[] { "(None)", "Ctrl+F", "Ctrl+K", "Ctrl+X" });
            c.Text = value;
            return c;
        }

        private static NumericUpDown Number(int min, int max, int value)
        {
            // Clamps first: with min 1, max 1000000 and a stored 0, the box shows 1.
            return new NumericUpDown { Minimum = min, Maximum = max, Value = Math.Min(max, Math.Max(min, value)) };
        }

        private static Button MakeButton(string key, EventHandler click, bool enabled)
        {
            Button b = new Button { Text = Txt(key), AutoSize = true, Enabled = enabled };
            if (click != null)
                b.Click += click;
            return b;
        }

        private static FlowLayoutPanel Buttons(params Button[] buttons)
        {
            FlowLayoutPanel p = new FlowLayoutPanel { AutoSize = true };
            p.Controls.AddRange(buttons);
            return p;
        }

        private static bool Is(BoolValue v)
        {
            // Only BoolValue.True counts; False and Unknown both give false, so an unset lock
            // policy leaves the control enabled.
            return v == BoolValue.True;
        }

        private static string Txt(string key)
        {
            return LanguageService.GetResourceString(key);
        }
    }
}
