/*
 * Imports DestroyIcon, which IconReader uses to free shell icon handles.
 */
using System;
using System.Runtime.InteropServices;

namespace Connectivity.CVC.Forms.Utils 
{
	public class User32 
	{
		[DllImport("User32.dll")]
		public static extern int DestroyIcon(IntPtr hIcon);
	}
}
