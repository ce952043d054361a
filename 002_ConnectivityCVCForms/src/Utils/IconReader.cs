/*
 * Gets the shell icon for a file name through SHGetFileInfo, in large or small size, and returns a
 * managed Icon that outlives the native handle.
 */
using System.Runtime.InteropServices;
using System.Drawing;

namespace Connectivity.CVC.Forms.Utils 
{
	public class IconReader 
	{	
		public enum IconSize
		{
			Large = 0,
			Small = 1
		}
		public enum FolderType
		{
			Open = 0,
			Closed = 1
		}

		public static Icon GetFileIcon( string name, IconSize size ) 
		{
			Shell32.SHFILEINFO shinfo = new Shell32.SHFILEINFO();

			// With USEFILEATTRIBUTES the shell uses the passed attributes, so the file need not
			// exist. 0x100 | 0x10 gives 0x110, and small adds 0x1 for 0x111.
			uint flags = Shell32.SHGFI_ICON | Shell32.SHGFI_USEFILEATTRIBUTES;

			if( IconReader.IconSize.Small == size ) 
			{
				flags += Shell32.SHGFI_SMALLICON;
			}
			else 
			{
				// LARGEICON is zero, so this leaves the flags at 0x110.
				flags += Shell32.SHGFI_LARGEICON;
			}

			Shell32.SHGetFileInfo(
				name,
				Shell32.FILE_ATTRIBUTE_NORMAL,
				ref shinfo,
				(uint)Marshal.SizeOf(shinfo),
				flags
				);

			// The Icon is cloned so the shell handle can be destroyed next.
			Icon icon = (Icon)System.Drawing.Icon.FromHandle(shinfo.hIcon).Clone();
			User32.DestroyIcon( shinfo.hIcon );

			return icon;
		}

		

	}
}
