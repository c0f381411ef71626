/*
 * Shell and image-list constants whose numbers are passed to native Windows calls as indexes or
 * bit flags. Only the values live here, so each must keep its native number.
 */
using System;

namespace Belmetra.Icons {
	/// <summary>
	/// SHGetImageList
	/// </summary>
	public enum SystemImageListSize {
		/// <summary>
		/// These are the SHGetImageList list indexes, so they must stay 0, 1 and 2.
		/// </summary>
		LargeIcons = 0x0,
		SmallIcons = 0x1,
		ExtraLargeIcons = 0x2
	}

	/// <summary>
	/// ShellIcon
	/// </summary>
	[Flags]
	public enum ShellIconStateConstants {
		ShellIconStateNormal = 0x0,
		ShellIconStateLinkOverlay = 0x8000,
		ShellIconStateSelected = 0x10000,
		ShellIconStateOpen = 0x2,
		ShellIconAddOverlays  = 0x20
	}

	/// <summary>
	/// ImageList functions
	/// </summary>
	[Flags]
	public enum ImageListDrawItemConstants {
		ILD_NORMAL = 0x0,
		ILD_TRANSPARENT = 0x1,
		ILD_BLEND25 = 0x2,
		ILD_SELECTED = 0x4,
		ILD_MASK = 0x10,
		ILD_IMAGE = 0x20,
		ILD_ROP = 0x40,
		ILD_PRESERVEALPHA = 0x1000,
		ILD_SCALE = 0x2000,
		ILD_DPISCALE = 0x4000
	}

	/// <summary>
	/// With [Flags], ILS_ values combine by OR: for example, ILS_GLOW | ILS_ALPHA = 0x9, while
	/// ILS_NORMAL (0) sets no bit.
	/// </summary>
	[Flags]
	public enum ImageListDrawStateConstants {
		ILS_NORMAL = 0x0,
		ILS_GLOW = 0x1,
		ILS_SHADOW = 0x2,
		ILS_SATURATE = 0x4,
		ILS_ALPHA = 0x8
	}

}
