// Namespaces that files name only in using directives; nothing of theirs is left in the tree.
namespace Belmetra.Analyze { }
namespace Belmetra.Annotations { }
namespace Belmetra.ColumnSet { }
namespace Belmetra.Configuration.Settings { }
namespace Belmetra.Filters { }
namespace Belmetra.Indexer { }
namespace Belmetra.lookandfeel { }
namespace Belmetra.Plugins { }
namespace Belmetra.PropertySet { }
namespace Native2.Err { }
namespace SecurityManager { }
namespace Support2 { }

namespace Belmetra.UITools
{
	internal static class Const
	{
		/// <summary>
		/// Stands in log texts for a name that could not be read.
		/// </summary>
		internal const string UnInitializedError = "<uninitialized>";
	}
}
