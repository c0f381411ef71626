/*
 * Builds a picker whose whole state lives in its controls, all created in InitializeComponent
 * before Initialize runs. Closing needs no handler: the OK and Cancel buttons carry DialogResult
 * values, so clicking either ends a ShowDialog call with that result.
 */
using System;
using System.Windows.Forms;
using Belmetra;

/// <summary>
/// Fixed-size dialog with a source list, a kind list, a path box with a browse button and a preview
/// box. Initialize and the browse handler have empty bodies, so nothing fills the lists or reacts
/// to the choice.
/// </summary>
public sealed class PathSelectionDialog : System.Windows.Forms.Form
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.Button cancelButton;
    private System.Windows.Forms.ComboBox sourceComboBox;
    private System.Windows.Forms.ComboBox kindComboBox;
    private System.Windows.Forms.TextBox pathTextBox;
    private System.Windows.Forms.Button browseButton;
    private System.Windows.Forms.TextBox previewTextBox;
    /// <summary>
    /// Created with the instance, so from construction on it is an empty list rather than null.
    /// </summary>
    private System.Collections.ArrayList entries = new System.Collections.ArrayList();
    public PathSelectionDialog()
    {
        InitializeComponent();
        // Called after InitializeComponent so that any setup here can rely on every control
        // already existing.
        Initialize();
    }
    /// <summary>
    /// Only the designer container is disposed here. The child controls are released by the base
    /// Form.
    /// </summary>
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PathSelectionDialog));
        okButton = new System.Windows.Forms.Button();
        cancelButton = new System.Windows.Forms.Button();
        sourceComboBox = new System.Windows.Forms.ComboBox();
        kindComboBox = new System.Windows.Forms.ComboBox();
        pathTextBox = new System.Windows.Forms.TextBox();
        browseButton = new System.Windows.Forms.Button();
        previewTextBox = new System.Windows.Forms.TextBox();
        SuspendLayout();
        okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        okButton.Location = new System.Drawing.Point(374,139);
        okButton.Name = ResourceStrings.Get(-2120046016);
        okButton.Size = new System.Drawing.Size(97,36);
        okButton.TabIndex = 0;
        okButton.Text = ResourceStrings.Get(-2120086877);
        okButton.UseVisualStyleBackColor = true;
        okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        cancelButton.Location = new System.Drawing.Point(477,139);
        cancelButton.Name = ResourceStrings.Get(-2120046026);
        cancelButton.Size = new System.Drawing.Size(97,36);
        cancelButton.TabIndex = 1;
        cancelButton.Text = ResourceStrings.Get(-2120059317);
        cancelButton.UseVisualStyleBackColor = true;
        cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        sourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        sourceComboBox.FormattingEnabled = true;
        sourceComboBox.Location = new System.Drawing.Point(12,30);
        sourceComboBox.Name = ResourceStrings.Get(-2120188298);
        sourceComboBox.Size = new System.Drawing.Size(175,21);
        sourceComboBox.TabIndex = 2;
        kindComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        kindComboBox.FormattingEnabled = true;
        kindComboBox.Location = new System.Drawing.Point(193,30);
        kindComboBox.Name = ResourceStrings.Get(-2120188314);
        kindComboBox.Size = new System.Drawing.Size(113,21);
        kindComboBox.TabIndex = 3;
        pathTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        pathTextBox.Location = new System.Drawing.Point(312,31);
        pathTextBox.Name = ResourceStrings.Get(-2120025641);
        pathTextBox.Size = new System.Drawing.Size(262,20);
        pathTextBox.TabIndex = 4;
        browseButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        browseButton.Location = new System.Drawing.Point(477,57);
        browseButton.Name = ResourceStrings.Get(-2120188330);
        browseButton.Size = new System.Drawing.Size(97,36);
        browseButton.TabIndex = 5;
        browseButton.Text = ResourceStrings.Get(-2120188340);
        browseButton.UseVisualStyleBackColor = true;
        browseButton.Click += new System.EventHandler(BrowseButton_Click);
        previewTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        previewTextBox.BackColor = System.Drawing.Color.White;
        previewTextBox.Location = new System.Drawing.Point(12,106);
        previewTextBox.Name = ResourceStrings.Get(-2120188355);
        previewTextBox.Size = new System.Drawing.Size(562,20);
        previewTextBox.TabIndex = 6;
        AutoScaleDimensions = new System.Drawing.SizeF(6,13);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(580,187);
        Controls.Add(previewTextBox);
        Controls.Add(browseButton);
        Controls.Add(pathTextBox);
        Controls.Add(kindComboBox);
        Controls.Add(sourceComboBox);
        Controls.Add(cancelButton);
        Controls.Add(okButton);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        Icon = (System.Drawing.Icon)resources.GetObject(ResourceStrings.Get(-2120060715));
        MaximizeBox = false;
        MinimizeBox = false;
        Name = ResourceStrings.Get(-2120188372);
        Text = ResourceStrings.Get(-2120188410);
        ResumeLayout(false);
        PerformLayout();
    }
    private void Initialize()
    {
    }
    private void BrowseButton_Click(object sender, System.EventArgs e)
    {
    }
}
