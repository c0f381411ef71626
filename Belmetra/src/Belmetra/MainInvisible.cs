/*
 * Runs a hidden form that hosts a system-tray icon and its context menu, sending menu choices and
 * typed text to the ApplicationBase dialogs. The constructor builds the menu and swaps in
 * localized labels. The tray icon exists only between InitNotifyIcon(true) and
 * InitNotifyIcon(false) or MyClose, so the icon and tooltip setters do nothing while it is absent.
 * The Enter key in the menu's text box and the Search item both pass the box's text to
 * ShowSearchDialog, and a double-click on the icon opens an empty search.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Belmetra
{
    public class MainInvisible : Form
    {
        private ApplicationBase _appBase;
        private NotifyIcon _notifyIcon;
        private IContainer components;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem ToolStripMenuItemIndexer;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem searchToolStripMenuItem;
        private ToolStripTextBox toolStripTextBox1;

        public ApplicationBase AppBase
        {
            get
            {
                return _appBase;
            }
            set
            {
                _appBase = value;
            }
        }

        public NotifyIcon NotifyIcon
        {
            get
            {
                return _notifyIcon;
            }
            set
            {
                _notifyIcon = value;
            }
        }

        public MainInvisible(ApplicationBase appBase)
        {
            Visible = false;
            _appBase = appBase;
            InitializeComponent();
            // Must follow InitializeComponent, because the menu items it relabels are created
            // there.
            UpdateUI();
            Visible = false;// HIDE OUR MAIN WINDOW !!! THIS IS AN INVISIBLE WINDOW WITH NOTIFY ICON !!!
        }

        private void UpdateUI()
        {
            ToolStripMenuItemIndexer.Text = LanguageService.GetResourceString("IndexerContextIndexer");
            optionsToolStripMenuItem.Text = LanguageService.GetResourceString("IndexerContextOptions");
            searchToolStripMenuItem.Text = LanguageService.GetResourceString("IndexerContextSearch");
        }

        /// <summary>
        /// Only the tray icon is removed; the form itself stays alive.
        /// </summary>
        public void MyClose()
        {
            InitNotifyIcon(false);
        }

        /// <summary>
        /// Changes the icon only while the tray icon exists and is shown. With false it restores
        /// the form's own icon, which InitializeComponent loaded from resources. Failures, such as
        /// a missing embedded index.ico, are logged to file instead of thrown.
        /// </summary>
        public void SetNotifyIconStateIndexing(bool indexing)
        {
            try
            {
                if (_notifyIcon != null)
                {
                    if (_notifyIcon.Visible)
                    {
                        if (indexing)
                        {
                            // This Icon constructor loads an embedded resource scoped to the
                            // namespace of this type.
                            var iNew = new Icon(GetType(), "index.ico");
                            _notifyIcon.Icon = iNew;
                        }
                        else
                        {
                            _notifyIcon.Icon = Icon;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogToFile("notify", e);
            }
        }

        /// <summary>
        /// An empty string resets the tooltip, so "" shows ApplicationName and any other text is
        /// shown as is. If the setter throws, for example on text longer than the tray allows, the
        /// exception is swallowed.
        /// </summary>
        public void ShowProgressInSystray(string p)
        {
            if (NotifyIcon == null)
            {
                return;
            }
            try
            {
                if (p == "")
                {
                    NotifyIcon.Text = ApplicationBase.ApplicationName;
                }
                else
                {
                    NotifyIcon.Text = p;
                }
            }
            catch (Exception e)
            {
                Logger.NoLog(e);
            }
        }

        /// <summary>
        /// The icon is built lazily once, and later true calls just show it again. A false call
        /// disposes it and clears the field, so the next true call builds a new icon with its
        /// handler attached.
        /// </summary>
        public void InitNotifyIcon(bool visible)
        {
            try
            {
                if (visible)
                {
                    if (_notifyIcon == null)
                    {
                        // Owning the icon by the components container means Dispose(true) also
                        // releases it.
                        _notifyIcon = new NotifyIcon(components);
                        _notifyIcon.ContextMenuStrip = contextMenuStrip1;
                        _notifyIcon.DoubleClick += _notifyIcon_DoubleClick;
                        _notifyIcon.Icon = Icon;
                        _notifyIcon.Text = ApplicationBase.ApplicationName;
                    }
                    _notifyIcon.Visible = true;
                }
                else
                {
                    if (_notifyIcon != null)
                    {
                        _notifyIcon.Visible = false;
                        _notifyIcon.Dispose();
                        _notifyIcon = null;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.NoLog(e);
            }
        }

        private void toolStripTextBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Either character counts as Enter.
            if (e.KeyChar == '\r' || e.KeyChar == '\n')
            {
                var s = toolStripTextBox1.Text;
                e.Handled = true; // disable the default beep when pressing the enter key
                // The box is cleared before the dialog opens, so it is empty the next time the
                // menu shows.
                toolStripTextBox1.Clear();
                _appBase.ShowSearchDialog(s);
            }
        }

        /// <summary>
        /// Wired to the Indexer menu item in InitializeComponent.
        /// </summary>
        private void xXXXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _appBase.ShowIndexerDialog();
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _appBase.ShowOptionsDialog(true);
        }

        private void _notifyIcon_DoubleClick(object sender, EventArgs e)
        {
            // trigger a search dialog
            toolStripTextBox1.Clear();
            _appBase.ShowSearchDialog("");
        }

        private void searchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Takes the same path as pressing Enter in the text box.
            var s = toolStripTextBox1.Text;
            toolStripTextBox1.Clear();
            _appBase.ShowSearchDialog(s);
        }

        protected override void Dispose(bool disposing)
        {
            // The container holds the context menu and any tray icon that is still alive.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the five menu entries in display order; the Text values here are defaults that
        /// UpdateUI replaces.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof (MainInvisible));
            contextMenuStrip1 = new ContextMenuStrip(components);
            ToolStripMenuItemIndexer = new ToolStripMenuItem();
            optionsToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            searchToolStripMenuItem = new ToolStripMenuItem();
            toolStripTextBox1 = new ToolStripTextBox();
            contextMenuStrip1.SuspendLayout();
            SuspendLayout();
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] {ToolStripMenuItemIndexer, optionsToolStripMenuItem, toolStripSeparator1, searchToolStripMenuItem, toolStripTextBox1});
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new Size(161, 99);
            ToolStripMenuItemIndexer.Image = (Image) resources.GetObject("ToolStripMenuItemIndexer.Image");
            ToolStripMenuItemIndexer.Name = "ToolStripMenuItemIndexer";
            ToolStripMenuItemIndexer.Size = new Size(160, 22);
            ToolStripMenuItemIndexer.Text = "Indexer";
            ToolStripMenuItemIndexer.Click += xXXXToolStripMenuItem_Click;
            optionsToolStripMenuItem.Image = (Image) resources.GetObject("optionsToolStripMenuItem.Image");
            optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            optionsToolStripMenuItem.Size = new Size(160, 22);
            optionsToolStripMenuItem.Text = "Options";
            optionsToolStripMenuItem.Click += optionsToolStripMenuItem_Click;
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(157, 6);
            searchToolStripMenuItem.Image = (Image) resources.GetObject("searchToolStripMenuItem.Image");
            searchToolStripMenuItem.Name = "searchToolStripMenuItem";
            searchToolStripMenuItem.Size = new Size(160, 22);
            searchToolStripMenuItem.Text = "Search";
            searchToolStripMenuItem.Click += searchToolStripMenuItem_Click;
            toolStripTextBox1.BackColor = SystemColors.Info;
            toolStripTextBox1.BorderStyle = BorderStyle.FixedSingle;
            toolStripTextBox1.Name = "toolStripTextBox1";
            toolStripTextBox1.Size = new Size(100, 21);
            toolStripTextBox1.KeyPress += toolStripTextBox1_KeyPress;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(40, 36);
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon) resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "MainInvisible";
            ShowIcon = false;
            ShowInTaskbar = false;
            contextMenuStrip1.ResumeLayout(false);
            contextMenuStrip1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
