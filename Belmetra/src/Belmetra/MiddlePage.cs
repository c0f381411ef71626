/*
 * Runs a wizard page that discovers mail stores and the local documents store on a background
 * thread, lists them with checkboxes, and records which ones to index. Loading the page, or
 * clicking the start link, goes through StartDiscovery to StartJob, which starts a thread running
 * ExplorerJob.DoDiscover. That job fills Root and calls JobFinishedCrossThreading, which runs
 * JobFinished on the UI thread. JobFinished applies the free-version limit, shows the stores,
 * copies Root into the settings and enables Next. List items carry their StoreSyncInfo in Tag, so
 * checking an item changes IsIndexed on the same objects that are stored in the settings.
 */
using System;
using System.Collections.Generic;
using Wizard.UI;
using System.Windows.Forms;


namespace Belmetra
{
    public class MiddlePageIndex : Wizard.UI.InternalWizardPage, ViewerCollectingProcess
    {

        #region ViewerCollectingProcess Members
        
        /// <summary>
        /// Job that is currently discovering; CancelJob clears it.
        /// </summary>
        ExplorerJob _myJob;
        private System.Threading.Thread _myThread;
        private Button buttonAddStore;
        private System.ComponentModel.IContainer components;
        private LinkLabel buttonStart;
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private Label label1;
        /// <summary>
        /// Stays false until a discovery finishes or is cancelled, or the options dialog is
        /// accepted; MiddlePage_SetActive reapplies it each time the page is shown.
        /// </summary>
        private bool _isNextPossible;
        private Label labelFreeRestriction;
        private Button buttonTryProfessional;
        private Panel panelProfessional;
        private Panel panelFree;
        private Label labelStatus;
        private CheckBox checkBox1;
        private Label labelOverviewFreeVersion;
        private MyWizardSheet _Sheet;
        /// <summary>
        /// Tree whose direct sub-folders are the discovered stores; the worker thread assigns it in
        /// DoDiscover.
        /// </summary>
        private StoreSyncInfo _root;

        public ExplorerJob MyJob
        {
            get { return _myJob; }
            set { _myJob = value; }
        }
        public System.Threading.Thread MyThread
        {
            get { return _myThread; }
            set { _myThread = value; }
        }
        public MyWizardSheet Sheet
        {
            get { return _Sheet; }
            set { _Sheet = value; }
        }
        #endregion

        /// <summary>
        /// The font comes from the sheet before the controls are built. Next starts disabled and
        /// the link starts in Start mode.
        /// </summary>
        public MiddlePageIndex(MyWizardSheet ws) 
        {
            _Sheet = ws;
            this.Font = _Sheet.Font;

            InitializeComponent();


            this.AutoScaleMode = AutoScaleMode.None;

            UpdateUI();
            _isNextPossible = false;
            SetStartButton(true);
        }

