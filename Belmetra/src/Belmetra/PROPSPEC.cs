using System;

namespace Belmetra
{
	/// <summary>
	/// Field order and types follow the native PROPSPEC layout; ulKind selects whether propid or
	/// lpwstr is meaningful.
	/// </summary>
	public struct PROPSPEC
	{
		public uint ulKind;
		public uint propid;
		public IntPtr	lpwstr;
	}
}
