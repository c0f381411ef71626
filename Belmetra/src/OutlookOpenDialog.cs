/*
 * A modal prompt with one label and four buttons. Each button's Click handler stores an
 * OutlookOpenMode in the public OpenMode field and sets DialogResult to Yes or No, which closes
 * the form when it is shown with ShowDialog. The constructor then swaps the designer texts for
 * localized ones.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Belmetra;

public sealed class OutlookOpenDialog : Form {
	public OutlookOpenDialog() {
		this.InitializeComponent();
		// Runs after InitializeComponent so that these localized texts replace the raw texts that
		// the designer code assigns.
		this.Text = LanguageService.GetResourceString(ResourceStrings.GetString(-2120028735));
		this.label1.Text = LanguageService.GetResourceString(ResourceStrings.GetString(-2119983900));
		this.button1.Text = LanguageService.GetResourceString(ResourceStrings.GetString(-2120028808));
		this.button2.Text = LanguageService.GetResourceString(ResourceStrings.GetString(-2120028822));
		this.button3.Text = LanguageService.GetResourceString(ResourceStrings.GetString(-2120028857));
		this.button4.Text = LanguageService.GetResourceString(ResourceStrings.GetString(-2120028865));
	}

	private void button1_Click(object b, EventArgs c) {
		this.OpenMode = OutlookOpenMode.OutlookOpenModeAlways;
		base.DialogResult = DialogResult.Yes;
	}

	/// <summary>
	/// Both button2 and button3 store OutlookOpenModeAsk; only Yes versus No tells them apart.
	/// </summary>
	private void button2_Click(object b, EventArgs c) {
		this.OpenMode = OutlookOpenMode.OutlookOpenModeAsk;
		base.DialogResult = DialogResult.Yes;
	}

	private void button3_Click(object b, EventArgs c) {
		this.OpenMode = OutlookOpenMode.OutlookOpenModeAsk;
		base.DialogResult = DialogResult.No;
	}

	private void button4_Click(object b, EventArgs c) {
		this.OpenMode = OutlookOpenMode.OutlookOpenModeNever;
		base.DialogResult = DialogResult.No;
	}

	protected override void Dispose(bool b) {
		if (b && this.components != null) {
			this.components.Dispose();
		}
		base.Dispose(b);
	}

	private void InitializeComponent() {
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(OutlookOpenDialog));
		this.label1 = new Label();
		this.button1 = new Button();
		this.button3 = new Button();
		this.button2 = new Button();
		this.button4 = new Button();
		base.SuspendLayout();
		this.label1.AutoSize = true;
		this.label1.Font = new Font(ResourceStrings.GetString(-2120059221), 10.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.label1.Location = new Point(12, 18);
		this.label1.Margin = new Padding(4, 0, 4, 0);
		this.label1.Name = ResourceStrings.GetString(-2120074761);
		this.label1.Size = new Size(441, 20);
		this.label1.TabIndex = 1;
		this.label1.Text = ResourceStrings.GetString(-2119983900);
		this.button1.DialogResult = DialogResult.OK;
		this.button1.Font = new Font(ResourceStrings.GetString(-2120059221), 10.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.button1.Location = new Point(16, 60);
		this.button1.Margin = new Padding(4);
		this.button1.Name = ResourceStrings.GetString(-2120046016);
		this.button1.Size = new Size(157, 44);
		this.button1.TabIndex = 2;
		this.button1.Text = ResourceStrings.GetString(-2120028808);
		this.button1.UseVisualStyleBackColor = true;
		this.button1.Click += this.button1_Click;
		this.button3.DialogResult = DialogResult.Cancel;
		this.button3.Font = new Font(ResourceStrings.GetString(-2120059221), 10.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.button3.Location = new Point(347, 60);
		this.button3.Margin = new Padding(4);
		this.button3.Name = ResourceStrings.GetString(-2120046026);
		this.button3.Size = new Size(157, 44);
		this.button3.TabIndex = 3;
		this.button3.Text = ResourceStrings.GetString(-2120028857);
		this.button3.UseVisualStyleBackColor = true;
		this.button3.Click += this.button3_Click;
		this.button2.DialogResult = DialogResult.OK;
		this.button2.Font = new Font(ResourceStrings.GetString(-2120059221), 10.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.button2.Location = new Point(181, 60);
		this.button2.Margin = new Padding(4);
		this.button2.Name = ResourceStrings.GetString(-2120188209);
		this.button2.Size = new Size(157, 44);
		this.button2.TabIndex = 4;
		this.button2.Text = ResourceStrings.GetString(-2120028822);
		this.button2.UseVisualStyleBackColor = true;
		this.button2.Click += this.button2_Click;
		this.button4.DialogResult = DialogResult.Cancel;
		this.button4.Font = new Font(ResourceStrings.GetString(-2120059221), 10.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.button4.Location = new Point(512, 60);
		this.button4.Margin = new Padding(4);
		this.button4.Name = ResourceStrings.GetString(-2120188227);
		this.button4.Size = new Size(157, 44);
		this.button4.TabIndex = 5;
		this.button4.Text = ResourceStrings.GetString(-2120028865);
		this.button4.UseVisualStyleBackColor = true;
		this.button4.Click += this.button4_Click;
		base.AutoScaleDimensions = new SizeF(8f, 16f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(684, 117);
		base.Controls.Add(this.button4);
		base.Controls.Add(this.button2);
		base.Controls.Add(this.button3);
		base.Controls.Add(this.button1);
		base.Controls.Add(this.label1);
		base.FormBorderStyle = FormBorderStyle.FixedSingle;
		base.Icon = (Icon)componentResourceManager.GetObject(ResourceStrings.GetString(-2120060715));
		base.Margin = new Padding(4);
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = ResourceStrings.GetString(-2120188253);
		base.ShowInTaskbar = false;
		this.Text = ResourceStrings.GetString(-2120028735);
		base.ResumeLayout(false);
		base.PerformLayout();
	}

	/// <summary>
	/// Holds the enum's default until a button handler runs.
	/// </summary>
	public OutlookOpenMode OpenMode;

	private IContainer components;

	private Label label1;

	private Button button1;

	private Button button3;

	private Button button2;

	private Button button4;
}