        /// <summary>
        /// Loads the localized texts and shows exactly one of the two panels, chosen by
        /// HasFullPermissions; buttonTryProfessional_Click calls it again so the panels can swap
        /// after a trial is activated.
        /// </summary>
        private void UpdateUI()
        {
           
            buttonTryProfessional.Text = LanguageService.GetResourceString("WizzardIndexerTryProf");
            label1.Text = LanguageService.GetResourceString("WizzardIndexerChooseText");
            buttonAddStore.Text = LanguageService.GetResourceString("WizzardIndexerButtonAddStore");           
            buttonStart.Text = LanguageService.GetResourceString("WizzardIndexerButtonStart");                        
            checkBox1.Text = LanguageService.GetResourceString("WizzardIndexerCheckbox");
            Banner.Subtitle =  LanguageService.GetResourceString("WizzardIndexerSubtitle");
            Banner.Title = LanguageService.GetResourceString("WizzardIndexerTitle");
            labelFreeRestriction.Text =  LanguageService.GetResourceString("WizzardIndexerFreeFreeRestriction");
            // Cleared here and filled later by ShowStoresFree.
            labelOverviewFreeVersion.Text = "";

            bool isProfessional = ApplicationBase.LSPR.HasFullPermissions();

            panelFree.Visible = !isProfessional;
            panelFree.Enabled = !isProfessional;

            panelProfessional.Visible = isProfessional;
            panelProfessional.Enabled = isProfessional;

            if (!isProfessional)
            {
                panelFree.BringToFront();
            }
            if (isProfessional)
            {
                panelProfessional.BringToFront();
            }
           
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.buttonAddStore = new System.Windows.Forms.Button();
            this.buttonStart = new System.Windows.Forms.LinkLabel();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.labelFreeRestriction = new System.Windows.Forms.Label();
            this.buttonTryProfessional = new System.Windows.Forms.Button();
            this.panelProfessional = new System.Windows.Forms.Panel();
            this.labelStatus = new System.Windows.Forms.Label();
            this.panelFree = new System.Windows.Forms.Panel();
            this.labelOverviewFreeVersion = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.panelProfessional.SuspendLayout();
            this.panelFree.SuspendLayout();
            this.SuspendLayout();
            // 
            // Banner
            // 
            this.Banner.BackColor = System.Drawing.Color.Transparent;
            this.Banner.Subtitle = "Belmetra automatically builds an index of your information in the background";
            this.Banner.Title = "Your Belmetra Index";
            // 
            // buttonAddStore
            // 
            this.buttonAddStore.Location = new System.Drawing.Point(422, 64);
            this.buttonAddStore.Name = "buttonAddStore";
            this.buttonAddStore.Size = new System.Drawing.Size(160, 31);
            this.buttonAddStore.TabIndex = 11;
            this.buttonAddStore.Text = "Options...";
            this.buttonAddStore.UseVisualStyleBackColor = true;
            this.buttonAddStore.Click += new System.EventHandler(this.buttonOptions_Click);
            // 
            // buttonStart
            // 
            this.buttonStart.AutoSize = true;
            this.buttonStart.Location = new System.Drawing.Point(375, 276);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(41, 13);
            this.buttonStart.TabIndex = 17;
            this.buttonStart.TabStop = true;
            this.buttonStart.Text = "Starten";
            this.buttonStart.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.buttonStart_LinkClicked);
            // 
            // listView1
            // 
            this.listView1.CheckBoxes = true;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listView1.Location = new System.Drawing.Point(14, 64);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(402, 209);
            this.listView1.TabIndex = 19;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView1_ItemChecked);
            this.listView1.Click += new System.EventHandler(this.listView1_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 369;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(11, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(571, 42);
            this.label1.TabIndex = 21;
            this.label1.Text = "Please press \'Start\' to explore available Outlook Stores or add stores manually. " +
                "Then choose the stores you want to index automatically and press \'Accept\'!";
            // 
            // labelFreeRestriction
            // 
            this.labelFreeRestriction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFreeRestriction.ForeColor = System.Drawing.Color.Black;
            this.labelFreeRestriction.Location = new System.Drawing.Point(24, 13);
            this.labelFreeRestriction.Name = "labelFreeRestriction";
            this.labelFreeRestriction.Size = new System.Drawing.Size(571, 42);
            this.labelFreeRestriction.TabIndex = 22;
            this.labelFreeRestriction.Text = "sdfsdfsdf";
            // 
            // buttonTryProfessional
            // 
            this.buttonTryProfessional.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonTryProfessional.Location = new System.Drawing.Point(27, 141);
            this.buttonTryProfessional.Name = "buttonTryProfessional";
            this.buttonTryProfessional.Size = new System.Drawing.Size(293, 64);
            this.buttonTryProfessional.TabIndex = 23;
            this.buttonTryProfessional.Text = "Try Belmetra Professional fro 14 days!";
            this.buttonTryProfessional.UseVisualStyleBackColor = true;
            this.buttonTryProfessional.Click += new System.EventHandler(this.buttonTryProfessional_Click);
            // 
            // panelProfessional
            // 
            this.panelProfessional.Controls.Add(this.label1);
            this.panelProfessional.Controls.Add(this.listView1);
            this.panelProfessional.Controls.Add(this.buttonStart);
            this.panelProfessional.Controls.Add(this.labelStatus);
            this.panelProfessional.Controls.Add(this.buttonAddStore);
            this.panelProfessional.Location = new System.Drawing.Point(14, 87);
            this.panelProfessional.Name = "panelProfessional";
            this.panelProfessional.Size = new System.Drawing.Size(592, 308);
            this.panelProfessional.TabIndex = 24;
            this.panelProfessional.Paint += new System.Windows.Forms.PaintEventHandler(this.panelProfessional_Paint);
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.ForeColor = System.Drawing.Color.Blue;
            this.labelStatus.Location = new System.Drawing.Point(11, 276);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(37, 13);
            this.labelStatus.TabIndex = 20;
            this.labelStatus.Text = "Status";
            // 
            // panelFree
            // 
            this.panelFree.Controls.Add(this.buttonTryProfessional);
            this.panelFree.Controls.Add(this.labelFreeRestriction);
            this.panelFree.Controls.Add(this.labelOverviewFreeVersion);
            this.panelFree.Location = new System.Drawing.Point(0, 87);
            this.panelFree.Name = "panelFree";
            this.panelFree.Size = new System.Drawing.Size(609, 308);
            this.panelFree.TabIndex = 25;
            // 
            // labelOverviewFreeVersion
            // 
            this.labelOverviewFreeVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOverviewFreeVersion.ForeColor = System.Drawing.Color.Black;
            this.labelOverviewFreeVersion.Location = new System.Drawing.Point(25, 55);
            this.labelOverviewFreeVersion.Name = "labelOverviewFreeVersion";
            this.labelOverviewFreeVersion.Size = new System.Drawing.Size(571, 69);
            this.labelOverviewFreeVersion.TabIndex = 24;
            this.labelOverviewFreeVersion.Text = "sdfsdfsdf";
            // 
            // checkBox1
            // 
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(27, 401);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(402, 20);
            this.checkBox1.TabIndex = 12;
            this.checkBox1.Text = "Start indexing when finished (recommended)";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // MiddlePageIndex
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.panelFree);
            this.Controls.Add(this.panelProfessional);
            this.Name = "MiddlePageIndex";
            this.Load += new System.EventHandler(this.MiddlePageIndex_Load);
            this.WizardNext += new Wizard.UI.WizardPageEventHandler(this.MiddlePageIndex_WizardNext);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.MiddlePage_SetActive);
            this.Controls.SetChildIndex(this.panelProfessional, 0);
            this.Controls.SetChildIndex(this.panelFree, 0);
            this.Controls.SetChildIndex(this.checkBox1, 0);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.panelProfessional.ResumeLayout(false);
            this.panelProfessional.PerformLayout();
            this.panelFree.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        
        
