/*
 * Gives the property grid an ellipsis button that opens a folder browser on the current path; OK
 * returns the chosen folder and any other result returns the old value unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Belmetra
{
	/// <summary>
	/// Property-grid editor of the policy's path values: picks a folder.
	/// </summary>
	public class RFSFilter : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			using (FolderBrowserDialog d = new FolderBrowserDialog())
			{
				// A value that is not a string becomes null, so the browser starts at its default
				// folder.
				d.SelectedPath = value as string;
				return d.ShowDialog() == DialogResult.OK ? d.SelectedPath : value;
			}
		}
	}
}
