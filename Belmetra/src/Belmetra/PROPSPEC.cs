using System;

namespace Belmetra
{
	/// <summary>
	/// Follows the native PROPSPEC layout: ulKind selects whether propid or lpwstr is meaningful,
	/// and the two share one pointer-sized slot, as in the native union.
	/// </summary>
	public struct PROPSPEC
	{
		public uint ulKind;
		public IntPtr	lpwstr;
		public uint propid { get { return unchecked((uint)lpwstr.ToInt64()); } set { lpwstr = new IntPtr(unchecked((int)value)); } }
	}
}
