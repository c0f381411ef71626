using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using Belmetra;

public sealed class AboutPanel : BaseForm
{
	private IContainer components = null;
	private Label messageLabel;
	private PictureBox belmetraLogoImage;
	private PictureBox melridorLogoImage;
	private HostForm host;

	public AboutPanel(HostForm hostForm)
	{
		host = hostForm;
		Font = host.Font;
		InitializeComponent();
		messageLabel.Text = LanguageService.GetResourceString("GetStarted");
		HeaderPanel.SetTitle(LanguageService.GetResourceString("GetStartedTitle"));
		HeaderPanel.SetMessage(LanguageService.GetResourceString("GetStartedMessage"));
	}

	public HostForm GetHost()
	{
		return host;
	}

	public void SetHost(HostForm hostForm)
	{
		host = hostForm;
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
        ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutPanel));
        messageLabel = new Label();
        belmetraLogoImage = new PictureBox();
        melridorLogoImage = new PictureBox();
        ((ISupportInitialize)(belmetraLogoImage)).BeginInit();
        ((ISupportInitialize)(melridorLogoImage)).BeginInit();
        SuspendLayout();
        HeaderPanel.Location = new Point(16, 15);
        HeaderPanel.Size = new Size(678, 106);
        HeaderPanel.SetMessage("GetStartedMessage2");
        messageLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        messageLabel.Font = new Font("Segoe UI", 12F);
        messageLabel.Location = new Point(20, 85);
        messageLabel.Name = "messageLabel";
        messageLabel.Size = new Size(642, 334);
        messageLabel.TabIndex = 14;
        messageLabel.Text = "GetStartedMessage";
        belmetraLogoImage.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
        belmetraLogoImage.BackgroundImageLayout = ImageLayout.None;
        belmetraLogoImage.Image = (Image)(resources.GetObject("belmetraLogoImage.Image"));
        belmetraLogoImage.Location = new Point(81, 422);
        belmetraLogoImage.Name = "belmetraLogoImage";
        belmetraLogoImage.Size = new Size(234, 74);
        belmetraLogoImage.SizeMode = PictureBoxSizeMode.Zoom;
        belmetraLogoImage.TabIndex = 17;
        belmetraLogoImage.TabStop = false;
        melridorLogoImage.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
        melridorLogoImage.BackgroundImageLayout = ImageLayout.None;
        melridorLogoImage.Image = (Image)(resources.GetObject("melridorLogoImage.Image"));
        melridorLogoImage.Location = new Point(367, 422);
        melridorLogoImage.Name = "melridorLogoImage";
        melridorLogoImage.Size = new Size(261, 104);
        melridorLogoImage.SizeMode = PictureBoxSizeMode.Zoom;
        melridorLogoImage.TabIndex = 18;
        melridorLogoImage.TabStop = false;
        BackColor = Color.White;
        Controls.Add(melridorLogoImage);
        Controls.Add(belmetraLogoImage);
        Controls.Add(messageLabel);
        Name = "welcomePanel1";
        Size = new Size(731, 616);
        AddCancelHandler(new CancelEventHandler(HandleCancel));
        Controls.SetChildIndex(HeaderPanel, 0);
        Controls.SetChildIndex(messageLabel, 0);
        Controls.SetChildIndex(belmetraLogoImage, 0);
        Controls.SetChildIndex(melridorLogoImage, 0);
        ((ISupportInitialize)(belmetraLogoImage)).EndInit();
        ((ISupportInitialize)(melridorLogoImage)).EndInit();
        ResumeLayout(false);
    }

    private void HandleCancel(object sender, CancelEventArgs e)
	{
		SetResult(FormResult.Cancel);
	}
}
