// Stand-in for the popup container editor of DevExpress.XtraEditors that 002 calls, over Windows
// Forms: a box with a drop button that shows its popup control below it.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Combo,
    }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; private set; }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton button in buttons) { Add(button); }
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings of a popup container editor.</summary>
    public class RepositoryItemPopupContainerEdit : ISupportInitialize
    {
        private readonly EditorButtonCollection m_buttons = new EditorButtonCollection();

        public EditorButtonCollection Buttons { get { return m_buttons; } }

        public PopupContainerControl PopupControl { get; set; }

        /// <summary>
        /// Does nothing in this stub, whereas in DevExpress, changes made between BeginInit and
        /// EndInit are applied together at EndInit.
        /// </summary>
        public void BeginInit() { }

        public void EndInit() { }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>The panel that a popup container editor shows as its popup.</summary>
    public class PopupContainerControl : Panel, ISupportInitialize
    {
        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>
    /// An edit box with drop buttons; clicking it, or ShowPopup, shows Properties.PopupControl
    /// below it until the person clicks elsewhere.
    /// </summary>
    public class PopupContainerEdit : Control
    {
        private readonly RepositoryItemPopupContainerEdit m_properties = new RepositoryItemPopupContainerEdit();
        private ToolStripDropDown m_popup;

        public PopupContainerEdit()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            BackColor = SystemColors.Window;
        }

        public RepositoryItemPopupContainerEdit Properties { get { return m_properties; } }

        public void ShowPopup()
        {
            PopupContainerControl control = m_properties.PopupControl;
            if (control == null) { return; }
            if (m_popup == null)
            {
                m_popup = new ToolStripDropDown { Padding = Padding.Empty };
                m_popup.Items.Add(new ToolStripControlHost(control) { Margin = Padding.Empty, AutoSize = false, Size = control.Size });
            }
            control.Visible = true;
            m_popup.Show(this, new Point(0, Height));
            control.Focus();
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            ShowPopup();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.Sunken);
            int x = Width - Height;
            foreach (EditorButton button in m_properties.Buttons)
            {
                ControlPaint.DrawComboButton(e.Graphics, new Rectangle(x, 2, Height - 4, Height - 4), ButtonState.Normal);
                x -= Height;
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(3, 0, x + Height - 3, Height), ForeColor, TextFormatFlags.VerticalCenter);
        }
    }
}
