using System.Drawing;

namespace Connectivity.Common
{
    /// <summary>
    /// The fonts the program's dialogs use.
    /// </summary>
    public static class SystemFonts
    {
        public static Font IconTitleFont
        {
            get { return System.Drawing.SystemFonts.IconTitleFont; }
        }
    }
}