        /// <summary>
        /// SetWizardButtons offers Back and Next, then SetNextButton disables Next again if
        /// discovery has not concluded.
        /// </summary>
        private void MiddlePage_SetActive(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SetWizardButtons(WizardButtons.Back | WizardButtons.Next);

            SetNextButton(_isNextPossible);
        }

        private void SetNextButton(bool p)
        {
            // Sets Enabled directly on the sheet's Next button, independent of SetWizardButtons.
            _Sheet.nextButton.Enabled = p;
        }

        public StoreSyncInfo Root
        {
            get { return _root; }
            set { _root = value; }
        }

        private  void DiscoverMAPIProfile()
        {
                     
            AddTaskMessage(LanguageService.GetResourceString("WizzardDiscover"));

            StartJob();


        }

        /// <summary>
        /// Whether panelFree is visible, as set by UpdateUI, decides the view. The professional
        /// list is cleared before the null check, so a null root leaves an empty list.
        /// </summary>
        private  void ShowStores(StoreSyncInfo root)
        {
            if (panelFree.Visible)
            {
                ShowStoresFree(root);
                return;
            }



            listView1.Items.Clear();
            if (root == null) return;

            for (int index = 0; index < root.SubFolderCount(); index++)
            {
                StoreSyncInfo info = root.GetSubFolder(index);

                AddToTreeRepresentation(info);

            }

        }

       
      
