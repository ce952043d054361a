/*
 * Shows one vault file in a DevExpress tree list, either as a single row or under a folder row,
 * with a check box that the user ticks or unticks for check-out. InitData or UpdateTreeList
 * rebuilds the rows and sets each node's Tag to that row's CheckState. The paint callbacks turn
 * those Tags into check-box and file icons and copy the painted state into Checked. Space, a left
 * click on the state image and the right-click menu all go through SetCheckedNode, which flips
 * m_CheckState, spreads it to child or parent rows, and refreshes the label. The radio buttons
 * switch the view by rebuilding the rows from VaultNode.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Connectivity.CVC.Forms.Utils;
using System.Drawing;
using Connectivity.Common;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace Connectivity.CVC.Forms.Controls
{
    public partial class TreeListControl : System.Windows.Forms.UserControl
    {
        #region Data Member

        /// <summary>
        /// Wraps m_nodeImageList so that file icons are appended after the folder and library
        /// images; it is created in InitImageList.
        /// </summary>
        private IconListManager m_iconListManager;
        /// <summary>
        /// The state given to each newly inserted row and flipped by SetCheckedNode; InitData and
        /// UpdateTreeList reset it.
        /// </summary>
        private CheckState m_CheckState = CheckState.Unchecked;

        private ImageList m_nodeImageList = new System.Windows.Forms.ImageList();
        private VaultTreeListNode m_VaultTreeListNode = null;
        /// <summary>
        /// Drives the label: 0 picks the no-files text and any other value picks the single-file
        /// text. It starts at 1 and is only ever set to 0 or 1.
        /// </summary>
        private int m_nCheckOutFileCount = 1;

        private bool m_bIsLibraryFolder = false;
        /// <summary>
        /// InitData reads this to choose the row's state, and the key and mouse handlers read it to
        /// refuse toggling when it is eCheckedOutByMe.
        /// </summary>
        private Util.CheckedOutStatus m_CheckedOutStatus = Util.CheckedOutStatus.eNotCheckedOut;
        private bool m_bDisabled = false;
        /// <summary>
        /// m_treelist_GetSelectImage overwrites this from the painted row, so it follows whichever
        /// row was last drawn as checked or unchecked.
        /// </summary>
        private bool m_bChecked = true;
        /// <summary>
        /// Remembered so that UpdateTreeList rebuilds in the view the radio buttons last selected.
        /// </summary>
        private ViewOption m_viewMode = ViewOption.eListView;
        private VaultTreeListNode m_LatestVersionNode;

        /// <summary>
        /// One strip is reused for every right-click; its items are cleared and added again each
        /// time it opens.
        /// </summary>
        private ContextMenuStrip m_singleFileFolderContextMenuStrip = null;
        private ToolStripMenuItem m_treeListCheckMenuItem = null;
        private ToolStripMenuItem m_treeListUncheckMenuItem = null;
        #endregion

        /// <summary>
        /// eListView shows the file on its own; eTreeView adds a folder row above it.
        /// </summary>
        enum ViewOption
        {
            eListView = 0,
            eTreeView,
        }

        #region Class Constructor.
        /// <summary>
        /// Order matters: the designer fields must exist before InitializeTreeList wires their
        /// events, and the menu items must exist before any right-click.
        /// </summary>
        public TreeListControl()
        {
            InitializeComponent();
            InitializeTreeList();
            InitializeContextMenu();

            SetFormFont();
        }

        private void InitializeContextMenu()
        {
            m_singleFileFolderContextMenuStrip = new ContextMenuStrip();

            m_treeListCheckMenuItem = new ToolStripMenuItem(Resource.TreeList_ContextMenu_Check);
            m_treeListUncheckMenuItem = new ToolStripMenuItem(Resource.TreeList_ContextMenu_Uncheck);

            // Both items share one handler, which toggles the node stored in the clicked item's
            // Tag without checking which item it was.
            m_treeListCheckMenuItem.Click += new System.EventHandler(this.m_treeListCheckUncheckMenuItem_Click);
            m_treeListUncheckMenuItem.Click += new System.EventHandler(this.m_treeListCheckUncheckMenuItem_Click);
        }
        private void SetToolTips()
        {
            m_toolTip_Treelist.SetToolTip(m_rbtListView, Resource.TreeList_Tooltip_ListView);
            m_toolTip_Treelist.SetToolTip(m_rbtTreeView, Resource.TreeList_Tooltip_TreeView);
        }
        private void SetFormFont()
        {
            // The same font goes to the control and to each direct child; OnSystemColorsChanged
            // calls this again when system settings change.
            System.Drawing.Font ft = Connectivity.Common.SystemFonts.IconTitleFont;

            this.Font = ft;

            foreach (Control ctr in this.Controls)
            {
                ctr.Font = ft;
            }
        }
        #endregion //end constructor

        #region Public func.
        /// <summary>
        /// Each call wires the three handlers and adds the two folder images again. Any exception
        /// is swallowed, so a failure leaves the control partly set up with no notice.
        /// </summary>
        public void InitializeTreeList()
        {
            try
            {
                m_treelist.ShowingEditor += new CancelEventHandler(this.OnTreeListShowingEditor);
                m_treelist.KeyDown += new KeyEventHandler(this.OnTreeListKeyDown);
                m_treelist.MouseUp += new MouseEventHandler(this.OnTreeListMouseUp);

                m_treelist.ClearNodes();

                InitImageList();
                // VaultNode is still null when this runs from the constructor, so the label text
                // comes out empty.
                InitLabelText();
                SetToolTips();

            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// The switch runs after InsertNode, so the inserted row first takes the previous
        /// m_CheckState and is then overwritten here. The list view has no folder row.
        /// </summary>
        public void InitData(VaultTreeListNode node, bool bIsLibraryFolder)
        {
            VaultNode = node;
            LatestVersionNode = node;

            m_treelist.ClearNodes();

            // InitData always starts in list view, so fileNode is the file row itself and can be
            // tagged directly below.
            TreeListNode fileNode = InsertNode(VaultNode, ViewOption.eListView);
            m_treelist.BeginUpdate();

            // Example: a file checked out by another user ends up disabled and unchecked. The
            // click and Space handlers then refuse to tick it, and both context-menu items are
            // disabled.
            switch (FileCheckedOutStatus)
            {
                case Util.CheckedOutStatus.eCheckedOutByMe:
                    m_bDisabled = true;
                    fileNode.Tag = CheckState.Checked;
                    m_CheckState = CheckState.Checked;
                    this.Checked = true;
                    break;
                case Util.CheckedOutStatus.eCheckedOutByOther:
                case Util.CheckedOutStatus.eCheckedOutByMeOtherLocation:
                    m_bDisabled = true;
                    fileNode.Tag = CheckState.Unchecked;
                    m_CheckState = CheckState.Unchecked;
                    this.Checked = false;
                    break;
                case Util.CheckedOutStatus.eNotCheckedOut:
                default:
                    m_bDisabled = false;
                    fileNode.Tag = CheckState.Checked;
                    m_CheckState = CheckState.Checked;
                    this.Checked = true;
                    break;
            }
            m_treelist.EndUpdate();
            m_bIsLibraryFolder = bIsLibraryFolder;
            // The label counts the file only when it is ticked.
            m_nCheckOutFileCount = m_CheckState == CheckState.Checked ? 1 : 0;
            UpdateLabelText();
        }
       
        /// <summary>
        /// Rebuilds the rows in the current view and forces every row to the given state by pushing
        /// it down from the first root node. In tree view that root is the folder, so the file
        /// below it gets the same state; in list view the root is the file row. Checked is not set
        /// here; it catches up when the rows repaint through GetSelectImage.
        /// </summary>
        public void UpdateTreeList(bool bDisabled, bool bChecked)
        {
            m_treelist.BeginUpdate();
            m_treelist.ClearNodes();
            // InsertNode tags the rows with the old m_CheckState; the lines below overwrite those
            // tags before m_CheckState itself is updated.
            InsertNode(VaultNode, m_viewMode);

            CheckState checkstate = bChecked ? CheckState.Checked : CheckState.Unchecked;

            m_treelist.Nodes.FirstNode.Tag = checkstate;
            if (m_treelist.Nodes.FirstNode.HasChildren) 
            {
                SetCheckedChildNodes(m_treelist.Nodes.FirstNode, checkstate);
            }
            m_CheckState = checkstate;

            m_bDisabled = bDisabled;
            m_nCheckOutFileCount = bChecked ? 1 : 0;
            m_treelist.EndUpdate();

            UpdateLabelText();
        }
      
        #endregion  //end public func

        #region Init Tree List

        /// <summary>
        /// Chooses between the two resource texts by m_nCheckOutFileCount; the text stays empty
        /// while VaultNode is null.
        /// </summary>
        private void UpdateLabelText()
        {
            if (m_nCheckOutFileCount == 0)
            {
                m_lbCheckOutFile.Text = FormatLabelText(Resource.TreeList_CheckoutNullFiles);
                return;
            }
            m_lbCheckOutFile.Text = FormatLabelText(Resource.TreeList_CheckOutSingleFile);
        }

        private void InitLabelText()
        {
            if (m_nCheckOutFileCount == 0)
            {
                m_lbCheckOutFile.Text = FormatLabelText(Resource.TreeList_CheckoutNullFiles);
                return;
            }
            m_lbCheckOutFile.Text = FormatLabelText(Resource.TreeList_CheckOutSingleFile);
        }

        /// <summary>
        /// Names the file and its folder in the label's text; empty until there is a file.
        /// </summary>
        private string FormatLabelText(string text)
        {
            return VaultNode == null ? string.Empty : string.Format(text, VaultNode.FileName, VaultNode.FolderPath);
        }

        /// <summary>
        /// The two images added here sit at indices 0 and 1, which m_treelist_GetStateImage uses
        /// for folder and library rows; the icon manager appends file icons after them.
        /// </summary>
        private void InitImageList()
        {
            m_nodeImageList.ColorDepth = ColorDepth.Depth32Bit;
            m_nodeImageList.ImageSize = new System.Drawing.Size(16, 16);
            m_nodeImageList.Images.Add(Resource.FolderClosed_16);
            m_nodeImageList.Images.Add(Resource.Library_16);

            m_iconListManager = new IconListManager(m_nodeImageList, IconReader.IconSize.Small);

            m_treelist.StateImageList = m_nodeImageList;
        }

       
        private int AddFileIcon(string strFileName)
        {
            return m_iconListManager.AddFileIcon(strFileName);
        }

        /// <summary>
        /// Appends the rows for node and returns the file row, which is the row callers tag. In
        /// tree view the folder row holds only FolderPath, in its first column.
        /// </summary>
        private DevExpress.XtraTreeList.Nodes.TreeListNode InsertNode(VaultTreeListNode node, ViewOption viewOption)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode newNode = null;

            switch (viewOption)
            {
                case ViewOption.eListView:
                    m_treelist.OptionsView.ShowRoot = false;
    
                    newNode = m_treelist.AppendNode(new object[] { node.FileName, node.RevisionName, node.LifecycleState }, null);
                    break;
                case ViewOption.eTreeView:
                    m_treelist.OptionsView.ShowRoot = true;

                    DevExpress.XtraTreeList.Nodes.TreeListNode parentNode = m_treelist.AppendNode(new object[] { node.FolderPath }, null);

                    newNode = m_treelist.AppendNode(new object[] { node.FileName, node.RevisionName, node.LifecycleState }, parentNode);
                    m_treelist.ExpandAll();
                    break;
            }

            // The file is tagged first and the walk then goes up, so the folder row, as parent of
            // its only child, takes the same state.
            m_treelist.BeginUpdate();
            newNode.Tag = m_CheckState;
            SetCheckedParentNodes(newNode, m_CheckState);
            m_treelist.EndUpdate();

            return newNode;
        }

        /// <summary>
        /// A null Tag counts as Unchecked; any other Tag is unboxed, which throws if it is not a
        /// CheckState.
        /// </summary>
        private CheckState GetCheckState(object obj)
        {
            if (obj != null)
                return (CheckState)obj;
            else
                return CheckState.Unchecked;
        }

        /// <summary>
        /// Flips the node: Unchecked or Indeterminate becomes Checked with a count of 1, and
        /// Checked becomes Unchecked with a count of 0. The new state also replaces m_CheckState,
        /// so rows inserted later start with it.
        /// </summary>
        private void SetCheckedNode(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            CheckState checkstate = GetCheckState(node.Tag);
            if (checkstate == CheckState.Indeterminate || checkstate == CheckState.Unchecked)
            {
                m_CheckState = CheckState.Checked;
                m_nCheckOutFileCount = 1;
            }
            else
            {
                m_CheckState = CheckState.Unchecked;
                m_nCheckOutFileCount = 0;
            }

            // The label is refreshed before the tree is retagged, because it depends only on the
            // count.
            UpdateLabelText();

            m_treelist.BeginUpdate();
            node.Tag = m_CheckState;
            // A folder row pushes its state down to the file, and a file row pushes its state up
            // so that the folder matches.
            if (node.HasChildren) 
                SetCheckedChildNodes(node, m_CheckState);
            else
                SetCheckedParentNodes(node, m_CheckState);
            m_treelist.EndUpdate();
        }

        /// <summary>
        /// Recurses depth-first and gives every descendant the same state; for a leaf the loop does
        /// nothing.
        /// </summary>
        private void SetCheckedChildNodes(DevExpress.XtraTreeList.Nodes.TreeListNode node, CheckState check)
        {
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                node.Nodes[i].Tag = check;
                SetCheckedChildNodes(node.Nodes[i], check);
            }
        }

        /// <summary>
        /// Example: for a folder with one file, the file's Tag equals check, so the folder gets
        /// check too. If a folder has two children and one differs, the folder becomes
        /// Indeterminate. The recursion passes the original check upward, not the parent's new
        /// state.
        /// </summary>
        private void SetCheckedParentNodes(DevExpress.XtraTreeList.Nodes.TreeListNode node, CheckState check)
        {
            if (node.ParentNode != null)
            {
                bool differs = false;
                for (int i = 0; i < node.ParentNode.Nodes.Count; i++)
                {
                    if (!check.Equals(node.ParentNode.Nodes[i].Tag))
                    {
                        differs = true;
                        break;
                    }
                }
                node.ParentNode.Tag = (differs ? CheckState.Indeterminate : check);
                SetCheckedParentNodes(node.ParentNode, check);
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// m_treelist_GetSelectImage also writes this on every repaint, so a value set from outside
        /// lasts only until the rows are drawn again.
        /// </summary>
        public bool Checked
        {
            get { return m_bChecked; }
            set { m_bChecked = value; }
        }

        /// <summary>
        /// When true, the check boxes use their disabled images and the menu items turn off; a
        /// checked row can still be unticked by a click or Space.
        /// </summary>
        public bool Disabled
        {
            get { return m_bDisabled; }
            set { m_bDisabled = value; }
        }

        public Util.CheckedOutStatus FileCheckedOutStatus
        {
            get { return m_CheckedOutStatus; }
            set { m_CheckedOutStatus = value; }
        }

        public VaultTreeListNode VaultNode
        {
            get { return m_VaultTreeListNode; }
            set { m_VaultTreeListNode = value; }
        }

        public VaultTreeListNode LatestVersionNode
        {
            get { return m_LatestVersionNode; }
            set { m_LatestVersionNode = value; }
        }

       
        #endregion

        #region overrides
        /// <summary>
        /// Resets the DevExpress default font first, then applies the system icon-title font again
        /// to this control, its direct children and every tree list appearance.
        /// </summary>
        protected override void OnSystemColorsChanged(System.EventArgs e)
        {
            Util.ResetDevExpressDefaultFont();
            base.OnSystemColorsChanged(e);

            SetFormFont();

            foreach (DevExpress.Utils.AppearanceObject appObj in this.m_treelist.Appearance)
            {
                System.Drawing.Font ft = Connectivity.Common.SystemFonts.IconTitleFont;
                appObj.Font = ft;
            }
        }

        #endregion //end overrides

        #region Event Handler

        /// <summary>
        /// SetMenuItemTags put the clicked node into the item's Tag before the menu was shown.
        /// </summary>
        private void m_treeListCheckUncheckMenuItem_Click(object sender, EventArgs e)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode node = (sender as ToolStripMenuItem).Tag as DevExpress.XtraTreeList.Nodes.TreeListNode;
            SetCheckedNode(node);
        }

        /// <summary>
        /// Cancels every editor while a row is focused, so the cells stay read-only and the check
        /// box changes only through SetCheckedNode.
        /// </summary>
        private void OnTreeListShowingEditor(object sender, CancelEventArgs e)
        {
            if (m_treelist.FocusedNode == null)
            {
                return;
            }

            e.Cancel = true;
        }

        private void OnTreeListKeyDown(object sender, KeyEventArgs e)
        {
            if (m_treelist.FocusedNode == null)
            {
                return;
            }
            // Space toggles unless the file is checked out by the current user; among the other
            // cases, a row that is both disabled and unchecked stays as it is.
            if (Keys.Space == e.KeyData && Util.CheckedOutStatus.eCheckedOutByMe != FileCheckedOutStatus)
            {
                if (m_bChecked || !m_bDisabled)
                {
                    SetCheckedNode(m_treelist.FocusedNode);
                }
            }
        }

        /// <summary>
        /// Right-clicking a cell focuses that row and opens the check/uncheck menu for it; a click
        /// anywhere else shows nothing.
        /// </summary>
        private void OnTreeListMouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                DevExpress.XtraTreeList.TreeListHitInfo info = m_treelist.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));

                ContextMenuStrip singleFileFolderContextMenu = null;
                if (info.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Cell)
                {
                    if (info.Node == null)
                        return;

                    m_treelist.FocusedNode = info.Node;
                    singleFileFolderContextMenu = GetFileFolderContextMenu(info.Node);
                }

                if (singleFileFolderContextMenu != null)
                    singleFileFolderContextMenu.Show(m_treelist, e.X, e.Y);
            }
        }

        /// <summary>
        /// Returns null for a row with no Tag, so no menu appears; otherwise it refills the shared
        /// strip with both items and stores the node in them.
        /// </summary>
        private ContextMenuStrip GetFileFolderContextMenu(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            if (node.Tag == null)
                return null;

            m_singleFileFolderContextMenuStrip.Items.Clear();
            m_singleFileFolderContextMenuStrip.Items.AddRange(new ToolStripItem[]{
                                                                m_treeListCheckMenuItem,
                                                                m_treeListUncheckMenuItem
                                                            });

            UpdateCheckUncheckMenuItemState();
            SetMenuItemTags(m_singleFileFolderContextMenuStrip, node);

            return m_singleFileFolderContextMenuStrip;
        }
        /// <summary>
        /// Check is offered only when the row is unticked and enabled, and Uncheck only when it is
        /// ticked and enabled; with Disabled set, both are greyed out.
        /// </summary>
        private void UpdateCheckUncheckMenuItemState()
        {
            m_treeListCheckMenuItem.Enabled = ((!Checked) && !Disabled);
            m_treeListUncheckMenuItem.Enabled = (Checked && !Disabled);
        }
        private void SetMenuItemTags(ContextMenuStrip contextMenu, DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            foreach (object obj in contextMenu.Items)
            {
                (obj as ToolStripItem).Tag = node;
            }
        }

        /// <summary>
        /// Rows with children are folders and get image 0, or image 1 for a library folder. Every
        /// other row shows the icon for VaultNode's file name, at the index that IconListManager
        /// returns.
        /// </summary>
        private void m_treelist_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            if (e.Node.HasChildren) //Folder
            {
                if (!m_bIsLibraryFolder)
                {
                    e.NodeImageIndex = 0; 
                }
                else
                {
                    e.NodeImageIndex = 1;
                }
                return;
            }

            // Display icon for file
            e.NodeImageIndex = AddFileIcon(VaultNode.FileName);
         }

        private void m_treelist_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                DevExpress.XtraTreeList.TreeListHitInfo info = m_treelist.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
                // Only a hit on the state image toggles the row, under the same status and
                // disabled rules as the Space key.
                if (info.HitInfoType == DevExpress.XtraTreeList.HitInfoType.StateImage && Util.CheckedOutStatus.eCheckedOutByMe != FileCheckedOutStatus)
                {
                    if (m_bChecked || !m_bDisabled)
                    {
                        SetCheckedNode(info.Node);
                    } 
                }
            }
        }

        /// <summary>
        /// The indices match the selectImageList keys: 0 checked, 1 unchecked, 2 checked disabled,
        /// 3 unchecked disabled. An Indeterminate row gets no index here and does not change
        /// Checked.
        /// </summary>
        private void m_treelist_GetSelectImage(object sender, GetSelectImageEventArgs e)
        {
            CheckState checkstate = GetCheckState(e.Node.Tag);
            if (checkstate == CheckState.Unchecked)
            {
                Checked = false;
                if (m_bDisabled)
                {
                    e.NodeImageIndex = 3;
                }
                else
                {
                    e.NodeImageIndex = 1;
                }
            }
            else if (checkstate == System.Windows.Forms.CheckState.Checked)
            {
                Checked = true;
                if (m_bDisabled)
                {
                    e.NodeImageIndex = 2;
                }
                else
                {
                    e.NodeImageIndex = 0;
                }
            }
        }

        /// <summary>
        /// CheckedChanged is raised for the button being cleared as well as for the one being set.
        /// This handler does not look at Checked, so it rebuilds in list view in both cases.
        /// </summary>
        private void m_rbtListView_CheckedChanged(object sender, EventArgs e)
        {
            m_treelist.ClearNodes();
            InsertNode(VaultNode, ViewOption.eListView);
            m_viewMode = ViewOption.eListView;

            UpdateLabelText();
        }

        /// <summary>
        /// Rebuilds with a folder row above the file; the new rows take m_CheckState through
        /// InsertNode.
        /// </summary>
        private void m_rbtTreeView_CheckedChanged(object sender, EventArgs e)
        {
            m_treelist.ClearNodes();
            InsertNode(VaultNode, ViewOption.eTreeView);
            m_viewMode = ViewOption.eTreeView;

            UpdateLabelText();
        }

        #endregion
    }

    /// <summary>
    /// Holds the four strings shown for one file; they are set only in the constructor and have no
    /// setters.
    /// </summary>
    public class VaultTreeListNode
    {
        string m_strFolderPath;
        string m_strFileName;
        string m_strRevision;
        string m_strState;

        public VaultTreeListNode(string strFolderPath, string strFileName, string strRevision, string strState)
        {
            m_strFolderPath = strFolderPath;
            m_strFileName = strFileName;
            m_strRevision = strRevision;
            m_strState = strState;
        }

        /// <summary>
        /// Shown as the folder row in tree view and used as the second value in the label text.
        /// </summary>
        public string FolderPath
        {
            get { return m_strFolderPath; }
        }

        public string FileName
        {
            get { return m_strFileName; }
        }
        public string RevisionName
        {
            get { return m_strRevision; }
        }
        public string LifecycleState
        {
            get { return m_strState; }
        }
    }
}
