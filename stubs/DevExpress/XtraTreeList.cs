// Stand-in for the tree list of DevExpress.XtraTreeList that 002 calls, over Windows Forms: rows
// of a tree under column headers; each row shows its select image, then its state image (both
// asked for through events while the row is drawn), then its column values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        private readonly TreeListNodes m_nodes;

        internal TreeListNode(object[] values, TreeListNode parentNode)
        {
            Values = values;
            ParentNode = parentNode;
            m_nodes = new TreeListNodes();
        }

        internal object[] Values { get; private set; }

        /// <summary>The row's value in the column of that index.</summary>
        public object GetValue(int columnIndex)
        {
            return columnIndex < Values.Length ? Values[columnIndex] : null;
        }

        public object Tag { get; set; }

        public TreeListNode ParentNode { get; private set; }

        public TreeListNodes Nodes { get { return m_nodes; } }

        public bool HasChildren { get { return m_nodes.Count > 0; } }

        public bool Expanded { get; set; }

        public int Level { get { return ParentNode == null ? 0 : ParentNode.Level + 1; } }
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly List<TreeListNode> m_nodes = new List<TreeListNode>();

        public int Count { get { return m_nodes.Count; } }

        public TreeListNode this[int index] { get { return m_nodes[index]; } }

        public TreeListNode FirstNode { get { return m_nodes.FirstOrDefault(); } }

        internal void Add(TreeListNode node) { m_nodes.Add(node); }

        internal void Clear() { m_nodes.Clear(); }

        public IEnumerator<TreeListNode> GetEnumerator() { return m_nodes.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return m_nodes.GetEnumerator(); }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class OptionsColumn
    {
        /// <summary>Whether the person may drag the column to another place; the stand-in moves none.</summary>
        public bool AllowMove { get; set; }
    }

    public class TreeListColumn
    {
        private readonly OptionsColumn m_optionsColumn = new OptionsColumn { AllowMove = true };

        public TreeListColumn()
        {
            Visible = true;
            Width = 75;
        }

        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        public int Width { get; set; }
        public OptionsColumn OptionsColumn { get { return m_optionsColumn; } }
    }

    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        public void AddRange(TreeListColumn[] columns)
        {
            foreach (TreeListColumn column in columns) { Add(column); }
        }
    }
}

namespace DevExpress.XtraTreeList
{
    public enum HitInfoType
    {
        None,
        Column,
        Button,
        SelectImage,
        StateImage,
        Cell,
    }

    public class TreeListHitInfo
    {
        internal TreeListHitInfo(HitInfoType hitInfoType, TreeListNode node)
        {
            HitInfoType = hitInfoType;
            Node = node;
        }

        public HitInfoType HitInfoType { get; private set; }

        public TreeListNode Node { get; private set; }
    }

    public class GetStateImageEventArgs : EventArgs
    {
        internal GetStateImageEventArgs(TreeListNode node) { Node = node; NodeImageIndex = -1; }

        public TreeListNode Node { get; private set; }

        public int NodeImageIndex { get; set; }
    }

    public class GetSelectImageEventArgs : GetStateImageEventArgs
    {
        internal GetSelectImageEventArgs(TreeListNode node) : base(node) { }
    }

    public delegate void GetStateImageEventHandler(object sender, GetStateImageEventArgs e);

    public delegate void GetSelectImageEventHandler(object sender, GetSelectImageEventArgs e);

    public class TreeListOptionsView
    {
        public TreeListOptionsView()
        {
            ShowIndicator = true;
            ShowRoot = true;
        }

        /// <summary>The narrow column at the left that marks the focused row.</summary>
        public bool ShowIndicator { get; set; }

        /// <summary>Whether root rows have room for an expand button.</summary>
        public bool ShowRoot { get; set; }
    }

    /// <summary>The appearances of a tree list: its rows and its column headers.</summary>
    public class TreeListAppearanceCollection : IEnumerable<AppearanceObject>
    {
        public readonly AppearanceObject Row = new AppearanceObject();
        public readonly AppearanceObject HeaderPanel = new AppearanceObject();

