/*
 * Shows the Vault folder tree so the user can pick or create a folder, then reports that folder
 * through SelectFolder. The tree loads lazily: the constructor adds the root and its children, and
 * each BeforeExpand fetches the children of the expanding node's children, so loading stays one
 * level ahead of the display. An optional slash-separated target path is walked from the root to
 * preselect a node. On close the selection is cached, so SelectFolder can still answer after the
 * dialog is gone.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Autodesk.Vault.Outlook.AddIn.Utils;

using Services = Connectivity.Services.Document;

/// <summary>
/// AddinDialog contains all the Dialog forms needed by the Office Add ins
/// </summary>
namespace Autodesk.Vault.Outlook.AddIn.Dialogs
{
    /// <summary>
    /// The <see cref="SelectVaultLocationDialog"/> prompts user to select a vault folder location to store the file 
    /// </summary>
    public partial class SelectVaultLocationDialog : global::Connectivity.Common.CommonDialog
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SelectVaultLocationDialog()
        {
            // Builds only the controls: no sorter, no tree contents, and RootFolder stays null.
            InitializeComponent();
        }

        /// <summary>
        /// Parameterized constructor to active
        /// predefined target location
        /// </summary>
        /// <param name="targetFileLocation">Defined location of the file to be added</param>
        public SelectVaultLocationDialog(string targetFileLocation)
        {
            InitializeComponent();

            // The sorter is set before Populate adds any nodes.
            m_vaultFolderTreeView.TreeViewNodeSorter = new TreeNodeSorter();
            TargetFileLocation = targetFileLocation;
            Populate();
        }

        private string TargetFileLocation { get; set; }

        /// <summary>
        /// Populate the Tree view
        /// </summary>
        private void Populate()
        {
            // Tree Event to populate child nodes & icons
            m_vaultFolderTreeView.BeforeExpand += new TreeViewCancelEventHandler(this.OnBeforeExpand);

            // BeforeExpand is attached first so that expanding the root further down loads its
            // grandchildren. The root is fetched from Vault only when RootFolder is not already
            // set.
            if (RootFolder == null)
            {
                RootFolder = VaultServices.GetRootFolder();
            }

            TreeNode rootTreeNode = new TreeNode(RootFolder.FullName);
            rootTreeNode.Tag = RootFolder;
            m_vaultFolderTreeView.Nodes.Add(rootTreeNode);

            // Only the root's direct children are added here; the rootTreeNode.Expand call below
            // raises BeforeExpand, which adds one more level.
            AddChildNode(rootTreeNode);

            //Add additional Tree events for UI
            m_vaultFolderTreeView.AfterExpand += new TreeViewEventHandler(this.OnTreeViewUIEvents);
            m_vaultFolderTreeView.AfterCollapse += new TreeViewEventHandler(this.OnTreeViewUIEvents);
            m_vaultFolderTreeView.AfterSelect += new TreeViewEventHandler(this.OnTreeViewUIEvents);
            // The icon handlers are attached before this Expand, so the root's AfterExpand gives
            // it image 0.
            rootTreeNode.Expand();

            if (!string.IsNullOrEmpty(TargetFileLocation))
            {
                // Token 0 is skipped as the root's own name. For example, "Root/Projects/A" looks
                // for "Projects" among the root's children, then for "A" below it, matching text
                // exactly. Expanding each match loads the next level before the next lookup. The
                // first name not found stops the walk and leaves the deepest match selected.
                string[] vaultFolderTokens = TargetFileLocation.Split(new char[] { '/' });
                TreeNode parentNode = m_vaultFolderTreeView.Nodes[0];
                // The root is selected first, so a path whose second token isn't found still
                // leaves the root selected.
                parentNode.TreeView.SelectedNode = rootTreeNode;
                for (int i = 1; i < vaultFolderTokens.Length; i++)
                {
                    parentNode = GetChildNodeByNodeText(parentNode, vaultFolderTokens[i]);
                    if (parentNode != null)
                    {
                        parentNode.Expand();
                        parentNode.EnsureVisible();
                        parentNode.TreeView.Refresh();
                        parentNode.TreeView.SelectedNode = parentNode;
                    }
                    else
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Runs after expand, collapse and select. It gives image 0 to the root (matched by Id), 3
        /// to a library and 1 to anything else. A plain folder shows image 2 when selected, while
        /// the root and libraries keep their image; the indexes follow the designer's list of root,
        /// closed, opened and library.
        /// </summary>
        private void OnTreeViewUIEvents(object sender, TreeViewEventArgs e)
        {
            Services.Folder currentFolderInfo = e.Node.Tag as Services.Folder;
            if (currentFolderInfo != null)
            {
                if (currentFolderInfo.Id == RootFolder.Id)
                {
                    e.Node.ImageIndex = 0;
                }
                else if (currentFolderInfo.IsLibrary)
                {
                    e.Node.ImageIndex = 3;
                }
                else
                {
                    e.Node.ImageIndex = 1;
                }

                //Check for image indices 0=Root, 3 = Library, so Folders can be either 1 or 2
                if (e.Node.ImageIndex == 1)
                {
                    e.Node.SelectedImageIndex = 2;
                }
                else
                {
                    e.Node.SelectedImageIndex = e.Node.ImageIndex;
                }
            }
        }

        /// <summary>
        /// The wait cursor and BeginUpdate/EndUpdate bracket the Vault calls so the tree redraws
        /// once. Each child of the expanding node gets its own children fetched, so its expand
        /// glyph shows before it is opened. Re-expanding a node runs this again, and
        /// InvalidTreeNode stops names already present from being added twice.
        /// </summary>
        private void OnBeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.m_vaultFolderTreeView.BeginUpdate();

            foreach (TreeNode childNode in e.Node.Nodes)
            {
                AddChildNode(childNode);
            }

            this.m_vaultFolderTreeView.EndUpdate();
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Returns the first child whose text equals the name exactly (case-sensitive), or null.
        /// </summary>
        private TreeNode GetChildNodeByNodeText(TreeNode parentNode, string folderText)
        {
            foreach (TreeNode node in parentNode.Nodes)
            {
                if (node.Text == folderText)
                    return node;
            }

            return null;
        }

        /// <summary>
        /// Add Child Node
        /// </summary>
        /// <param name="parentNode"></param>
        private void AddChildNode(TreeNode parentNode)
        {
            Services.Folder parentFolder = (Services.Folder)parentNode.Tag;
            if (parentFolder != null)
            {
                // Fetched children are filtered by InvalidTreeNode; each child kept gets image 3
                // if it is a library, else 1, and the icon handler adjusts it later.
                Services.Folder[] folders = VaultServices.GetFolders(parentFolder, false).ToArray();
                foreach (Services.Folder childFolder in folders)
                {
                    if (InvalidTreeNode(childFolder, parentNode))
                    {
                        continue;
                    }

                    TreeNode childNode = new TreeNode(childFolder.Name);
                    childNode.Tag = childFolder;
                    childNode.ImageIndex = childFolder.IsLibrary ? 3 : 1;
                    parentNode.Nodes.Add(childNode);
                }
            }
        }

        /// <summary>
        /// Check to see if a folder is invalid or not.
        /// </summary>
        /// <param name="folder"></param>
        /// <param name="parentNode"></param>
        /// <returns></returns>
        private bool InvalidTreeNode(Services.Folder folder, TreeNode parentNode)
        {
            // A folder is rejected when it is null or cloaked, when the parent node or its
            // collection is null, or when a sibling already has the same name, compared
            // case-insensitively. That last check makes repeated loading of one node harmless.
            if (folder == null || folder.Cloaked)
            {
                return true;
            }

            if (parentNode == null || parentNode.Nodes == null)
            {
                return true;
            }

            foreach (TreeNode node in parentNode.Nodes)
            {
                if (folder.Name.Equals(node.Text, StringComparison.InvariantCultureIgnoreCase))
                {
                    return true;
                }
            }

            return false;
        }

        private void m_newFolderButton_Click(object sender, EventArgs e)
        {
            // New Folder needs a selected node tagged with a Folder; otherwise the click does
            // nothing.
            TreeNode selectedNode = this.m_vaultFolderTreeView.SelectedNode;
            if (selectedNode == null)
                return;

            Services.Folder selectedFolder = selectedNode.Tag as Services.Folder;
            if (selectedFolder != null)
            {
                NewFolderDialog dialog = new NewFolderDialog(selectedFolder);
                // On OK the folder is created in Vault under the selection, with the parent's
                // IsLibrary flag, then added as a node and selected so SelectFolder returns it. A
                // null result from AddFolder leaves the tree unchanged.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Add the new folder
                    Services.Folder newFolder = VaultServices.AddFolder(selectedFolder, dialog.FolderName, selectedFolder.IsLibrary);
                    if (newFolder != null)
                    {
                        TreeNode newTreeNode = new TreeNode(newFolder.Name);
                        newTreeNode.Tag = newFolder;
                        newTreeNode.ImageIndex = newFolder.IsLibrary ? 3 : 1;
                        selectedNode.Nodes.Add(newTreeNode);
                        this.m_vaultFolderTreeView.SelectedNode = newTreeNode;
                    }
                }
                dialog.Dispose();


                // Focus returns to the tree once the child dialog closes, with its selected node
                // highlighted.
                if (this.m_vaultFolderTreeView.SelectedNode != null)
                {
                    m_vaultFolderTreeView.Select();
                }
            }
        }

        /// <summary>
        /// Root folder of the vault shown in this Dialog
        /// </summary>
        public Services.Folder RootFolder { get; private set; }

        // Mono's tree view drops its selection once the closed dialog's window is gone, so the
        // selection is also kept when the dialog closes.
        private Services.Folder m_closingSelection;

        /// <summary>
        /// The selection is captured before base.OnFormClosing raises FormClosing, whether the
        /// dialog closes through OK, Cancel or the window's close box.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            m_closingSelection = SelectFolder;
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Fetched folder selected by the user in the Dialog
        /// </summary>
        public Services.Folder SelectFolder
        {
            get
            {
                // The live selection wins; the cached value is used only when the tree reports
                // none. With neither, the result is null, and the mapping form then adds no row.
                if (this.m_vaultFolderTreeView.SelectedNode != null)
                {
                    return this.m_vaultFolderTreeView.SelectedNode.Tag as Services.Folder;
                }

                return m_closingSelection;
            }
        }

        /// <summary>
        /// Help Button Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_helpButton_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        /// <summary>
        /// Sort TreeNodes
        /// </summary>
        private class TreeNodeSorter : IComparer
        {
            /// <summary>
            /// Orders sibling nodes by text with culture-sensitive string.Compare. A non-TreeNode
            /// argument throws, the throw is caught, and the pair counts as equal.
            /// </summary>
            public int Compare(object x, object y)
            {
                try
                {
                    TreeNode nodeX = x as TreeNode;
                    TreeNode nodeY = y as TreeNode;

                    return string.Compare(nodeX.Text, nodeY.Text);
                }
                catch (System.Exception)
                {
                }

                return 0;
            }
        }
    }
}
