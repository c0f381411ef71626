/*
 * Lists the subfolders of a root store on a wizard page and lets the user tick which ones are
 * included. Load and the sync link both run ToggleSync. For a free build without a licence, it
 * fills the list at once from FolderCatalog. Otherwise it may connect to Outlook and then starts a
 * SyncWorker on a new thread. NotifyFromWorker marshals OnSyncFinished onto the page's thread,
 * which lists the folders, stores the root in Settings and enables the host's Next button. The
 * sync link's Tag records whether a read can start or is running. Starting and aborting the thread
 * both lock on the page.
 */
using System;
using System.Windows.Forms;
using Belmetra;

public sealed class FolderSyncForm : BaseForm, ISyncView
{
    /// <summary>
    /// Written only while holding the lock on this page, in ToggleSync and CancelSync, together
    /// with syncThread.
    /// </summary>
    private SyncWorker worker;
    private System.Threading.Thread syncThread;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.LinkLabel syncLink;
    private System.Windows.Forms.ListView folderList;
    private System.Windows.Forms.ColumnHeader nameColumn;
    private System.Windows.Forms.Label introLabel;
    /// <summary>
    /// Stays false until a read finishes or is cancelled, or the options dialog is accepted;
    /// OnPageActivating copies it to the host's Next button.
    /// </summary>
    private bool canContinue;
    private System.Windows.Forms.Panel contentPanel;
    private System.Windows.Forms.Label statusLabel;
    private System.Windows.Forms.CheckBox optionCheckBox;
    private System.Windows.Forms.ImageList folderImages;
    private System.Windows.Forms.LinkLabel freeLimitLink;
    private System.Windows.Forms.LinkLabel optionsLink;
    private HostForm host;
    /// <summary>
    /// Null until the first read or options change; its subfolders are the list items, and
    /// OnSyncFinished copies it into Settings.Root.
    /// </summary>
    private Belmetra.StoreSyncInfo rootSyncInfo;
    /// <summary>
    /// Set by the connection loop in ToggleSync; if Outlook is not installed it keeps its earlier
    /// value, which starts as false.
    /// </summary>
    private bool useOutlook;
    public FolderSyncForm(HostForm hostForm)
    {
        Belmetra.Logger.LogToFile(ResourceStrings.Get(-2120188045));
        host = hostForm;
        Font = host.Font;
        InitializeComponent();
        ApplyLanguage();
        canContinue = false;
        // Puts the ready marker in the link Tag, so the ToggleSync run from Load starts a read
        // instead of cancelling one.
        SetSyncLinkState(true);
    }
    public SyncWorker Worker()
    {
        return worker;
    }
    public void Worker(SyncWorker value)
    {
        worker = value;
    }
    public System.Threading.Thread SyncThread()
    {
        return syncThread;
    }
    public void SyncThread(System.Threading.Thread value)
    {
        syncThread = value;
    }
    public HostForm Host()
    {
        return host;
    }
    public void Host(HostForm value)
    {
        host = value;
    }
    /// <summary>
    /// The free-limit link shows only for a free build without a licence. The localized texts
    /// replace the designer defaults, so this must run after InitializeComponent.
    /// </summary>
    private void ApplyLanguage()
    {
        freeLimitLink.Visible = Belmetra.ApplicationBase.IsFreeByDesign;
        if (Belmetra.ApplicationBase.LSPR.IsLicensed())
        {
            freeLimitLink.Visible = false;
        }
        freeLimitLink.Text = string.Format(Belmetra.LanguageService.GetResourceString(ResourceStrings.Get(-2120030129)));
        introLabel.Text = Belmetra.LanguageService.GetResourceString(ResourceStrings.Get(-2119993627));
        optionsLink.Text = Belmetra.LanguageService.GetResourceString(ResourceStrings.Get(-2119994018));
        syncLink.Text = Belmetra.LanguageService.GetResourceString(ResourceStrings.Get(-2119993947));
        optionCheckBox.Text = Belmetra.LanguageService.GetResourceString(ResourceStrings.Get(-2119975515));
        HtmlPanel.SetCaption(Belmetra.LanguageService.GetResourceString(ResourceStrings.Get(-2119978894)));
        HtmlPanel.SetText(Belmetra.LanguageService.GetResourceString(ResourceStrings.Get(-2119978598)));
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FolderSyncForm));
        syncLink = new System.Windows.Forms.LinkLabel();
        folderList = new System.Windows.Forms.ListView();
        nameColumn = new System.Windows.Forms.ColumnHeader();
        folderImages = new System.Windows.Forms.ImageList(components);
        introLabel = new System.Windows.Forms.Label();
        contentPanel = new System.Windows.Forms.Panel();
        optionsLink = new System.Windows.Forms.LinkLabel();
        freeLimitLink = new System.Windows.Forms.LinkLabel();
        optionCheckBox = new System.Windows.Forms.CheckBox();
        statusLabel = new System.Windows.Forms.Label();
        contentPanel.SuspendLayout();
        SuspendLayout();
        HtmlPanel.Font = new System.Drawing.Font(ResourceStrings.Get(-2120075024),9F);
        HtmlPanel.Location = new System.Drawing.Point(16,15);
        HtmlPanel.Size = new System.Drawing.Size(594,99);
        HtmlPanel.SetText(ResourceStrings.Get(-2120188063));
        syncLink.Font = new System.Drawing.Font(ResourceStrings.Get(-2120075024),9F);
        syncLink.Location = new System.Drawing.Point(3,45);
        syncLink.Name = ResourceStrings.Get(-2120220634);
        syncLink.Size = new System.Drawing.Size(223,19);
        syncLink.TabIndex = 17;
        syncLink.TabStop = true;
        syncLink.Text = ResourceStrings.Get(-2119961644);
        syncLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        syncLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(SyncLink_LinkClicked);
        folderList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        folderList.CheckBoxes = true;
        folderList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { nameColumn});
        folderList.Font = new System.Drawing.Font(ResourceStrings.Get(-2120075024),9F);
        folderList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
        folderList.Location = new System.Drawing.Point(0,70);
        folderList.Name = ResourceStrings.Get(-2120073799);
        folderList.Size = new System.Drawing.Size(586,107);
        folderList.SmallImageList = folderImages;
        folderList.TabIndex = 19;
        folderList.UseCompatibleStateImageBehavior = false;
        folderList.View = System.Windows.Forms.View.Details;
        folderList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(FolderList_ItemChecked);
        nameColumn.Text = ResourceStrings.Get(-2120010074);
        nameColumn.Width = 369;
        folderImages.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject(ResourceStrings.Get(-2120188070));
        folderImages.TransparentColor = System.Drawing.Color.Transparent;
        folderImages.Images.SetKeyName(0, ResourceStrings.Get(-2120188097));
        folderImages.Images.SetKeyName(1, ResourceStrings.Get(-2120188136));
        introLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        introLabel.Font = new System.Drawing.Font(ResourceStrings.Get(-2120075024),12F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,0);
        introLabel.Location = new System.Drawing.Point(20,85);
        introLabel.Name = ResourceStrings.Get(-2120191745);
        introLabel.Size = new System.Drawing.Size(590,69);
        introLabel.TabIndex = 21;
        introLabel.Text = ResourceStrings.Get(-2120220169);
        contentPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        contentPanel.Controls.Add(folderList);
        contentPanel.Controls.Add(optionsLink);
        contentPanel.Controls.Add(freeLimitLink);
        contentPanel.Controls.Add(syncLink);
        contentPanel.Controls.Add(optionCheckBox);
        contentPanel.Controls.Add(statusLabel);
        contentPanel.Location = new System.Drawing.Point(24,157);
        contentPanel.Name = ResourceStrings.Get(-2120191761);
        contentPanel.Size = new System.Drawing.Size(586,334);
        contentPanel.TabIndex = 24;
        optionsLink.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        optionsLink.Font = new System.Drawing.Font(ResourceStrings.Get(-2120075024),9F);
        optionsLink.Location = new System.Drawing.Point(316,41);
        optionsLink.Name = ResourceStrings.Get(-2120191801);
        optionsLink.Size = new System.Drawing.Size(267,26);
        optionsLink.TabIndex = 21;
        optionsLink.TabStop = true;
        optionsLink.Text = ResourceStrings.Get(-2120191810);
        optionsLink.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        optionsLink.Click += new System.EventHandler(OptionsLink_Click);
        freeLimitLink.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        freeLimitLink.AutoSize = true;
        freeLimitLink.Font = new System.Drawing.Font(ResourceStrings.Get(-2120075024),9F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,0);
        freeLimitLink.Location = new System.Drawing.Point(343,234);
        freeLimitLink.Name = ResourceStrings.Get(-2120191855);
        freeLimitLink.Size = new System.Drawing.Size(240,15);
        freeLimitLink.TabIndex = 23;
        freeLimitLink.TabStop = true;
        freeLimitLink.Text = ResourceStrings.Get(-2120191859);
        freeLimitLink.TextAlign = System.Drawing.ContentAlignment.TopRight;
        freeLimitLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(FreeLimitLink_LinkClicked);
        optionCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        optionCheckBox.AutoSize = true;
        optionCheckBox.Checked = true;
        optionCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        optionCheckBox.Font = new System.Drawing.Font(ResourceStrings.Get(-2120075024),9F);
        optionCheckBox.Location = new System.Drawing.Point(6,234);
        optionCheckBox.Name = ResourceStrings.Get(-2120217092);
        optionCheckBox.Size = new System.Drawing.Size(264,19);
        optionCheckBox.TabIndex = 12;
        optionCheckBox.Text = ResourceStrings.Get(-2119996961);
        optionCheckBox.UseVisualStyleBackColor = true;
        optionCheckBox.CheckedChanged += new System.EventHandler(OptionCheckBox_CheckedChanged);
        statusLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        statusLabel.AutoEllipsis = true;
        statusLabel.Font = new System.Drawing.Font(ResourceStrings.Get(-2120075024),9F);
        statusLabel.ForeColor = System.Drawing.Color.Blue;
        statusLabel.Location = new System.Drawing.Point(3,187);
        statusLabel.Name = ResourceStrings.Get(-2120220667);
        statusLabel.Size = new System.Drawing.Size(258,26);
        statusLabel.TabIndex = 20;
        statusLabel.Text = ResourceStrings.Get(-2120007420);
        statusLabel.Click += new System.EventHandler(StatusLabel_Click);
        BackColor = System.Drawing.Color.White;
        Controls.Add(contentPanel);
        Controls.Add(introLabel);
        Font = new System.Drawing.Font(ResourceStrings.Get(-2120075024),12F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,0);
        Name = ResourceStrings.Get(-2120191932);
        Size = new System.Drawing.Size(670,600);
        RegisterEvent(new System.ComponentModel.CancelEventHandler(OnPageActivating));
        RegisterEvent(new StoreEventHandler(OnPageClosing));
        Load += new System.EventHandler(FolderSyncForm_Load);
        Controls.SetChildIndex(HtmlPanel,0);
        Controls.SetChildIndex(introLabel,0);
        Controls.SetChildIndex(contentPanel,0);
        contentPanel.ResumeLayout(false);
        contentPanel.PerformLayout();
        ResumeLayout(false);
    }
    /// <summary>
    /// Registered through RegisterEvent; each time the page is entered, Next is enabled only if
    /// canContinue has been set.
    /// </summary>
    private void OnPageActivating(object sender, System.ComponentModel.CancelEventArgs e)
    {
        SetResult(FormResult.Continue);
        SetContinueEnabled(canContinue);
    }
    private void SetContinueEnabled(bool enabled)
    {
        host.NextButton.Enabled = enabled;
    }
    public Belmetra.StoreSyncInfo RootSyncInfo()
    {
        return rootSyncInfo;
    }
    public void RootSyncInfo(Belmetra.StoreSyncInfo value)
    {
        rootSyncInfo = value;
    }
    /// <summary>
    /// Clears first, so a null root leaves an empty list; otherwise there is one item per
    /// subfolder, in index order.
    /// </summary>
    private void FillFolderList(Belmetra.StoreSyncInfo root)
    {
        folderList.Items.Clear();
        if (root == null)
        {
            return;
        }
        for (int index = 0; index < root.SubFolderCount(); index++)
        {
            Belmetra.StoreSyncInfo folder = root.GetSubFolder(index);
            AddFolderItem(folder);
        }
    }
    /// <summary>
    /// A null root gives a fixed localized text. Otherwise the result is a header with the
    /// subfolder count, then one entry per marked subfolder with its name, type and MAPI kind; for
    /// example, 3 subfolders with 2 marked give the count 3 and two entries.
    /// </summary>
    private string BuildSummary(Belmetra.StoreSyncInfo root)
    {
        string summary = string.Empty;
        if (root == null)
        {
            return Belmetra.LanguageService.GetResourceString(ResourceStrings.Get(-2119975355));
        }
        summary = summary + Belmetra.LanguageService.GetResourceString(ResourceStrings.Get(-2119978781)) + root.SubFolderCount().ToString() + ResourceStrings.Get(-2120079358);
        int index;
        Belmetra.StoreSyncInfo folder;
        for (index = 0; index < root.SubFolderCount(); index++)
        {
            folder = root.GetSubFolder(index);
            if (folder.MarkedAsIndexPlainContent)
            {
                string current = summary;
                summary = current + Belmetra.LanguageService.GetResourceString(ResourceStrings.Get(-2119975668)) + folder.StoreName + ResourceStrings.Get(-2120191950) + folder.StoreType.ToString() + ResourceStrings.Get(-2120191963) + folder.StoreMAPIKind.ToString() + ResourceStrings.Get(-2120079358);
            }
        }
        return summary;
    }
    /// <summary>
    /// Only an OK result changes the page: it adopts Settings.Root as its root, relists it and
    /// allows Next, whether or not that root is null.
    /// </summary>
    private void OptionsLink_Click(object sender, System.EventArgs e)
    {
        if (Belmetra.ApplicationBase.ShowOptionsDialog(false,false,false) == System.Windows.Forms.DialogResult.OK)
        {
            BuildSummary(Belmetra.ApplicationBase.Settings.Root);
            RootSyncInfo(Belmetra.ApplicationBase.Settings.Root);
            FillFolderList(RootSyncInfo());
            canContinue = true;
            SetContinueEnabled(true);
        }
    }
    /// <summary>
    /// Aborts a running read under the same lock ToggleSync uses to start one, then resets the page
    /// to the ready state with Next enabled.
    /// </summary>
    private void CancelSync()
    {
        Belmetra.Logger.LogToFile(ResourceStrings.Get(-2120220343));
        bool lockTaken;
        FolderSyncForm lockObject = default(FolderSyncForm);
        try
        {
            if (SyncThread() != null && SyncThread().IsAlive)
            {
                lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(lockObject = this, ref lockTaken);
                    SyncThread().Abort();
                    SyncThread(null);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(lockObject);
                    }
                }
            }
        }
        catch (System.Exception)
        {
        }
        // Cleared even when no thread was alive.
        Worker(null);
        try
        {
            // With a null root, SubFolderCount throws and the catch uses a fixed prefix in place
            // of the count.
            SetStatus(RootSyncInfo().SubFolderCount() + Belmetra.LanguageService.GetResourceString(ResourceStrings.Get(-2119975062)));
        }
        catch (System.Exception)
        {
            SetStatus(ResourceStrings.Get(-2120059210) + Belmetra.LanguageService.GetResourceString(ResourceStrings.Get(-2119975062)));
        }
        canContinue = true;
        SetContinueEnabled(canContinue);
        SetSyncLinkState(true);
    }
    /// <summary>
    /// Invoke blocks the calling thread until OnSyncFinished has run on the page's thread. A
    /// failure, such as when the page has no window handle, is only logged.
    /// </summary>
    public void NotifyFromWorker()
    {
        try
        {
            this.Invoke(new UiCallback(OnSyncFinished));
        }
        catch (System.Exception ex)
        {
            Belmetra.Logger.LogToFile(ResourceStrings.Get(-2120191953), ex);
        }
    }
    /// <summary>
    /// Runs on the page's thread, reached through NotifyFromWorker or directly from the free path
    /// of ToggleSync. When the root is non-null, CountSelectedFolders sets the status again,
    /// replacing the summary.
    /// </summary>
    internal void OnSyncFinished()
    {
        string summary = BuildSummary(RootSyncInfo());
        SetStatus(summary);
        CountSelectedFolders();
        FillFolderList(rootSyncInfo);
        Belmetra.Support.DoEvents();
        // Settings.Root is replaced only when both objects exist, so a null result keeps the
        // stored root.
        if (rootSyncInfo != null && Belmetra.ApplicationBase.Settings != null)
        {
            Belmetra.ApplicationBase.Settings.Root = rootSyncInfo;
        }
        canContinue = true;
        SetContinueEnabled(canContinue);
        SetSyncLinkState(true);
        Belmetra.Logger.LogToFile(ResourceStrings.Get(-2120191499));
    }
    /// <summary>
    /// Local folders are captioned by Path with image 0, EntryId stores by StoreName with image 1;
    /// other types use StoreName and the item's default image index.
    /// </summary>
    private void AddFolderItem(Belmetra.StoreSyncInfo folder)
    {
        string caption = folder.StoreName;
        if (folder.StoreType == Belmetra.StoreType.LocalFolder)
        {
            caption = folder.Path;
        }
        System.Windows.Forms.ListViewItem item = folderList.Items.Add(caption);
        if (folder.StoreType == Belmetra.StoreType.LocalFolder)
        {
            item.ImageIndex = 0;
        }
        if (folder.StoreType == Belmetra.StoreType.EntryId)
        {
            item.ImageIndex = 1;
        }
        // Tag is set before Checked so that FolderList_ItemChecked, which finds the folder through
        // Tag, can map the item back if checking raises the event.
        item.Tag = folder;
        if (folder.MarkedAsIndexPlainContent)
        {
            item.Checked = true;
        }
    }
    private void OptionCheckBox_CheckedChanged(object sender, System.EventArgs e)
    {
        // Only user changes reach the host, because InitializeComponent sets Checked before it
        // attaches this handler.
        Host().SetAutoStart(optionCheckBox.Checked);
    }
    /// <summary>
    /// Any exception from setting the label is discarded, so status updates never interrupt the
    /// caller. Called from the worker thread as well: the label is then set on the page's thread.
    /// </summary>
    public void SetStatus(string text)
    {
        try
        {
            // BeginInvoke queues the call and returns at once, so a worker thread does not wait;
            // the queued call comes back here with InvokeRequired false.
            if (InvokeRequired)
                BeginInvoke(new System.Action<string>(SetStatus), text);
            else
                statusLabel.Text = text;
        }
        catch (System.Exception ex)
        {
            Belmetra.Logger.NoLog(ex);
        }
    }
    private void FolderSyncForm_Load(object sender, System.EventArgs e)
    {
        // A read starts as soon as the page loads, without a click.
        ToggleSync();
    }
    private void SyncLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
        ToggleSync();
    }
    /// <summary>
    /// Either starts a read or cancels the running one, depending on the link Tag. The free,
    /// unlicensed path builds the root from FolderCatalog and finishes at once without a thread.
    /// </summary>
    private void ToggleSync()
    {
        bool licensed = Belmetra.ApplicationBase.LSPR.IsLicensed();
        System.Collections.ArrayList folders;
        if (Belmetra.ApplicationBase.IsFreeByDesign && !licensed)
        {
            RootSyncInfo(new Belmetra.StoreSyncInfo());
            folders = FolderCatalog.GetFolders();
            RootSyncInfo().AddSubFolderRange(folders);
            OnSyncFinished();
            return;
        }
        // Any Tag other than the ready marker means a read is running, so this click cancels it.
        if ((string)syncLink.Tag != ResourceStrings.Get(-2120081085))
        {
            CancelSync();
            return;
        }
        if (Belmetra.OutlookConnector.isOutlookInstalled())
        {
            // Tries to connect to a running Outlook until it succeeds or the user answers No; No
            // leaves useOutlook false and the read goes on without Outlook.
            while (true)
            {
                Belmetra.OutlookConnector.ConnectToExistingOutlookInstance();
                if (Belmetra.OutlookConnector._IsOutlookConnected)
                {
                    useOutlook = true;
                    break;
                }
                if (System.Windows.Forms.MessageBox.Show(Belmetra.LanguageService.GetResourceString(ResourceStrings.Get(-2120024091)), ResourceStrings.Get(-2120079218), System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    useOutlook = true;
                }
                else
                {
                    useOutlook = false;
                    break;
                }
                // Waits 2000 ms before the next connection attempt.
                Belmetra.Support.Sleep(2000);
            }
        }
        Belmetra.Logger.LogToFile(ResourceStrings.Get(-2120191518) + useOutlook.ToString());
        // When a root already exists, the user must confirm replacing it; any answer other than
        // Yes leaves the current list as it is.
        if (RootSyncInfo() != null && System.Windows.Forms.MessageBox.Show(Belmetra.LanguageService.GetResourceString(ResourceStrings.Get(-2120022997)), Belmetra.ApplicationBase.ApplicationName, System.Windows.Forms.MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
        {
            return;
        }
        bool lockTaken;
        FolderSyncForm lockObject = default(FolderSyncForm);
        // The link Tag holds the ready marker set by SetSyncLinkState(true); a click on a running
        // read was cancelled before the connection step above.
        if ((string)syncLink.Tag == ResourceStrings.Get(-2120081085))
        {
            // Switches the link to the running state before the thread starts, so a second click
            // cancels it; DoEvents lets the new text paint.
            SetSyncLinkState(false);
            Belmetra.Support.DoEvents();
            SetStatus(Belmetra.LanguageService.GetResourceString(ResourceStrings.Get(-2120019892)));
            Belmetra.Logger.LogToFile(ResourceStrings.Get(-2120191526));
            try
            {
                if (Belmetra.OutlookConnector.isOutlookInstalled() && useOutlook)
                {
                    Belmetra.ApplicationBase.MyOutlookConnector.EnsureOL(ParentForm, false, ResourceStrings.Get(-2120191568), true);
                }
                lockTaken = false;
                try
                {
                    // Holding the lock while creating and starting the thread keeps CancelSync
                    // from aborting a half-started read. The worker gets this page as its view.
                    System.Threading.Monitor.Enter(lockObject = this, ref lockTaken);
                    Worker(new SyncWorker(this, useOutlook, true, Belmetra.ApplicationBase.MyOutlookConnector));
                    SyncThread(new System.Threading.Thread(new System.Threading.ThreadStart(Worker().Run)));
                    SyncThread().Start();
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(lockObject);
                    }
                }
            }
            catch (System.Exception)
            {
                // Any failure while connecting or starting goes through CancelSync, which restores
                // the ready link and enables Next.
                CancelSync();
            }
        }
    }
    /// <summary>
    /// The Tag marker set here is what ToggleSync compares to decide between starting and
    /// cancelling.
    /// </summary>
    private void SetSyncLinkState(bool ready)
    {
        if (ready)
        {
            syncLink.Text = Belmetra.LanguageService.GetResourceString(ResourceStrings.Get(-2119993947));
            syncLink.Tag = ResourceStrings.Get(-2120081085);
            return;
        }
        syncLink.Text = Belmetra.LanguageService.GetResourceString(ResourceStrings.Get(-2119993987));
        syncLink.Tag = ResourceStrings.Get(-2120217750);
    }
    /// <summary>
    /// Returns how many subfolders are marked and shows that number in the status. A null root
    /// returns 0 and leaves the status unchanged.
    /// </summary>
    private int CountSelectedFolders()
    {
        int count = 0;
        if (RootSyncInfo() == null)
        {
            return 0;
        }
        for (int index = 0; index < RootSyncInfo().SubFolderCount(); index++)
        {
            Belmetra.StoreSyncInfo folder = RootSyncInfo().GetSubFolder(index);
            if (folder.MarkedAsIndexPlainContent)
            {
                count++;
            }
        }
        SetStatus(string.Format(Belmetra.LanguageService.GetResourceString(ResourceStrings.Get(-2119993888)),count));
        return count;
    }
    /// <summary>
    /// Copies the item's check state to its folder's mark; items whose Tag is not a StoreSyncInfo
    /// only trigger the recount.
    /// </summary>
    private void FolderList_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
    {
        Belmetra.StoreSyncInfo folder = e.Item.Tag as Belmetra.StoreSyncInfo;
        if (folder != null)
        {
            if (e.Item.Checked)
            {
                folder.MarkedAsIndexPlainContent = true;
            }
            if (!e.Item.Checked)
            {
                folder.MarkedAsIndexPlainContent = false;
            }
        }
        CountSelectedFolders();
    }
    /// <summary>
    /// With no folder selected, including a null root, the user is asked; answering No cancels
    /// leaving the page.
    /// </summary>
    private void OnPageClosing(object sender, ClosingArgs e)
    {
        int selected = CountSelectedFolders();
        if (selected == 0 && System.Windows.Forms.MessageBox.Show(Belmetra.LanguageService.GetResourceString(ResourceStrings.Get(-2119993438)), Belmetra.ApplicationBase.ApplicationName, System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
        {
            e.Cancel = true;
        }
    }
    private void FreeLimitLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
        Belmetra.Support.VisitLink(Belmetra.ApplicationBase.CONST_LINK_FREE_LIMIT);
    }
    private void StatusLabel_Click(object sender, System.EventArgs e)
    {
    }
    /// <summary>
    /// Used by NotifyFromWorker to marshal OnSyncFinished through Invoke.
    /// </summary>
    private delegate void UiCallback();
}
