/*
 * Abstract contract each profile fills in, giving its key, numeric id and display texts through
 * one getter apiece, with no shared state.
 */
namespace GalveTia
{
	/// <summary>
	/// The texts and id each profile gives.
	/// </summary>
	public abstract class ProfileBase
	{
		public abstract string GetKey();
		public abstract string GetName();
		public abstract string GetCloseText();
		public abstract string GetTitle();
		public abstract string GetQuery();
		public abstract string GetActionText();
		public abstract string GetHint();
		public abstract string GetDescription();
		public abstract int GetId();
		public abstract string GetFooter();
	}
}
