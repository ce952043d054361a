// Stand-in for the appearance and tool-tip members of DevExpress.Utils that 002 calls, over
// Windows Forms.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// How a part of a control is drawn. DefaultFont is the font of the controls created after it
    /// is set.
    /// </summary>
    public class AppearanceObject
    {
        public static Font DefaultFont { get; set; }

        public Font Font { get; set; }
    }

    /// <summary>A rich tool tip; the stand-in shows none.</summary>
    public sealed class SuperToolTip
    {
    }

    /// <summary>The tool tips of the controls it is given.</summary>
    public class ToolTipController : Component
    {
        private readonly ToolTip m_toolTip;

        public ToolTipController(IContainer container)
        {
            m_toolTip = new ToolTip(container);
        }

        public void SetToolTip(Control control, string text)
        {
            m_toolTip.SetToolTip(control, text);
        }

        /// <summary>A null super tip leaves the control without one.</summary>
        public void SetSuperTip(Control control, SuperToolTip superTip)
        {
            if (superTip == null) { m_toolTip.SetToolTip(control, null); }
        }
    }
}
