/*
 * A WinForms dialog built on BaseForm that takes a buyer's name and e-mail and either submits them
 * to LSPR.ValidateLicense or opens the purchase link. The constructor copies the host form's font,
 * builds the controls, then replaces their designer texts with localized resources. Both buttons
 * report through their Click handlers, and the user closing the dialog is routed to a BaseForm
 * Close overload.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


using System.ServiceModel;

using Belmetra;


using static Belmetra.ApplicationBase;


public sealed class LicenseForm : BaseForm
{
    IContainer components;

    private Button m_THEBUTTON_Load;
    private Label label3;
    private Label label4;
    private Button m_THEBUTTON_buy;
    private TextBox m_TEXTBOX_buyerName;
    private TextBox m_TEXTBOX_buyerEmail;
    private Label m_LABEL_buyerName;
    private Label m_LABEL_buyerEmail;
    /// <summary>
    /// Host form passed to the constructor. Within this class it only supplies the initial font and
    /// is handed back by GetLicenseInfo.
    /// </summary>
    private HostForm m_LSPRForm;

    //
    // Constructor
    //
    public LicenseForm(HostForm p)
    {
        m_LSPRForm = p;
        // Copied from the host before the controls are built, so the dialog matches the host's
        // font.
        Font = m_LSPRForm.Font;

        // Must run before InitLocalizedText, because the labels and buttons it localizes are null
        // until created here.
        InitializeComponent();

        // Init localized text
        InitLocalizedText();
    }

    /// <summary>
    /// Returns the stored host form, not license data, as last set by the constructor or
    /// SetLicenseInfo.
    /// </summary>
    public HostForm GetLicenseInfo()
    {
        return m_LSPRForm;
    }
    /// <summary>
    /// Swapping the host after construction does not re-apply its font to this dialog.
    /// </summary>
    public void SetLicenseInfo(HostForm p)
    {
        m_LSPRForm = p;
    }

    /// <summary>
    /// Runs after InitializeComponent so these resource strings replace the designer's default
    /// texts.
    /// </summary>
    private void InitLocalizedText()
    {
        // m_PanelUser is not declared here, so it comes from BaseForm. InitializeComponent only
        // positions it, and its designer HeaderSubText is overwritten here.
        m_PanelUser.HeaderText = LanguageService.GetResourceString("ProductRegistration_Header1");
        m_PanelUser.HeaderSubText = LanguageService.GetResourceString("ProductRegistration_HeaderSubText1");

        m_LABEL_buyerName.Text = LanguageService.GetResourceString("LicenseUpdate_LABEL_buyerName");
        m_LABEL_buyerEmail.Text = LanguageService.GetResourceString("LicenseUpdate_LABEL_buyerEmail");
        label4.Text = LanguageService.GetResourceString("LicenseUpdate_LABEL_productType");
        label3.Text = LanguageService.GetResourceString("LicenseUpdate_LABEL_currentType");

        m_THEBUTTON_Load.Text = LanguageService.GetResourceString("LicenseUpdate_THEBUTTON_Load");
        m_THEBUTTON_buy.Text = LanguageService.GetResourceString("LicenseUpdate_THEBUTTON_buy");

        // Form
        Text = LanguageService.GetResourceString("LicenseRegistrationForm_Text");
    }



    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }


    /// <summary>
    ///  Creates and lays out the controls
    /// </summary>
    private void InitializeComponent()
    {
        this.m_THEBUTTON_Load = new System.Windows.Forms.Button();
        this.m_LABEL_buyerName = new System.Windows.Forms.Label();
        this.m_LABEL_buyerEmail = new System.Windows.Forms.Label();
        this.m_THEBUTTON_buy = new System.Windows.Forms.Button();
        this.m_TEXTBOX_buyerName = new System.Windows.Forms.TextBox();
        this.m_TEXTBOX_buyerEmail = new System.Windows.Forms.TextBox();
        this.label3 = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.SuspendLayout();
        // 
        // m_PanelUser
        // 
        this.m_PanelUser.Location = new System.Drawing.Point(5, 0);
        this.m_PanelUser.Margin = new System.Windows.Forms.Padding(0);
        this.m_PanelUser.Size = new System.Drawing.Size(657, 80);
        this.m_PanelUser.HeaderSubText = "Product Information";
        // 
        // m_THEBUTTON_Load
        // 
        this.m_THEBUTTON_Load.Location = new System.Drawing.Point(26, 297);
        this.m_THEBUTTON_Load.Name = "m_THEBUTTON_Load";
        this.m_THEBUTTON_Load.Size = new System.Drawing.Size(186, 60);
        this.m_THEBUTTON_Load.TabIndex = 23;
        this.m_THEBUTTON_Load.Text = "Validate My License";
        this.m_THEBUTTON_Load.UseVisualStyleBackColor = true;
        this.m_THEBUTTON_Load.Click += new System.EventHandler(this.LoadClick);
        // 
        // label3
        // 
        this.label3.Location = new System.Drawing.Point(23, 96);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(564, 57);
        this.label3.TabIndex = 28;
        this.label3.Text = "It seems you are running this program for the first time as v2012 because it look" +
"s like you still have a previous registered license of v2011. Please indicate wh" +
"ich type of license you want to register.";
        // 
        // label4
        // 
        this.label4.Location = new System.Drawing.Point(23, 267);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(438, 19);
        this.label4.TabIndex = 27;
        this.label4.Text = "License type to validate:";
        // 
        // m_THEBUTTON_buy
        // 
        this.m_THEBUTTON_buy.Location = new System.Drawing.Point(407, 214);
        this.m_THEBUTTON_buy.Name = "m_THEBUTTON_buy";
        this.m_THEBUTTON_buy.Size = new System.Drawing.Size(180, 36);
        this.m_THEBUTTON_buy.TabIndex = 22;
        this.m_THEBUTTON_buy.Text = "Buy a License";
        this.m_THEBUTTON_buy.UseVisualStyleBackColor = true;
        this.m_THEBUTTON_buy.Click += new System.EventHandler(this.BuyClick);
        // 
        // m_TEXTBOX_buyerName
        // 
        this.m_TEXTBOX_buyerName.Location = new System.Drawing.Point(26, 176);
        this.m_TEXTBOX_buyerName.Name = "m_TEXTBOX_buyerName";
        this.m_TEXTBOX_buyerName.Size = new System.Drawing.Size(349, 23);
        this.m_TEXTBOX_buyerName.TabIndex = 20;
        // 
        // m_TEXTBOX_buyerEmail
        // 
        this.m_TEXTBOX_buyerEmail.Location = new System.Drawing.Point(26, 221);
        this.m_TEXTBOX_buyerEmail.Name = "m_TEXTBOX_buyerEmail";
        this.m_TEXTBOX_buyerEmail.Size = new System.Drawing.Size(349, 23);
        this.m_TEXTBOX_buyerEmail.TabIndex = 21;
        // 
        // m_LABEL_buyerName
        // 
        this.m_LABEL_buyerName.AutoSize = true;
        this.m_LABEL_buyerName.Location = new System.Drawing.Point(23, 157);
        this.m_LABEL_buyerName.Name = "m_LABEL_buyerName";
        this.m_LABEL_buyerName.Size = new System.Drawing.Size(44, 15);
        this.m_LABEL_buyerName.TabIndex = 25;
        this.m_LABEL_buyerName.Text = "Name:";
        // 
        // m_LABEL_buyerEmail
        // 
        this.m_LABEL_buyerEmail.AutoSize = true;
        this.m_LABEL_buyerEmail.Location = new System.Drawing.Point(23, 202);
        this.m_LABEL_buyerEmail.Name = "m_LABEL_buyerEmail";
        this.m_LABEL_buyerEmail.Size = new System.Drawing.Size(95, 15);
        this.m_LABEL_buyerEmail.TabIndex = 26;
        this.m_LABEL_buyerEmail.Text = "Email Address:";
        // 
        // LicenseUpdateForm
        // 
        this.BackColor = System.Drawing.Color.White;
        this.Controls.Add(this.m_THEBUTTON_Load);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.label4);
        this.Controls.Add(this.m_THEBUTTON_buy);
        this.Controls.Add(this.m_TEXTBOX_buyerName);
        this.Controls.Add(this.m_TEXTBOX_buyerEmail);
        this.Controls.Add(this.m_LABEL_buyerName);
        this.Controls.Add(this.m_LABEL_buyerEmail);
        this.Margin = new System.Windows.Forms.Padding(0);
        this.Name = "LicenseUpdateForm";
        this.Size = new System.Drawing.Size(644, 401);
        this.UserClosing += new System.ComponentModel.CancelEventHandler(this.What);
        this.Controls.SetChildIndex(this.m_PanelUser, 0);
        this.Controls.SetChildIndex(this.m_LABEL_buyerEmail, 0);
        this.Controls.SetChildIndex(this.m_LABEL_buyerName, 0);
        this.Controls.SetChildIndex(this.m_TEXTBOX_buyerEmail, 0);
        this.Controls.SetChildIndex(this.m_TEXTBOX_buyerName, 0);
        this.Controls.SetChildIndex(this.m_THEBUTTON_buy, 0);
        this.Controls.SetChildIndex(this.label4, 0);
        this.Controls.SetChildIndex(this.label3, 0);
        this.Controls.SetChildIndex(this.m_THEBUTTON_Load, 0);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    /// <summary>
    /// Every user close reports FormResult.Retry to the host, whether or not validation succeeded.
    /// </summary>
    private void What(object sender, CancelEventArgs e)
    {
        Close(FormResult.Retry);
    }

    /// <summary>
    /// Wired to the Click of m_THEBUTTON_Load in InitializeComponent. When LSPR.ValidateLicense
    /// accepts the name and e-mail, both buttons are disabled so validation cannot run again; on
    /// failure the user is told and can retry.
    /// </summary>
    private void LoadClick(object sender, EventArgs e)
    {
        // The text boxes are passed exactly as typed. Nothing here trims them or rejects empty
        // values before validation.
        if (LSPR.ValidateLicense(m_TEXTBOX_buyerName.Text, m_TEXTBOX_buyerEmail.Text))
        {
            m_THEBUTTON_buy.Enabled = false;
            m_THEBUTTON_Load.Enabled = false;
        }
        else
            MessageBox.Show(LanguageService.GetResourceString("RegistrationCompleteWRONG"), ApplicationName);
    }

    /// <summary>
    /// Wired to the Click of m_THEBUTTON_buy in InitializeComponent; it only opens the purchase
    /// link and never validates.
    /// </summary>
    private void BuyClick(object sender, EventArgs e)
    {
        Support.VisitLink(MajorSettings.CONST_WebLinkBuy);
    }
}