        /// <summary>
        /// Sets the header, then appends one "* " line per indexed store, followed by a blank line.
        /// A local store shows its path, for example "* Local Files: " plus LocalPath; any other
        /// store shows its name. With a null root only the header remains.
        /// </summary>
        private void ShowStoresFree(StoreSyncInfo root)
        {
            labelOverviewFreeVersion.Text = LanguageService.GetResourceString("WizzardDiscoverFree");
            string s = "\r\n\r\n";

            if (root == null) return;
            for (int index = 0; index < root.SubFolderCount(); index++)
            {
                StoreSyncInfo info = root.GetSubFolder(index);

                if (info.IsIndexed)
                {
                    string n = "Outlook: " + info.StoreName;
                    if (info.StoreType == StoreType.Local)
                        n = "Local Files: " + info.LocalPath;
                    s += "* " + n + "\r\n\r\n";
                }
            }
            labelOverviewFreeVersion.Text += s;
        }

        /// <summary>
        /// Builds a total-count line plus one line per indexed store. For example, 3 stores with 1
        /// indexed give 2 lines. A null root returns the no-stores message instead.
        /// </summary>
        private string GetOverview(StoreSyncInfo root)
        {
            string overview = "";
            if (root == null)
                return LanguageService.GetResourceString("WizzardIndexerMessageNoOutlookStores");
            overview = overview + LanguageService.GetResourceString("WizzardIndexerMessageTotalFound") + root.SubFolderCount().ToString() + "\r\n";
            for (int index = 0; index < root.SubFolderCount(); index++)
            {
                StoreSyncInfo info = root.GetSubFolder(index);
                if (info.IsIndexed)
                    overview = overview + LanguageService.GetResourceString("WizzardIndexerMessageGoingToIndex") + info.StoreName + "\r\n";
            }
            return overview;
        }


        /// <summary>
        /// Only an OK result adopts the settings root as the page's Root, redraws the stores and
        /// enables Next.
        /// </summary>
        private void buttonOptions_Click(object sender, EventArgs e)
        {
            if (ApplicationBase.App.ShowOptionsDialog(false) == DialogResult.OK)
            {

                // update UI
                GetOverview(ApplicationBase.App.Settings.Root);
                Root = ApplicationBase.App.Settings.Root;

                ShowStores(Root);
                _isNextPossible = true;
                SetNextButton(true);
            }
        }

