/*
 * Sealed ProfileBase variant that maps each string getter to a ResourceStrings.GetString lookup by
 * a fixed integer key and returns a constant from GetId, holding no state of its own.
 */
using System.Text;

namespace GalveTia
{
	public sealed class ProfileGamma : ProfileBase
	{
		public ProfileGamma()
		{
		}
		/// <summary>
		/// This key and the description key are shared with ProfileAlpha and ProfileBeta. Every
		/// other string getter here uses a key of its own.
		/// </summary>
		public override string GetKey()
		{
			return ResourceStrings.GetString(-2120190460);
		}
		public override string GetName()
		{
			return ResourceStrings.GetString(-2120190128);
		}
		public override string GetCloseText()
		{
			return ResourceStrings.GetString(-2120190119);
		}
		public override string GetTitle()
		{
			return ResourceStrings.GetString(-2120190142);
		}
		public override string GetQuery()
		{
			return ResourceStrings.GetString(-2120055152);
		}
		public override string GetActionText()
		{
			return ResourceStrings.GetString(-2120190133);
		}
		public override string GetHint()
		{
			return ResourceStrings.GetString(-2120190148);
		}
		public override string GetDescription()
		{
			return ResourceStrings.GetString(-2120189988);
		}
		public override int GetId()
		{
			return 2535;
		}
		public override string GetFooter()
		{
			return ResourceStrings.GetString(-2120190182);
		}
	}
}
