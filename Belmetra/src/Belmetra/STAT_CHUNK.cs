/*
 * Managed copy of the native IFilter STAT_CHUNK layout; its field order must match that layout for
 * marshaling.
 */
using System.Runtime.InteropServices;

namespace Belmetra
{
	public struct STAT_CHUNK
	{
		public uint idChunk;
		/// <summary>
		/// These enums marshal as 4-byte unsigned ints.
		/// </summary>
		[MarshalAs(UnmanagedType.U4)]
		public CHUNK_BREAKTYPE breakType;
		[MarshalAs(UnmanagedType.U4)]
		public CHUNKSTATE flags;
		public uint locale;
		[MarshalAs(UnmanagedType.Struct)]
		public FULLPROPSPEC attribute;
		public uint idChunkSource;
		public uint cwcStartSource; 
		public uint cwcLenSource; 
	}
}
