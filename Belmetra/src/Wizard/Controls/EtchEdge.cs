/*
 * A choice between the top and bottom edge; Top (0) is the default.
 */
using System.Windows.Forms;

namespace Wizard.Controls {
	public enum EtchEdge {
		Top,
		Bottom
	}
}
