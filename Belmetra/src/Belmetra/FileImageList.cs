/*
 * Builds a 16x16 image list of file-type and item-type icons and maps lowercase string keys to
 * their positions in that list. Create has to run first: it makes the list, adds shell icons for
 * each file pattern under "*.ext File" and "*.ext Attachment" keys, and then adds images from a
 * supplied stream under fixed names. GetIconIndex then turns a key into a list position, and
 * Release disposes the list.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Belmetra.Icons;

namespace Belmetra
{
	public class FileImageList
	{
		[NonSerialized()]
		private ImageList _imageList;
		[NonSerialized()]
		private Hashtable _keys = new Hashtable();

		public ImageList	ImageList{
			get{
				return _imageList;
			}
		}

		public Hashtable Keys{
			get{
				return _keys;
			}
			set{
				_keys = value;
			}
		}
		
		/// <summary>
		/// Looks up the lowercased key, and on a miss removes "+" and "attachment" and trims, so
		/// "Note Attachment" becomes "note". If it still misses, or the key is null, the failed
		/// cast or call is caught and 0 is returned.
		/// </summary>
		public int GetIconIndex(string key)
		{
			try
			{
				string k = key.ToLower();
				if( _keys.Contains(k) ) 
				{
					return (int)_keys[k];
				}
				k = k.Replace("+", "");
				k = k.Replace("attachment", "");
				k = k.Trim();
				return (int)_keys[k];
			}
			catch( Exception ) 
			{
				
			}
			return 0;
		}

		/// <summary>
		/// Returns -1 and adds nothing when the lowercased key already exists, so the first image
		/// stored for a key wins. Otherwise it returns Count - 1 right after the Add, which is the
		/// new image's position.
		/// </summary>
		private int AppendKey(string key, Icon icon)
		{
			if( _keys.ContainsKey(key.ToLower()) ) return -1;
			ImageList.Images.Add(icon);
			int index = ImageList.Images.Count - 1;
			_keys.Add( key.ToLower(), index);
			return index;
		}
		private int AppendKey(string key, Image icon)
		{
			if( _keys.ContainsKey(key.ToLower()) ) return -1;
			ImageList.Images.Add(icon);
			int index = ImageList.Images.Count - 1;
			_keys.Add( key.ToLower(), index);
			return index;
		}

		/// <summary>
		/// System icons go in before the stream images, so on a key clash the system icon is kept.
		/// </summary>
		public void Create(DocumentFilter filter, ImageListStreamer imageListStream)
		{
			ImageList list = new ImageList();
			list.TransparentColor = Color.White;
			list.ColorDepth = ColorDepth.Depth32Bit;
			list.ImageSize = new Size(16,16);
			_imageList = list;
			AddSystemImages(filter);
			AddInternalImages(imageListStream);
		}

		private void AddInternalImages(ImageListStreamer imageListStream)
		{
			ImageList list = new ImageList();
			list.ImageStream = imageListStream;
			list.TransparentColor = Color.Transparent;
			
			// The stream's image order is fixed by these positions, and at least 12 images (0 to
			// 11) are read.
			Image contactsImage = list.Images[0];
			AppendKey("Contact", contactsImage);
			AppendKey("MailUnread", list.Images[1]);
			AppendKey("Mail+Unread", list.Images[2]);
			AppendKey("Task", list.Images[3]);
			AppendKey("Meeting", list.Images[4]);
			// Meeting and Appointment share stream image 4, but each call adds the image again, so
			// they get different positions.
			AppendKey("Appointment", list.Images[4]);
			AppendKey("DownArrow", list.Images[5]);
			AppendKey("UpArrow", list.Images[6]);
			AppendKey("None", list.Images[7]);
			AppendKey("Note", list.Images[8]);
			AppendKey("Journal", list.Images[9]);
			AppendKey("Mail", list.Images[10]);
			AppendKey("Mail+", list.Images[11]);
		}
		

		private void AddSystemImages(DocumentFilter filter)
		{
			SystemImageList list = new SystemImageList( SystemImageListSize.SmallIcons );
			try 
			{
				string[] allPatterns = DocumentFilter.ALLPATTERNS;
				for( int i = 0; i < allPatterns.Length; i++ ) 
				{
					string icon = "*." + allPatterns[i].ToLower();
					int iconIndex = list.IconIndex(icon.ToLower());
					Icon tempIcon = list.Icon(iconIndex);
					if( tempIcon == null ) 
					{
						Logger.LogToFile("No icon found for:" + icon + " index: " + iconIndex.ToString());
					}
					else 
					{
						AppendKey(icon + " File" , tempIcon);
						AppendKey(icon + " Attachment" , tempIcon);
					}
				}			
				string[] patterns = filter.GetPatterns();
				for( int i = 0; i < patterns.Length; i++ ) 
				{
					string icon = "*." + patterns[i].ToLower();
					bool found = false;
					// Filter patterns already in ALLPATTERNS are skipped so the shell is not asked
					// twice for the same extension.
					for( int j = 0; j < allPatterns.Length; j++ ) 
					{
						string pattern = "*." + allPatterns[j].ToLower();
						if( icon == pattern ) {
							found = true; 
							break;
						}
					}
					if( found ) continue;
					int iconIndex = list.IconIndex(icon);
					Icon tempIcon = list.Icon(iconIndex);
					if( tempIcon == null ) 
					{
						Logger.LogToFile("No icon found for:" + icon + " index: " + iconIndex.ToString());
					}
					else 
					{
						AppendKey(icon + " File" , tempIcon);
						AppendKey(icon + " Attachment" , tempIcon);
					}
				}			
			}
			catch( Exception e) 
			{
				Logger.NoLog(e);
			}
			finally 
			{
				// The system list is only needed for the lookups and is disposed even when a
				// lookup throws.
				list.Dispose();
			}
		}

		internal void Release()
		{
			ImageList.Dispose();
		}
	}

}
