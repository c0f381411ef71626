/*
 * Sealed ProfileBase variant whose string getters each return a ResourceStrings.GetString lookup
 * by a fixed integer key, while GetId returns a constant. The class holds no fields, so each call
 * does its own lookup and nothing is kept between calls.
 */
using System.Text;

namespace GalveTia
{
	public sealed class ProfileAlpha : ProfileBase
	{
		public ProfileAlpha()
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
		public override string GetHint()
		{
			// The hint and footer keys differ from ProfileBeta's, while every other string key
			// here matches that class.
			return ResourceStrings.GetString(-2120190080);
		}
		public override string GetDescription()
		{
			return ResourceStrings.GetString(-2120189988);
		}
		public override int GetId()
		{
			return 9536;
		}
		public override string GetFooter()
		{
			return ResourceStrings.GetString(-2120190098);
		}
	}
}
