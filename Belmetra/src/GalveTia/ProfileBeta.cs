/*
 * Sealed ProfileBase variant built the same way as the other profiles: each string getter passes a
 * fixed integer key to ResourceStrings.GetString, and GetId returns a constant, with no state kept
 * between calls.
 */
using System.Text;

namespace GalveTia
{
	public sealed class ProfileBeta : ProfileBase
	{
		public ProfileBeta()
		{
		}
		public override string GetKey()
		{
			return ResourceStrings.GetString(-2120190460);
		}
		public override string GetName()
		{
			return ResourceStrings.GetString(-2120190449);
		}
		public override string GetCloseText()
		{
			return ResourceStrings.GetString(-2120189968);
		}
		public override string GetTitle()
		{
			return ResourceStrings.GetString(-2120189959);
		}
		public override string GetQuery()
		{
			return ResourceStrings.GetString(-2120189982);
		}
		public override string GetActionText()
		{
			return ResourceStrings.GetString(-2120189973);
		}
		public override string GetDescription()
		{
			return ResourceStrings.GetString(-2120189988);
		}
		/// <summary>
		/// 8721 differs from ProfileAlpha's 9536, even though seven of the nine string keys in the
		/// two classes are the same.
		/// </summary>
		public override int GetId()
		{
			return 8721;
		}
		public override string GetFooter()
		{
			return ResourceStrings.GetString(-2120190032);
		}
		public override string GetHint()
		{
			return ResourceStrings.GetString(-2120190022);
		}
	}
}
