namespace Belmetra.Search
{
    partial class DialogAddFavorite
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.TextBox textBoxExpression;
        private System.Windows.Forms.Label labelQuery;
        private System.Windows.Forms.TextBox textBoxShortKey;
        private System.Windows.Forms.Label labelShort;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            labelName = new System.Windows.Forms.Label();
            ButtonOK = new System.Windows.Forms.Button();
            buttonCancel = new System.Windows.Forms.Button();
            textBoxName = new System.Windows.Forms.TextBox();
            textBoxExpression = new System.Windows.Forms.TextBox();
            labelQuery = new System.Windows.Forms.Label();
            textBoxShortKey = new System.Windows.Forms.TextBox();
            labelShort = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // labelName
            // 
            labelName.AutoSize = true;
            labelName.Location = new System.Drawing.Point(10, 15);
            labelName.Name = "labelName";
            labelName.Size = new System.Drawing.Size(38, 13);
            labelName.TabIndex = 0;
            labelName.Text = "Name:";
            // 
            // ButtonOK
            // 
            ButtonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            ButtonOK.Location = new System.Drawing.Point(172, 94);
            ButtonOK.Name = "ButtonOK";
            ButtonOK.Size = new System.Drawing.Size(83, 32);
            ButtonOK.TabIndex = 0;
            ButtonOK.Text = "OK";
            ButtonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            buttonCancel.Location = new System.Drawing.Point(261, 94);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(83, 32);
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "Cancel";
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // textBoxName
            // 
            textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            textBoxName.Location = new System.Drawing.Point(93, 12);
            textBoxName.Name = "textBoxName";
            textBoxName.Size = new System.Drawing.Size(251, 20);
            textBoxName.TabIndex = 2;
            // 
            // textBoxExpression
            // 
            textBoxExpression.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            textBoxExpression.Location = new System.Drawing.Point(93, 64);
            textBoxExpression.Name = "textBoxExpression";
            textBoxExpression.ReadOnly = true;
            textBoxExpression.Size = new System.Drawing.Size(251, 20);
            textBoxExpression.TabIndex = 3;
            // 
            // labelQuery
            // 
            labelQuery.AutoSize = true;
            labelQuery.Location = new System.Drawing.Point(10, 67);
            labelQuery.Name = "labelQuery";
            labelQuery.Size = new System.Drawing.Size(38, 13);
            labelQuery.TabIndex = 4;
            labelQuery.Text = "Query:";
            // 
            // textBoxShortKey
            // 
            textBoxShortKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            textBoxShortKey.Location = new System.Drawing.Point(93, 38);
            textBoxShortKey.Name = "textBoxShortKey";
            textBoxShortKey.Size = new System.Drawing.Size(251, 20);
            textBoxShortKey.TabIndex = 4;
            // 
            // labelShort
            // 
            labelShort.AutoSize = true;
            labelShort.Location = new System.Drawing.Point(10, 41);
            labelShort.Name = "labelShort";
            labelShort.Size = new System.Drawing.Size(55, 13);
            labelShort.TabIndex = 6;
            labelShort.Text = "Short key:";
            // 
            // DialogAddFavorite
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(354, 135);
            Controls.Add(textBoxShortKey);
            Controls.Add(labelShort);
            Controls.Add(textBoxExpression);
            Controls.Add(labelQuery);
            Controls.Add(textBoxName);
            Controls.Add(buttonCancel);
            Controls.Add(ButtonOK);
            Controls.Add(labelName);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            MinimumSize = new System.Drawing.Size(362, 161);
            Name = "DialogAddFavorite";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Add Favorite";
            Load += DialogAddFavorite_Load;
            KeyDown += DialogAddFavorite_KeyDown;
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