        public IEnumerator<AppearanceObject> GetEnumerator() { return new[] { Row, HeaderPanel }.AsEnumerable().GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class TreeList : Control, ISupportInitialize
    {
        private const int Indent = 16;
        private const int ImageSize = 16;
        private readonly TreeListColumnCollection m_columns = new TreeListColumnCollection();
        private readonly TreeListNodes m_nodes = new TreeListNodes();
        private readonly TreeListOptionsView m_optionsView = new TreeListOptionsView();
        private readonly TreeListAppearanceCollection m_appearance = new TreeListAppearanceCollection();
        private TreeListNode m_focusedNode;
        private int m_updating;

        public event GetStateImageEventHandler GetStateImage;
        public event GetSelectImageEventHandler GetSelectImage;
        /// <summary>Raised before a cell of the focused row is edited; the stand-in edits no cell.</summary>
        public event CancelEventHandler ShowingEditor;

        public TreeList()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            if (AppearanceObject.DefaultFont != null) { Font = AppearanceObject.DefaultFont; }
        }

        public TreeListColumnCollection Columns { get { return m_columns; } }
        public TreeListNodes Nodes { get { return m_nodes; } }
        public TreeListOptionsView OptionsView { get { return m_optionsView; } }
        public TreeListAppearanceCollection Appearance { get { return m_appearance; } }
        public ImageList SelectImageList { get; set; }
        public ImageList StateImageList { get; set; }

        public TreeListNode FocusedNode
        {
            get { return m_focusedNode; }
            set { m_focusedNode = value; Redraw(); }
        }

        public void BeginInit() { }

        public void EndInit() { Redraw(); }

        public void BeginUpdate() { m_updating++; }

        public void EndUpdate()
        {
            if (m_updating > 0) { m_updating--; }
            Redraw();
        }

        /// <summary>Adds a row with the column values, under parentNode or at the root.</summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            var node = new TreeListNode((object[])nodeData, parentNode);
            (parentNode == null ? m_nodes : parentNode.Nodes).Add(node);
            if (m_focusedNode == null) { m_focusedNode = node; }
            Redraw();
            return node;
        }

        public void ClearNodes()
        {
            m_nodes.Clear();
            m_focusedNode = null;
            Redraw();
        }

        public void ExpandAll()
        {
            foreach (TreeListNode node in AllNodes(m_nodes, false)) { node.Expanded = true; }
            Redraw();
        }

        public TreeListHitInfo CalcHitInfo(Point point)
        {
            if (point.Y < HeaderHeight) { return new TreeListHitInfo(point.Y >= 0 ? HitInfoType.Column : HitInfoType.None, null); }
            List<TreeListNode> rows = AllNodes(m_nodes, true).ToList();
            int index = (point.Y - HeaderHeight) / RowHeight;
            if (index >= rows.Count) { return new TreeListHitInfo(HitInfoType.None, null); }
            TreeListNode node = rows[index];
            int x = point.X - NodeIndent(node);
            HitInfoType type = x < -Indent ? HitInfoType.None
                             : x < 0 ? (node.HasChildren ? HitInfoType.Button : HitInfoType.None)
                             : SelectImageList != null && (x -= ImageSize) < 0 ? HitInfoType.SelectImage
                             : StateImageList != null && (x -= ImageSize) < 0 ? HitInfoType.StateImage
                             : point.X < VisibleColumns.Sum(c => c.Width) + IndicatorWidth ? HitInfoType.Cell : HitInfoType.None;
            return new TreeListHitInfo(type, node);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            TreeListHitInfo info = CalcHitInfo(e.Location);
            if (info.HitInfoType == HitInfoType.Button) { info.Node.Expanded = !info.Node.Expanded; }
            // ShowingEditor is raised only for a click on a cell of the row that already has
            // focus, and nothing is read back from the arguments, so setting Cancel changes
            // nothing. In DevExpress, setting Cancel keeps the cell editor from opening.
            if (info.HitInfoType == HitInfoType.Cell && info.Node == m_focusedNode && ShowingEditor != null) { ShowingEditor(this, new CancelEventArgs()); }
            if (info.Node != null) { FocusedNode = info.Node; }
            base.OnMouseDown(e);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Up || keyData == Keys.Down || keyData == Keys.Left || keyData == Keys.Right || base.IsInputKey(keyData);
        }

