using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Belmetra.Icons;

namespace Belmetra
{
	/// <summary>
	/// The system's icon per file type, gathered in an image list: a file spec ("*.pdf", ".pdf" or
	/// a path) gets the icon associated with its extension, taken from the file itself when it
	/// exists, else from an empty sample file of that extension in the temp folder.
	/// </summary>
	public class SystemImageList : IDisposable
	{
		private readonly ImageList _list = new ImageList();
		private readonly Hashtable _indexes = new Hashtable();
		private readonly ArrayList _icons = new ArrayList();

		public SystemImageList(SystemImageListSize size = SystemImageListSize.SmallIcons)
		{
			int edge = size == SystemImageListSize.SmallIcons ? 16 : size == SystemImageListSize.LargeIcons ? 32 : 48;
			_list.ColorDepth = ColorDepth.Depth32Bit;
			_list.ImageSize = new Size(edge, edge);
		}

		public int IconIndex(string fileSpec)
		{
			string ext = Path.GetExtension(fileSpec.Replace("*", "x"));
			if (ext == string.Empty) ext = "." + fileSpec.TrimStart('.');
			string key = File.Exists(fileSpec) ? fileSpec.ToLower() : ext.ToLower();
			if (_indexes.Contains(key)) return (int)_indexes[key];
			Icon icon = SystemIcons.WinLogo;
			try
			{
				string file = fileSpec;
				if (!File.Exists(file))
				{
					file = Path.Combine(Path.GetTempPath(), "BelmetraIcon" + ext);
					if (!File.Exists(file)) File.WriteAllText(file, string.Empty);
				}
				icon = System.Drawing.Icon.ExtractAssociatedIcon(file) ?? icon;
			}
			catch (Exception) { }
			_list.Images.Add(icon);
			_icons.Add(icon);
			_indexes[key] = _icons.Count - 1;
			return _icons.Count - 1;
		}

		public Icon Icon(int index)
		{
			return index >= 0 && index < _icons.Count ? (Icon)_icons[index] : null;
		}

		/// <summary>
		/// The list the views show, and the index of an extension's icon in it.
		/// </summary>
		public ImageList GetSmallImageList() { return _list; }

		public int GetIndexForImage(string extension) { return IconIndex(extension); }

		public void Dispose() { _list.Dispose(); }
	}
}
