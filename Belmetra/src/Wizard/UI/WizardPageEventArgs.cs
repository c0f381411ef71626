namespace Wizard.UI {
	/// <summary>
	/// Used by the wizard to determine where to move back or forward
	/// </summary>
	public delegate void WizardPageEventHandler(object sender, WizardPageEventArgs e);
}
