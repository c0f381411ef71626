#region Using directives

using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace Wizard.UI
{
	public class InternalWizardPage : WizardPage
	{
		/// <summary>
		/// The banner sits at the top, anchored left and right so it stretches with the page width.
		/// </summary>
		public WizardBanner Banner;
		private System.ComponentModel.IContainer components;

		public InternalWizardPage()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here; the Banner is a child control and is
			// disposed with the page.
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows.Forms Designer generated code
		/// <summary> 
		/// This method is required for Windows.Forms Designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InternalWizardPage));
            this.Banner = new WizardBanner();
            this.SuspendLayout();
            // 
            // Banner
            // 
            this.Banner.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right));
            this.Banner.BackColor = Color.White;
            this.Banner.BackgroundImage = (Image)resources.GetObject("Banner.BackgroundImage");
            this.Banner.BackgroundImageLayout = ImageLayout.None;
            this.Banner.Location = new Point(0, 0);
            this.Banner.Name = "Banner";
            this.Banner.Size = new Size(607, 80);
            this.Banner.Subtitle = "Subtitle";
            this.Banner.TabIndex = 0;
            this.Banner.Title = "Title";
            // 
            // InternalWizardPage
            // 
            this.BackColor = Color.White;
            this.BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
            this.Controls.Add(this.Banner);
            this.Name = "InternalWizardPage";
            this.Size = new Size(607, 441);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