        /// <summary>
        /// The job and thread are created under the same lock(this) that CancelJob takes. If
        /// starting throws, CancelJob resets Next and the start link.
        /// </summary>
        private void StartJob()
        {
            try
            {
                lock (this)
                {
                    MyJob = new ExplorerJob(this);
                    MyThread = new System.Threading.Thread(new System.Threading.ThreadStart(MyJob.DoDiscover));
                    MyThread.Start();
                }
            }
            catch (Exception)
            {
                CancelJob();
            }
        }
        /// <summary>
        /// Aborts the worker only if it is alive. Afterwards, whether or not the abort threw, it
        /// clears the job, enables Next and puts the link back into Start mode.
        /// </summary>
        private void CancelJob()
        {
            Logger.LogToFile("Stopping ");
            try
            {
                if ((MyThread != null) && MyThread.IsAlive)
                {
                    lock (this)
                    {
                        MyThread.Abort();
                        MyThread = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogToFile("Stop Indexer Job", ex);
            }

            MyJob = null;
            _isNextPossible = true;
            SetNextButton(_isNextPossible);
            SetStartButton(true);
        }

        #region ViewerCollectingProcess Members

        private delegate void JobFinishedDelegate();

        /// <summary>
        /// Called on the worker thread. Invoke runs JobFinished on the UI thread and blocks the
        /// worker until it returns; any exception from Invoke is logged instead of reaching the
        /// worker.
        /// </summary>
        public void JobFinishedCrossThreading()
        {
            try
            {
                this.Invoke(new JobFinishedDelegate(JobFinished));
            }
            catch (Exception ex)
            {
                Logger.LogToFile("JobFinishedCrossThreading", ex);

            }
        }


        /// <summary>
        /// Status first gets the overview text, and GetCheckedStores then replaces it with the
        /// count message. _root is written to the settings only when both it and Settings are
        /// non-null.
        /// </summary>
        internal  void JobFinished()
        {

            string overview = GetOverview(Root);

            labelStatus.Text = overview;


            // restrict stores to get indexed
            if (!ApplicationBase.LSPR.HasFullPermissions())
            {
                string storeID =ApplicationBase.GetPrimaryPSTStoreID(Root);
                int count = 0;
                for (int index = 0; index < Root.SubFolderCount(); index++)
                {
                    StoreSyncInfo info = Root.SubFolders[index];
                    if ((info.StoreName.ToLower() == storeID) && (count == 0))
                    {
                        info.IsIndexed = true;
                        count++;
                    }
                    else
                        info.IsIndexed = false;
                    Logger.LogToFile("Restrict free version: " + info.FolderName + "=" + info.IsIndexed.ToString());

                }
            }
            GetCheckedStores();

            ShowStores(_root);
            Support.DoEvents();

            if (_root != null)
            {
                if (ApplicationBase.App.Settings != null)
                {
                    ApplicationBase.App.Settings.Root = _root;

                }
            }

            _isNextPossible = true;
            SetNextButton(_isNextPossible);
            SetStartButton(true);
        }
        /// <summary>
        /// The label is StoreName, or LocalPath for local stores. Tag is set before Checked because
        /// setting Checked raises ItemChecked, and that handler reads the tag.
        /// </summary>
        private void AddToTreeRepresentation(StoreSyncInfo info)
        {
            string name = info.StoreName;
            if (info.StoreType == StoreType.Local)
                name = info.LocalPath;

            ListViewItem node = listView1.Items.Add(name);
            node.Tag = info;

            if (info.IsIndexed)
                node.Checked = true;

        }
        #endregion



        /// <summary>
        /// Copies the checkbox into Sheet.Indexing; the checked state set in the designer reaches
        /// the sheet only when the box changes.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender  , EventArgs e)
        {
            Sheet.Indexing = checkBox1.Checked;
        }



        #region ViewerCollectingProcess Members


        /// <summary>
        /// Called from the worker thread in DoDiscover as well as from the UI thread; any exception
        /// from setting the label goes to Logger.NoLog instead of being thrown.
        /// </summary>
        public void AddTaskMessage(string p)
        {
            try
            {
                labelStatus.Text = p;
            }
            catch (Exception ex)
            {
                Logger.NoLog(ex);
            }
            


        }
        #endregion

        private void MiddlePageIndex_Load(object sender, EventArgs e)
        {
            // its probably the most valueable thing to do when the user starts the app, so 
            // we start discovery at once.
            StartDiscovery();
        }

        private void buttonStart_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            StartDiscovery();
        }

        /// <summary>
        /// An existing Root triggers a Yes/No prompt, and any answer other than Yes stops here.
        /// DoDiscover sets Root as soon as it starts, so a Cancel click during discovery shows the
        /// prompt too. The link's Tag then decides whether to start or cancel; DoEvents lets the
        /// label repaint as Cancel before discovery begins.
        /// </summary>
        private void StartDiscovery()
        {
            if (Root != null)
            {
                if (MessageBox.Show(LanguageService.GetResourceString("WizardPressStartWhenRootExisting"), ApplicationBase.ApplicationName, MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;
            }


            if ((string)buttonStart.Tag == "START")
            {
                SetStartButton(false);
                Support.DoEvents();
                DiscoverMAPIProfile();
            }
            else
            {
                
                CancelJob();
            }

        }

        /// <summary>
        /// The Tag string, START or CANCEL, is the state StartDiscovery reads; the text is
        /// localized separately.
        /// </summary>
        private void SetStartButton(bool p)
        {
            if (p)
            {
                buttonStart.Text = LanguageService.GetResourceString("WizzardIndexerButtonStart");
                buttonStart.Tag = "START";
            }
            else
            {
                buttonStart.Text = LanguageService.GetResourceString("WizzardIndexerButtonCancel");
                buttonStart.Tag = "CANCEL";
            }

        }

        

        /// <summary>
        /// Counts stores with IsIndexed set, posts the formatted count to the status label and
        /// returns the count. A null Root returns 0 without posting.
        /// </summary>
        private int GetCheckedStores()
        {
            int count = 0;
            if (Root == null)
                return 0;
            for (int index = 0; index < Root.SubFolderCount(); index++)
            {
                StoreSyncInfo info = Root.GetSubFolder(index);
                if (info.IsIndexed == true)
                    count++;
            }
            AddTaskMessage(String.Format(LanguageService.GetResourceString("WizzardIndexStoreCount"), count));
            return count;
        }

        /// <summary>
        /// Writes the item's check state back into its StoreSyncInfo; items without one only
        /// trigger a recount.
        /// </summary>
        private void listView1_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            StoreSyncInfo info = (e.Item.Tag as StoreSyncInfo);
            if (info != null)
            {
                if (e.Item.Checked)
                    info.IsIndexed = true;
                if (!e.Item.Checked)
                    info.IsIndexed = false;

            }
            GetCheckedStores();
        }

        /// <summary>
        /// With no store selected the user is asked to confirm; No cancels the move to the next
        /// page, Yes lets it proceed.
        /// </summary>
        private void MiddlePageIndex_WizardNext(object sender, WizardPageEventArgs e)
        {
            int count = GetCheckedStores();
            if (count == 0)
            {
                if (MessageBox.Show(LanguageService.GetResourceString("WizzardIndexerNoStoresSure"), ApplicationBase.ApplicationName, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        private void listView1_Click(object sender, EventArgs e)
        {
            // In free-by-setup mode every click in the list shows the restriction message.
            if (ApplicationBase.LSPR.FreeBySetup)
            {
                MessageBox.Show("Free Version allows one PST file and local files only! If you want to index all stores, please try Belmetra Professional!");
            }
        }

        /// <summary>
        /// Activates the trial, calls UpdateUI to swap panels under the new permissions, then
        /// rediscovers; the prompt appears if a Root already exists.
        /// </summary>
        private void buttonTryProfessional_Click(object sender, EventArgs e)
        {
            ApplicationBase.ActionTryProfessional(true , true);
            UpdateUI();
            StartDiscovery();
        }

        private void panelProfessional_Paint(object sender, PaintEventArgs e)
        {

        }


    }

    #region data structues


    /// <summary>
    /// Runs discovery on the worker thread and holds the page so it can set Root and report back.
    /// </summary>
    public class ExplorerJob
    {
        private MiddlePageIndex _dialog;

        public MiddlePageIndex Dialog
        {
            get { return _dialog; }
            set { _dialog = value; }
        }

        public ExplorerJob(MiddlePageIndex dialog)
        {

            _dialog = dialog;
        }

        /// <summary>
        /// Discovers the Outlook stores and the local documents store. The jobs of this class are always performed within
        /// one thread.
        /// </summary>
        public void DoDiscover()
        {
            // Creates the new root, then adds the discovered stores and the local documents store.
            // An exception is logged and leaves whatever was already added. The message and the
            // callback after the try run whether or not it failed, so the page leaves Cancel mode.
            try
            {
                Dialog.Root = new StoreSyncInfo();

                Dialog.Root.AddSubFolderRange(StoreExplorerService.DiscoverOutlookStoresOOM(Dialog));
                Dialog.Root.AddSubFolder(AddLocalStore());
            }
            catch (Exception ex)
            {
                Logger.LogToFile("DoInitExplore", ex);

            }
            Dialog.AddTaskMessage( LanguageService.GetResourceString("WizzardDiscoveryDone"));
            Dialog.JobFinishedCrossThreading();

        }




        /// <summary>
        /// Builds a local store for the user's Personal (documents) folder.
        /// </summary>
        private StoreSyncInfo AddLocalStore()
        {
            string myDocu = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            Support.DoEvents();

            StoreSyncInfo store = StoreExplorerService.CreateLocalStore(myDocu);

            return store;          
        }




    }
    #endregion


}
