using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// A page of the start-up wizard, shown in a HostForm. The header control comes with the page
/// (the pages know it under four names). When the host shows the page it raises UserClosing,
/// the handlers the pages register under their various names; the handlers set the navigation
/// with SetResult (also SetNavigation, Close). When the user leaves the page with Next, the
/// StoreEventHandlers may keep it.
/// </summary>
public class BaseForm : UserControl
{
    private PageHeader _header = new PageHeader();
    private StoreEventHandler _leaving;

    public BaseForm()
    {
        Controls.Add(_header);
    }

    public PageHeader HeaderPanel { get { return _header; } }
    public PageHeader HtmlPanel { get { return _header; } }
    public PageHeader PageDescription { get { return _header; } }
    public PageHeader m_PanelUser { get { return _header; } }

    public FormResult Result { get; private set; }

    public event CancelEventHandler UserClosing;

    public void AddCancelHandler(CancelEventHandler handler) { UserClosing += handler; }
    public void RegisterSelecting(CancelEventHandler handler) { UserClosing += handler; }
    public void RegisterEvent(CancelEventHandler handler) { UserClosing += handler; }
    public void RegisterEvent(StoreEventHandler handler) { _leaving += handler; }

    public void SetResult(FormResult result) { Result = result; }
    public void SetNavigation(FormResult result) { Result = result; }
    public void Close(FormResult result) { Result = result; }

    internal void RaiseShown()
    {
        // The handle comes first, made while the page is hidden: a worker that the page starts
        // when it shows (the store reader) calls back on it from then on.
        if (!IsHandleCreated) CreateHandle();
        if (UserClosing != null) UserClosing(this, new CancelEventArgs());
    }

    /// <summary>
    /// True when the page may be left.
    /// </summary>
    internal bool RaiseLeaving()
    {
        ClosingArgs e = new ClosingArgs();
        if (_leaving != null) _leaving(this, e);
        return !e.Cancel;
    }
}

/// <summary>
/// The same page under the name some pages use.
/// </summary>
public class WizardPageBase : BaseForm
{
}
