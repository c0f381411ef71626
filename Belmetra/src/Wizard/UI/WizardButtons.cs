using System;

namespace Wizard.UI {

	/// <summary>
	/// WizardButtons - flag enum class used to pass which buttons to enable on the Wizard
	/// </summary>
	[Flags]
	public enum WizardButtons {
		/// <summary>
		/// Powers of two so buttons can be combined, for example Back | Next is 3.
		/// </summary>
		None   = 0,
		Back	= 1,
		Next	= 2,
		Finish  = 4
	}

}
