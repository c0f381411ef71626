/*
 * Shows a modal purchase prompt for the unregistered or free edition. The constructor stores the
 * free flag, and UpdateUI fills the localized label with the matching product name. When the form
 * is shown, it loads a German or English page into the embedded browser and relabels the use
 * button. The form has no control box, so the use button, which returns OK, is the on-screen way
 * to close it. Buy opens the purchase link and leaves the dialog open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;



namespace Belmetra {
    public class TrialDialog : Form {
        // ----------
        // Data
        // ----------
        static bool _isFree = false;
        // ----------
        // Controls
        // ----------
        private IContainer components;
        private Label label1;
        private Button buttonBuy;
        private Button buttonUse;
        private WebBrowser webBrowser1;
        // ----------
        // Constructor
        // ----------
        public TrialDialog(bool isFree) {
            _isFree = isFree;
            InitializeComponent();
            UpdateUI();
        }
        // ----------
        // Designer
        // ----------
        protected override void Dispose(bool disposing) {
            if ( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            var resources = new ComponentResourceManager(typeof(TrialDialog));
            label1 = new Label();
            buttonBuy = new Button();
            buttonUse = new Button();
            webBrowser1 = new WebBrowser();
            SuspendLayout();
            // label1
            label1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label1.Location = new Point(9, 458);
            label1.Name = "label1";
            label1.Size = new Size(684, 38);
            label1.TabIndex = 0;
            label1.Text = resources.GetString("label1.Text");
            label1.TextAlign = ContentAlignment.MiddleLeft;
            // buttonBuy
            buttonBuy.Location = new Point(12, 510);
            buttonBuy.Name = "buttonBuy";
            buttonBuy.Size = new Size(201, 30);
            buttonBuy.TabIndex = 0;
            buttonBuy.Text = "Jetzt kaufen";
            buttonBuy.UseVisualStyleBackColor = true;
            buttonBuy.Click += new EventHandler(buttonBuy_Click);
            // buttonUse
            buttonUse.DialogResult = DialogResult.OK;
            buttonUse.Location = new Point(495, 510);
            buttonUse.Name = "buttonUse";
            buttonUse.Size = new Size(201, 30);
            buttonUse.TabIndex = 2;
            buttonUse.Text = "Use unregistered Version...";
            buttonUse.UseVisualStyleBackColor = true;
            buttonUse.Click += new EventHandler(buttonUse_Click);
            // webBrowser1
            webBrowser1.AllowWebBrowserDrop = false;
            webBrowser1.IsWebBrowserContextMenuEnabled = false;
            webBrowser1.Location = new Point(12, 12);
            webBrowser1.MinimumSize = new Size(20, 20);
            webBrowser1.Name = "webBrowser1";
            webBrowser1.Size = new Size(684, 443);
            webBrowser1.TabIndex = 14;
            webBrowser1.TabStop = false;
            webBrowser1.Url = new Uri("about:blank", UriKind.Absolute);
            webBrowser1.WebBrowserShortcutsEnabled = false;
            webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(webBrowser1_DocumentCompleted);
            // TrialDialog
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(708, 552);
            ControlBox = false;
            Controls.Add(label1);
            Controls.Add(buttonUse);
            Controls.Add(buttonBuy);
            Controls.Add(webBrowser1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon) resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TrialDialog";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Belmetra 2010 Professional (Unregistered)";
            ResumeLayout(false);
        }
        // ----------
        // Private methods
        // ----------
        private void UpdateUI() {
            var productName = "Belmetra unregistered";
            if ( _isFree ) {
                productName = "Belmetra Free";
            }
            // The TrialLabel format string receives the product name as its first argument.
            label1.Text = String.Format(LanguageService.GetResourceString("TrialLabel"), productName);
            buttonBuy.Text = LanguageService.GetResourceString("TrialButtonBuy");
        }
        // ----------
        // Event handers
        // ----------
        protected override void OnShown(EventArgs e) {
            base.OnShown(e);
            try {
                // Any failure while building the Uri or setting Url is logged under "web", and the
                // dialog still shows.
                if ( LanguageService.GetLanguage() == LanguageCode.Deutsch ) {
                    webBrowser1.Url = new Uri(MajorSettings.CONST_TrialURL_DE);
                }
                else {
                    webBrowser1.Url = new Uri(MajorSettings.CONST_TrialURL_EN);
                }
            }
            catch ( Exception ex ) {
                Logger.LogToFile("web", ex);
            }
            // Pumps pending messages and repaints so navigation and drawing can start before the
            // button text changes.
            Application.DoEvents();
            Refresh();
            // The button is disabled only while its text is swapped, then enabled again.
            buttonUse.Enabled = false;
            buttonUse.Text = LanguageService.GetResourceString("TrialButtonUseUnregistered");
            if ( _isFree ) {
                buttonUse.Text = LanguageService.GetResourceString("TrialButtonUseFree");
            }
            buttonUse.Enabled = true;
            Application.DoEvents();
            Refresh();
        }
        private void buttonBuy_Click(object sender, EventArgs e) {
            // Opens the purchase link without closing the dialog.
            Support.VisitLink(MajorSettings.CONST_WebLinkBuy);
        }
        private void buttonUse_Click(object sender, EventArgs e) {
        }
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) {
        }
        private void linkLabelUpgrade_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            Support.VisitLink(MajorSettings.CONST_WebLinkUpgradeFrom2);
        }
    }
}
