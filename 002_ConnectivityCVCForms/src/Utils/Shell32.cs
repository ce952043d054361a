/*
 * Declares the SHGetFileInfo import with its SHFILEINFO result struct and the flag and attribute
 * constants passed to it.
 */
using System;
using System.Runtime.InteropServices;

namespace Connectivity.CVC.Forms.Utils 
{
	public class Shell32 
	{
		/// <summary>
		/// This struct is passed by ref with its size from Marshal.SizeOf, so field order and the
		/// fixed string lengths must match the native layout.
		/// </summary>
		public struct SHFILEINFO 
		{
			public const int NAMESIZE = 80;
			
			public IntPtr hIcon;
			public int iIcon;
			public uint dwAttributes;

			/// <summary>
			/// Holds up to MAX_PATH (260) characters, and the type name holds up to 80.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr,SizeConst=MAX_PATH)]
			public string szDisplayName;

			[MarshalAs(UnmanagedType.ByValTStr,SizeConst=NAMESIZE)]
			public string szTypeName;
		};

		public const int MAX_PATH = 260;
		public const uint SHGFI_ICON = 0x100;
		public const uint SHGFI_LINKOVERLAY = 0x8000;
		public const uint SHGFI_LARGEICON = 0x0;
		public const uint SHGFI_SMALLICON = 0x1;
		public const uint SHGFI_OPENICON = 0x2;
		public const uint SHGFI_USEFILEATTRIBUTES = 0x10;
		public const uint FILE_ATTRIBUTE_DIRECTORY = 0x00000010;
		public const uint FILE_ATTRIBUTE_NORMAL = 0x80;
		
		/// <summary>
		/// No CharSet is given, so the strings marshal as ANSI by default.
		/// </summary>
		[DllImport("Shell32.dll")]
		public static extern IntPtr SHGetFileInfo(
			string pszPath,
			uint dwFileAttributes,
			ref SHFILEINFO psfi,
			uint cbFileInfo,
			uint uFlags
			);
	}
}
