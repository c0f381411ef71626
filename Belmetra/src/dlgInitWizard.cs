/*
 * Two wizard pages that share the host form passed to their constructors, which SetContext can
 * replace. ProfileAddressPage fills its multiline box with the cached Outlook profile addresses
 * each time it is selected, and hands the box text to the host through SetUserInformation whenever
 * that text changes. LocalStorePage, while it is being constructed, puts a new StoreSyncInfo root
 * on the application settings and adds one local store for the root of the system drive. When
 * selected, it sets its label from the resource table and enables forward navigation.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using Belmetra;

public sealed class ProfileAddressPage : BaseForm
{
    private System.ComponentModel.IContainer components;
    
    private System.Windows.Forms.TextBox emailBox;
    private System.Windows.Forms.Label messageLabel;
    
    private System.Windows.Forms.PictureBox pictureBox;

    // Declare a reference to the parent wizard 
    private HostForm hostForm = null;
    public ProfileAddressPage(HostForm form)
    {
        Logger.LogToFile("WizardPanelIndexContent"); 

        // Save reference to the wizard form
        hostForm = form;
        // The form argument must not be null, because its Font is read here before the controls
        // are built.
        this.Font = hostForm.Font; 
        // Required for Windows Form Designer support
        InitializeComponent();
        // Set the text that describes this panel, shown in left panel  
        messageLabel.Text = LanguageService.GetResourceString("GUI.WIZARD.PANELCAPTION_5_MESSAGE");
        PageDescription.SetTitle(LanguageService.GetResourceString("MELRIDOR.WIZARD.PANELCAPTION_3")); 
        PageDescription.SetDescription(LanguageService.GetResourceString("GUI.WIZARD.PANELCAPTION_5_SUBTITLE"));
    }

    public HostForm GetContext()
    {
        return hostForm; 
    }


    public void SetContext(HostForm form)
    {
        hostForm = form;
    }


    /// <summary>
    /// Each non-blank entry is followed by a semicolon: for example, entries "a@x", " " and "b@y"
    /// give "a@x;b@y;". Trim(',') removes commas only, so the final semicolon stays. A null list
    /// leaves the box empty.
    /// </summary>
    private void RetrieveOutlookMailAddresses()
    {
        string addr = string.Empty;
        ArrayList addresses = ApplicationBase.MyOutlookConnector._cachedRDOProfileAddresses;
        if (addresses != null)
        {
            for (int i = 0; i < addresses.Count; i++)
            {
                string profileAddress = (string)addresses[i];
                if (profileAddress.Trim() != string.Empty)
                {
                    addr += profileAddress + ";";
                }
            }
            addr = addr.Trim();
            addr = addr.Trim(',');
        }
        // Assigning Text raises TextChanged when the value differs, so the host receives the new
        // addresses through EmailBox_TextChanged.
        emailBox.Text = addr;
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfileAddressPage));
        this.emailBox = new System.Windows.Forms.TextBox();
        this.messageLabel = new System.Windows.Forms.Label();
        this.pictureBox = new System.Windows.Forms.PictureBox();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
        this.SuspendLayout();
        //
        // PageDescription
        //
        this.PageDescription.Location = new System.Drawing.Point(5, 0);
        this.PageDescription.SetTitle(ResourceStrings.Get(-2120053715));
        this.PageDescription.SetDescription(ResourceStrings.Get(-2120053308));
        //
        // emailBox
        //
        this.emailBox.AcceptsReturn = true;
        this.emailBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                    | System.Windows.Forms.AnchorStyles.Right));
        this.emailBox.ForeColor = System.Drawing.Color.Blue;
        this.emailBox.HideSelection = false;
        this.emailBox.Location = new System.Drawing.Point(18, 155);
        this.emailBox.Multiline = true;
        this.emailBox.Name = "mEmail";
        this.emailBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
        this.emailBox.Size = new System.Drawing.Size(332, 63);
        this.emailBox.TabIndex = 15;
        this.emailBox.Text = "Your email address goes here !";
        this.emailBox.TextChanged += new System.EventHandler(this.EmailBox_TextChanged);

        // 
        // label2
        // 
        this.messageLabel.Location = new System.Drawing.Point(15, 98);
        this.messageLabel.Name = "label2";
        this.messageLabel.Size = new System.Drawing.Size(589, 54);
        this.messageLabel.TabIndex = 16;
        this.messageLabel.Text = "You can specify your email addresses in the box below. On the left of this window" +
                " is the Dynamic Focus (tm) managed by Belmetra Duck. This feature gives you peri" +
                "odically information from your desktop activity.";
        // 
        // pictureBox1
        // 
        this.pictureBox.ErrorImage = null;
        this.pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
        this.pictureBox.InitialImage = null;
        this.pictureBox.Location = new System.Drawing.Point(374, 155);
        this.pictureBox.Name = "pictureBox1";
        this.pictureBox.Size = new System.Drawing.Size(238, 234);
        this.pictureBox.TabIndex = 17;
        this.pictureBox.TabStop = false;
        // 
        this.Controls.Add(this.emailBox);
        this.Controls.Add(this.pictureBox);
        this.Controls.Add(this.messageLabel);
        this.Name = "WizardPanelIndexContent";
        this.RegisterSelecting(new System.ComponentModel.CancelEventHandler(this.ProfileAddressPage_Selecting));
        this.Controls.SetChildIndex(this.PageDescription, 0);
        this.Controls.SetChildIndex(this.messageLabel, 0);
        this.Controls.SetChildIndex(this.pictureBox, 0);
        this.Controls.SetChildIndex(this.emailBox, 0);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    /// <summary>
    /// Runs on every selection, so any addresses the user typed earlier are replaced by the cached
    /// list.
    /// </summary>
    private void ProfileAddressPage_Selecting(object sender, System.ComponentModel.CancelEventArgs e)
    {
        RetrieveOutlookMailAddresses();
        // Allows the user to navigate to the next panel
        this.SetNavigation(FormResult.Next);
    }

    /// <summary>
    /// The handler is attached after the designer default text is assigned, so that default text is
    /// never sent to the host. Every later edit sends the whole box content.
    /// </summary>
    private void EmailBox_TextChanged(object sender, System.EventArgs e)
    {
        GetContext().SetUserInformation(emailBox.Text);
    }
}

public sealed class LocalStorePage : WizardPageBase
{
    private System.Windows.Forms.Label focusLabel;
    private System.ComponentModel.IContainer components;
    
    private System.Windows.Forms.PictureBox pictureBox;
    private System.Windows.Forms.Panel imagePanel;

    // Declare a reference to the parent wizard 
    private HostForm hostForm = null;
    /// <summary>
    /// Holds the root of the system folder path, for example "C:\" on Windows.
    /// </summary>
    private string driveLetterBase = string.Empty;
    public LocalStorePage(HostForm form)
    {
        this.PageDescription.Visible = false;
        // Save reference to the wizard form
        hostForm = form;

        // Runs before InitializeComponent and the font assignment. Each construction replaces
        // Settings.Root, which discards any subfolders added before.
        InitStoreForLocalSystemFiles();

        this.Font = hostForm.Font;
        InitializeComponent();
    }

    public HostForm GetContext()
    {
        return hostForm; 
    }


    public void SetContext(HostForm form)
    {
        hostForm = form;
    }


    private void InitStoreForLocalSystemFiles()
    {
        Belmetra.Support.DoEvents();
        ApplicationBase.Settings.Root = new global::Belmetra.StoreSyncInfo();

        // The folder where Windows has been installed
        // (Mono has no system folder: the separator added makes the root "/" there.)
        driveLetterBase = System.IO.Path.GetPathRoot(Environment.GetFolderPath(System.Environment.SpecialFolder.System) + System.IO.Path.DirectorySeparatorChar);
        StoreSyncInfo localStore = StoreSyncInfo.CreateLocalStore(driveLetterBase);
        localStore.MarkedAsIndexPlainContent = true;
        if (ApplicationBase.Settings != null)
        {
            ApplicationBase.Settings.Root.AddSubFolder(localStore);
        }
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocalStorePage));
        this.focusLabel = new System.Windows.Forms.Label();
        this.pictureBox = new System.Windows.Forms.PictureBox();
        this.imagePanel = new System.Windows.Forms.Panel();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
        this.SuspendLayout();
        // 
        // PageDescription
        // 
        this.PageDescription.Size = new System.Drawing.Size(873, 96);
        this.PageDescription.Visible = false;
        // 
        // focusLabel
        // 
        this.focusLabel.ForeColor = System.Drawing.Color.Gray;
        this.focusLabel.Location = new System.Drawing.Point(379, 12);
        this.focusLabel.Name = "label1";
        this.focusLabel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
        this.focusLabel.Size = new System.Drawing.Size(216, 18);
        this.focusLabel.TabIndex = 8;
        this.focusLabel.Text = "Dynamic Focus";
        // 
        // pictureBox1
        //
        this.pictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
        this.pictureBox.Location = new System.Drawing.Point(0, 0);
        this.pictureBox.Name = "pictureBox1";
        this.pictureBox.Size = new System.Drawing.Size(108, 42);
        this.pictureBox.TabIndex = 12;
        this.pictureBox.TabStop = false;
        this.pictureBox.Visible = false;
        // 
        // panel1
        // 
        this.imagePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                    | System.Windows.Forms.AnchorStyles.Left) 
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.imagePanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
        this.imagePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
        this.imagePanel.Location = new System.Drawing.Point(7, 118);
        this.imagePanel.Name = "panel1";
        this.imagePanel.Size = new System.Drawing.Size(887, 440);
        this.imagePanel.TabIndex = 14;
        // 
        // WizardPanelRetrieveMailInformation
        // 
        this.BackColor = System.Drawing.Color.Transparent;
        this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;

        this.Controls.Add(this.imagePanel);
        this.Controls.Add(this.focusLabel);
        this.Controls.Add(this.pictureBox);
        this.Name = "WizardPanelRetrieveMailInformation";
        this.Size = new System.Drawing.Size(894, 736);
        this.RegisterSelecting(new System.ComponentModel.CancelEventHandler(this.LocalStorePage_Selecting));
        this.Controls.SetChildIndex(this.pictureBox, 0);
        this.Controls.SetChildIndex(this.focusLabel, 0);
        this.Controls.SetChildIndex(this.PageDescription, 0);
        this.Controls.SetChildIndex(this.imagePanel, 0);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
        this.ResumeLayout(false);

    }
    /// <summary>
    /// Navigation is set to NextWithoutBack here, whereas the address page uses Next.
    /// </summary>
    private void LocalStorePage_Selecting(object sender, System.ComponentModel.CancelEventArgs e)
    {
        this.focusLabel.Text = ResourceStrings.Get(-2120066461);
        // Allows the user to navigate to the next panel
        this.SetNavigation(FormResult.NextWithoutBack);
    }
}
