using System.Windows.Forms;

namespace Belmetra.Export
{
}
