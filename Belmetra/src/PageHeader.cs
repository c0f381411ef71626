using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The title and text at the top of a wizard page (BaseForm). The pages name it HeaderPanel,
/// HtmlPanel, PageDescription or m_PanelUser and call its two texts by different names.
/// </summary>
public sealed class PageHeader : UserControl
{
    private Label _title = new Label();
    private Label _text = new Label();

    public PageHeader()
    {
        _text.Dock = DockStyle.Fill;
        _title.Dock = DockStyle.Top;
        _title.Height = 28;
        _title.Font = new Font(SystemFonts.MessageBoxFont.FontFamily, 12F, FontStyle.Bold);
        Controls.Add(_text);
        Controls.Add(_title);
        Size = new Size(600, 80);
        Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    }

    public string HeaderText
    {
        get { return _title.Text; }
        set { _title.Text = value; }
    }

    public string HeaderSubText
    {
        get { return _text.Text; }
        set { _text.Text = value; }
    }

    public void SetTitle(string text) { HeaderText = text; }
    public void SetCaption(string text) { HeaderText = text; }
    public void SetMessage(string text) { HeaderSubText = text; }
    public void SetText(string text) { HeaderSubText = text; }
    public void SetDescription(string text) { HeaderSubText = text; }
}
