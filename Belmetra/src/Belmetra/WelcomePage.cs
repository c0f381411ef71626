/*
 * Shows the first wizard page: a welcome heading with the setup application name, localized intro
 * text, and a hidden browser pointed at a URL from Support. Free-by-setup installs use the hidden
 * picture box's image as the page background. Each time the page is activated, it sets the version
 * label and offers only the Next button.
 */
using System;
using Wizard.UI;
using System.Windows.Forms;


namespace Belmetra
{
    public class WelcomePage : Wizard.UI.ExternalWizardPage
    {
        private Label labelVersion;
        private System.ComponentModel.IContainer components;
        private WebBrowser webBrowser1;
        private Label labelText;
        private Label labelWizzardWelcomeText;
        private PictureBox pictureBox1;

        private MyWizardSheet _Sheet;

        public MyWizardSheet Sheet
        {
            get { return _Sheet; }
            set { _Sheet = value; }
        }

        public WelcomePage(MyWizardSheet ws)
        {
            _Sheet = ws;
            this.Font = _Sheet.Font;

            InitializeComponent();

            
                // The picture box is never visible; it only supplies the alternate background
                // image.
                if (ApplicationBase.LSPR.FreeBySetup)
                {
                    this.BackgroundImage = pictureBox1.BackgroundImage;
                }
            
            this.AutoScaleMode = AutoScaleMode.None;

            labelWizzardWelcomeText.Text = LanguageService.GetResourceString("WizzardWelcomeCaption") + " " + ApplicationBase.ApplicationNameSetup;

            labelText.Text = LanguageService.GetResourceString("WizzardFirstPageText");

            webBrowser1.Url = new Uri( Support.GetWelcomeInfoURL());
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WelcomePage));
            this.labelVersion = new System.Windows.Forms.Label();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.labelText = new System.Windows.Forms.Label();
            this.labelWizzardWelcomeText = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelVersion
            // 
            this.labelVersion.ForeColor = System.Drawing.Color.Gray;
            this.labelVersion.Location = new System.Drawing.Point(379, 12);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labelVersion.Size = new System.Drawing.Size(216, 18);
            this.labelVersion.TabIndex = 8;
            this.labelVersion.Text = "label2";
            // 
            // webBrowser1
            // 
            this.webBrowser1.AllowNavigation = false;
            this.webBrowser1.AllowWebBrowserDrop = false;
            this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser1.Location = new System.Drawing.Point(535, 33);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.Size = new System.Drawing.Size(57, 20);
            this.webBrowser1.TabIndex = 9;
            this.webBrowser1.TabStop = false;
            this.webBrowser1.Visible = false;
            this.webBrowser1.WebBrowserShortcutsEnabled = false;
            // 
            // labelText
            // 
            this.labelText.Location = new System.Drawing.Point(39, 225);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(524, 178);
            this.labelText.TabIndex = 10;
            this.labelText.Text = "label1";
            // 
            // labelWizzardWelcomeText
            // 
            this.labelWizzardWelcomeText.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWizzardWelcomeText.Location = new System.Drawing.Point(36, 184);
            this.labelWizzardWelcomeText.Name = "labelWizzardWelcomeText";
            this.labelWizzardWelcomeText.Size = new System.Drawing.Size(570, 41);
            this.labelWizzardWelcomeText.TabIndex = 11;
            this.labelWizzardWelcomeText.Text = "Willkommen bei Belmetra 2010 Professional";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(30, 30);
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // WelcomePage
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.labelWizzardWelcomeText);
            this.Controls.Add(this.pictureBox1);
            this.Name = "WelcomePage";
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.Page_SetActive);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Only Next is offered, so this page has no Back button.
        /// </summary>
        private void Page_SetActive(object sender, System.ComponentModel.CancelEventArgs e)
        {
            

            labelVersion.Text = "3.0.1.1830";

            SetWizardButtons(WizardButtons.Next);
        }


        private  void label4_Click(object sender, EventArgs e)
        {

        }




    }
}
