/*
 * Base form for the program's dialogs. A help request is routed to HelpManager with HelpKeyword
 * and no anchor. When PersistLocation is set, OnLoad restores an "x,y" position that OnFormClosed
 * wrote under the "DialogLocation" preference category.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.DataManagement.Client.Framework.Forms;

namespace Connectivity.Common
{
    /// <summary>
    /// The form the program's dialogs derive from: its help (the dialog's help keyword, opened
    /// through HelpManager) and, where PersistLocation is set, the place it was last closed at.
    /// </summary>
    public class CommonDialog : Form
    {
        protected System.Windows.Forms.HelpProvider m_helpProviderDialog;

        public CommonDialog()
        {
            m_helpProviderDialog = new System.Windows.Forms.HelpProvider();
        }

        public string HelpKeyword { get; set; }

        public bool PersistLocation { get; set; }

        protected void ShowHelp()
        {
            // An empty or null HelpKeyword opens the help's first page.
            HelpManager.Instance.RedirectHelp(HelpKeyword, string.Empty);
        }

        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            ShowHelp();
            // Marking the event handled stops it from reaching the parent's help handler.
            hevent.Handled = true;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (PersistLocation)
            {
                // The key is the dialog's full type name, so every instance of one dialog class
                // shares one stored place.
                string location = Library.ApplicationPreferences.Get("DialogLocation", GetType().FullName, string.Empty);
                string[] parts = location.Split(',');
                int x, y;
                // For example, "120,80" gives (120,80). An empty or malformed value such as "120"
                // or "a,b" is ignored and the default start position stays.
                if (parts.Length == 2 && int.TryParse(parts[0], out x) && int.TryParse(parts[1], out y))
                {
                    // Manual is needed, or the start position would override the Location set
                    // next.
                    StartPosition = FormStartPosition.Manual;
                    Location = new Point(x, y);
                }
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (PersistLocation)
            {
                // Written in the form OnLoad parses back. Save writes the whole preferences file
                // on each close.
                Library.ApplicationPreferences.Set("DialogLocation", GetType().FullName, Location.X + "," + Location.Y);
                Library.ApplicationPreferences.Save();
            }
            base.OnFormClosed(e);
        }
    }
}
