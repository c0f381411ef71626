using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Belmetra;

/// <summary>
/// The start-up wizard's window. Its pages (BaseForm) are added to Controls and shown one at a
/// time. Next lets the page's StoreEventHandlers keep it, else shows the next page; on the last
/// page (Finish) the dialog ends with OK. Back is offered unless the page set NextWithoutBack.
/// Cancel ends the dialog with Cancel.
/// </summary>
public class HostForm : Form
{
    public Button NextButton = new Button();
    private Button _backButton = new Button();
    private Button _cancelButton = new Button();
    private List<BaseForm> _pages = new List<BaseForm>();
    private int _current = -1;
    /// <summary>
    /// The folder page's "start indexing when finished" box, ticked by default.
    /// </summary>
    private bool _autoStart = true;
    private string _userInformation;

    public HostForm()
    {
        Font = ApplicationBase.Font;
        Text = ApplicationBase.ApplicationName;
        ClientSize = new Size(740, 680);
        StartPosition = FormStartPosition.CenterScreen;
        Panel bar = new Panel();
        bar.Dock = DockStyle.Bottom;
        bar.Size = new Size(ClientSize.Width, 44);
        AddButton(bar, _backButton, "WIZBack", 380, (s, e) => ShowPage(_current - 1));
        AddButton(bar, NextButton, "WIZNext", 500, (s, e) => Next());
        AddButton(bar, _cancelButton, "WIZCancel", 620, null);
        _cancelButton.DialogResult = DialogResult.Cancel;
        CancelButton = _cancelButton;
        Controls.Add(bar);
    }

    /// <summary>
    /// The wizard of the first start: welcome, the owner's addresses, the local store, the stores
    /// to index, and the licence while none is registered. On Finish the addresses go into the
    /// settings and indexing starts when the folder page's box stayed ticked; the caller saves
    /// the settings. True on Finish.
    /// </summary>
    public static bool ShowStartWizard()
    {
        StoreSyncInfo root = ApplicationBase.Settings.Root;
        // The address page shows the addresses of the profile's session.
        ApplicationBase.MyOutlookConnector.EnsureOL(null, false, "ShowStartWizard", true);
        using (HostForm host = new HostForm())
        {
            host.Controls.Add(new AboutPanel(host));
            host.Controls.Add(new ProfileAddressPage(host));
            host.Controls.Add(new LocalStorePage(host));
            host.Controls.Add(new FolderSyncForm(host));
            if (!ApplicationBase.LSPR.IsLicensed())
                host.Controls.Add(new LicenseForm(host));
            if (host.ShowDialog() != DialogResult.OK)
            {
                // The pages set up a new root as they are built and filled: Cancel keeps the old one.
                ApplicationBase.Settings.Root = root;
                return false;
            }
            if (host._userInformation != null)
            {
                ApplicationBase.Settings.OwnerAddresses = host._userInformation;
                ApplicationBase.Settings.ApplyChanges();
            }
            if (host._autoStart)
                IndexerJob.StartIndexing(false, false, false);
            return true;
        }
    }

    public void SetAutoStart(bool autoStart)
    {
        _autoStart = autoStart;
    }

    public void SetUserInformation(string text)
    {
        _userInformation = text;
    }

    private static void AddButton(Panel bar, Button button, string text, int x, EventHandler click)
    {
        button.Text = LanguageService.GetResourceString(text);
        button.SetBounds(x, 8, 110, 28);
        button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        if (click != null)
            button.Click += click;
        bar.Controls.Add(button);
    }

    protected override void OnControlAdded(ControlEventArgs e)
    {
        base.OnControlAdded(e);
        BaseForm page = e.Control as BaseForm;
        if (page != null)
        {
            page.Dock = DockStyle.Fill;
            page.Visible = false;
            _pages.Add(page);
        }
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        if (_pages.Count > 0)
            ShowPage(0);
    }

    /// <summary>
    /// The page comes to the front so it fills the space above the buttons. Next is enabled
    /// before the page's handlers run, since they may disable it; the page shows (and loads) after
    /// them, so Next is not clicked while it loads.
    /// </summary>
    private void ShowPage(int index)
    {
        if (_current >= 0)
            _pages[_current].Visible = false;
        _current = index;
        BaseForm page = _pages[index];
        NextButton.Enabled = true;
        NextButton.Text = LanguageService.GetResourceString(index == _pages.Count - 1 ? "WIZFinish" : "WIZNext");
        page.RaiseShown();
        page.BringToFront();
        page.Visible = true;
        _backButton.Enabled = index > 0 && page.Result != FormResult.NextWithoutBack;
    }

    private void Next()
    {
        if (!_pages[_current].RaiseLeaving())
            return;
        if (_current < _pages.Count - 1)
            ShowPage(_current + 1);
        else
            DialogResult = DialogResult.OK;
    }
}