        /// <summary>
        /// Only the four arrow keys are handled. Home, End, Page Up and Page Down move no focus
        /// here, unlike in the DevExpress tree list.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            List<TreeListNode> rows = AllNodes(m_nodes, true).ToList();
            int index = rows.IndexOf(m_focusedNode);
            switch (e.KeyCode)
            {
                case Keys.Up: if (index > 0) { FocusedNode = rows[index - 1]; } break;
                case Keys.Down: if (index + 1 < rows.Count) { FocusedNode = rows[index + 1]; } break;
                case Keys.Left: if (m_focusedNode != null) { m_focusedNode.Expanded = false; Redraw(); } break;
                case Keys.Right: if (m_focusedNode != null) { m_focusedNode.Expanded = true; Redraw(); } break;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Font rowFont = m_appearance.Row.Font ?? Font;
            int x = IndicatorWidth;
            foreach (TreeListColumn column in VisibleColumns)
            {
                var header = new Rectangle(x, 0, column.Width, HeaderHeight);
                // Headers are painted as plain buttons. Here they cannot be dragged, resized by
                // their edges or clicked to sort, all of which the DevExpress tree list allows
                // when its options permit.
                ControlPaint.DrawButton(g, header, ButtonState.Normal);
                TextRenderer.DrawText(g, column.Caption, m_appearance.HeaderPanel.Font ?? Font, Rectangle.Inflate(header, -3, 0), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                x += column.Width;
            }
            int y = HeaderHeight;
            foreach (TreeListNode node in AllNodes(m_nodes, true))
            {
                if (node == m_focusedNode)
                {
                    g.FillRectangle(SystemBrushes.Highlight, IndicatorWidth, y, Width, RowHeight);
                    if (m_optionsView.ShowIndicator) { g.FillRectangle(SystemBrushes.ControlDark, 2, y + RowHeight / 2 - 2, 5, 5); }
                }
                Color textColor = node == m_focusedNode ? SystemColors.HighlightText : ForeColor;
                x = NodeIndent(node);
                if (node.HasChildren)
                {
                    g.DrawRectangle(SystemPens.ControlDark, x - Indent + 4, y + RowHeight / 2 - 4, 8, 8);
                    g.DrawLine(SystemPens.ControlText, x - Indent + 6, y + RowHeight / 2, x - Indent + 10, y + RowHeight / 2);
                    if (!node.Expanded) { g.DrawLine(SystemPens.ControlText, x - Indent + 8, y + RowHeight / 2 - 2, x - Indent + 8, y + RowHeight / 2 + 2); }
                }
                if (SelectImageList != null)
                {
                    var args = new GetSelectImageEventArgs(node);
                    if (GetSelectImage != null) { GetSelectImage(this, args); }
                    DrawImage(g, SelectImageList, args.NodeImageIndex, x, y);
                    x += ImageSize;
                }
                if (StateImageList != null)
                {
                    var args = new GetStateImageEventArgs(node);
                    if (GetStateImage != null) { GetStateImage(this, args); }
                    DrawImage(g, StateImageList, args.NodeImageIndex, x, y);
                    x += ImageSize;
                }
                int left = IndicatorWidth;
                foreach (TreeListColumn column in VisibleColumns)
                {
                    int index = m_columns.IndexOf(column);
                    object value = index < node.Values.Length ? node.Values[index] : null;
                    int start = Math.Max(left, x);
                    TextRenderer.DrawText(g, Convert.ToString(value), rowFont, new Rectangle(start + 2, y, left + column.Width - start - 2, RowHeight), textColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    left += column.Width;
                }
                y += RowHeight;
            }
        }

        private static void DrawImage(Graphics g, ImageList list, int index, int x, int y)
        {
            if (index >= 0 && index < list.Images.Count) { g.DrawImage(list.Images[index], x, y + 1, ImageSize, ImageSize); }
        }

        private IEnumerable<TreeListColumn> VisibleColumns
        {
            get { return m_columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex); }
        }

        private int IndicatorWidth { get { return m_optionsView.ShowIndicator ? 10 : 0; } }
        private int HeaderHeight { get { return Font.Height + 8; } }
        private int RowHeight { get { return Math.Max(ImageSize + 2, (m_appearance.Row.Font ?? Font).Height + 4); } }

        /// <summary>Where the row's images begin: after its level's indent and the expand button's room.</summary>
        private int NodeIndent(TreeListNode node)
        {
            return IndicatorWidth + node.Level * Indent + (m_optionsView.ShowRoot ? Indent : 0);
        }

        private static IEnumerable<TreeListNode> AllNodes(TreeListNodes nodes, bool expandedOnly)
        {
            foreach (TreeListNode node in nodes)
            {
                yield return node;
                if (expandedOnly && !node.Expanded) { continue; }
                foreach (TreeListNode child in AllNodes(node.Nodes, expandedOnly)) { yield return child; }
            }
        }

        private void Redraw()
        {
            if (m_updating == 0) { Invalidate(); }
        }
    }
}
