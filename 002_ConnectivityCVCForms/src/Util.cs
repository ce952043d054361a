using Connectivity.Common;
using System.Runtime.InteropServices;

namespace Connectivity.CVC.Forms
{
   	/// <summary>
	/// Summary description for Util.
	/// </summary>
	public class Util
	{
		public Util()
		{
		}


		const int _MCW_EM = 0x0008001F; // FPU MCW mask
		const int _EM_INVALID =0x00000010; // Invalid
		[DllImport("msvcrt.dll")]
		private static extern int _controlfp( int newValue, int mask);
		/// <summary>
		/// Fix Floating Point Unit to avoid Invalid Operation Exceptions.
		/// </summary>
		public static void FixFPU()
		{
			// Only the bit named by the mask (invalid operation) changes. The new value has that
			// bit set, so invalid operations are masked and yield NaN rather than raising an
			// exception.
			_controlfp(_MCW_EM,_EM_INVALID);
		}
		/// <summary>
		/// It has been noted that there exist some discontinuities in behaviour of DevExpress components if the default Font might be different across different systems. This method is used to ensure all DevExpress components are rendered with the system icon title font.
		/// </summary>
		public static void ResetDevExpressDefaultFont()
		{
			
			// This must run before DevExpress controls are created so they pick up this font.
			DevExpress.Utils.AppearanceObject.DefaultFont = Connectivity.Common.SystemFonts.IconTitleFont;
		}

		// File status 
		public enum CheckedOutStatus : int
		{
			eCheckedOutUnknown = 0,
			eCheckedOutByMe = 1,
			eCheckedOutByOther = 2,
			eNotCheckedOut = 3,
			eCheckedOutByMeOtherLocation = 4
		};

	
	}
}
