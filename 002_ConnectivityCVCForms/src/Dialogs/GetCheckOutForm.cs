/*
 * Shows a dialog for getting or checking out one vault file at a chosen version, with an optional
 * comment. The caller calls InitTreeList to give the tree its root node and the latest version
 * number, then InitRevisionSelectionDropDownControl to fill the version list and select its first
 * row. Each selection change rebuilds the tree's vault node and refreshes the tree based on the
 * file's checked-out status and whether the latest version is chosen. After the dialog closes, the
 * caller reads SelectedServerFile, Checked, Disabled and Comments.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Connectivity.Common;
using Connectivity.Common.SharedLibCSharp;
using Connectivity.CVC.Forms.Controls;
using Connectivity.Services.Document;
using DevExpress.XtraEditors;

namespace Connectivity.CVC.Forms.Dialogs
{
    public class GetCheckOutForm : Connectivity.Common.CommonDialog
    {
        /// <summary>
        /// Null means the latest version is chosen; otherwise it holds the file of the chosen
        /// version row.
        /// </summary>
        private Connectivity.Services.Document.File m_SelectedServerFile = null;
        /// <summary>
        /// Stays -1 until InitTreeList supplies the real latest version number; the selection
        /// handler compares chosen versions against it.
        /// </summary>
        private int m_nLatestVersionNumber = -1;

        public GetCheckOutForm()
        {
            // Reset DevExpress forms' default font
            Util.ResetDevExpressDefaultFont();
            // The handler is attached only after InitializeComponent, because the drop-down field
            // is null until then.
            InitializeComponent();

            // Hook up event
            m_revisionSelectionDropDownControl.SelectionChanged += new EventHandler(m_revisionSelectionDropDownControl_SelectionChanged);

            // call to resize form controls and set desire form size
            SetFormFont();
            ResetFormSize();
        }

        private void SetFormFont()
        {
            this.Font = Connectivity.Common.SystemFonts.IconTitleFont;
        }

        private void ResetFormSize()
        {
            // Shrinks the form to its minimum size, so the size from resources or a persisted
            // layout is replaced.
            base.Size = this.MinimumSize;
        }

        #region Public Methods

        public void InitTreeList(string strVaultPath, string strFileName, string  strRevision, string strLifeCycleState, bool bIsLibraryFolder, int nLatestVersionNumber)
        {
            VaultTreeListNode rootNode = new VaultTreeListNode(strVaultPath, strFileName, strRevision, strLifeCycleState);
            // The flag for a library folder is passed straight to the tree; this form does not
            // read it again.
            m_treeList.InitData(rootNode, bIsLibraryFolder);

            LatestVersionNumber = nLatestVersionNumber;

            // update form
            this.UpdateFormCaption(strFileName);
        }
                

        public void InitRevisionSelectionDropDownControl(List<RevisionSelectionDropDownControl.IDataRow> listDataRows)
        {
            // data source
            m_revisionSelectionDropDownControl.DataSource = listDataRows;

            // Select the first element  
            m_revisionSelectionDropDownControl.SelectDataSourceByIndex(0);            
        }
        
        #endregion

        #region Private Methods

        private void UpdateFormCaption(string strFileName)
        {
            // The resource string is a format pattern that receives the file name as its only
            // argument.
            this.Text = string.Format(Resource.GetCheckOutTitle, strFileName);
        }

        #endregion

        #region Overriding Methods

        /// <summary>
        /// Re-applies the icon-title font and the minimum size whenever system colors change,
        /// because these settings can change together.
        /// </summary>
        protected override void OnSystemColorsChanged(EventArgs e)
        {
            base.OnSystemColorsChanged(e);
            this.SetFormFont();
            this.ResetFormSize();
        }

        #endregion

        #region Event Handlers

        void m_revisionSelectionDropDownControl_SelectionChanged(object sender, EventArgs e)
        {
            // update tree list
            var args = e as RevisionSelectionDropDownControl.RevisionSelectionDropDownControlEventArgs;
            // Ignores selection events whose arguments are not the drop-down's own event type.
            if (args == null)
            {
                return;
            }

            // this should never happen
            if (m_treeList.VaultNode == null)
            {
                return;
            }
            
            var selectedRevisionDataRow = args.SelectionValue as RevisionSelectionDropDownControl.FileVersionsDataRow;
            int nVersionNumber = -1;
            bool bIsLatestVersion = false;
            // A row that is not a FileVersionsDataRow stands for the latest version: the tree goes
            // back to its stored LatestVersionNode and the version number becomes
            // LatestVersionNumber.
            if (selectedRevisionDataRow == null)
            {                
                SelectedServerFile = null;
                bIsLatestVersion = true;            
                nVersionNumber = LatestVersionNumber;                                           
                m_treeList.VaultNode = m_treeList.LatestVersionNode;                
            }
            else
            {
                SelectedServerFile = selectedRevisionDataRow.FileVersion.File;
                bIsLatestVersion = false;
                nVersionNumber = selectedRevisionDataRow.FileVersion.VersionNumber;
            }

           
            // Only update tree list based on revision if it's not to get the latest version
            if (!bIsLatestVersion)
            {
                // Keeps the current node's folder path but takes the name, revision and life-cycle
                // state from the chosen version row.
                VaultTreeListNode node = new VaultTreeListNode(m_treeList.VaultNode.FolderPath,
                                                               selectedRevisionDataRow.FileVersion.Name,
                                                               selectedRevisionDataRow.Revision,
                                                               selectedRevisionDataRow.LifeCycleState);
                m_treeList.VaultNode = node;
            }

            // update tree if checked out
            switch (m_treeList.FileCheckedOutStatus)
            {
                // Both checked-out-by-me states get the same refresh, whatever version is chosen.
                case Util.CheckedOutStatus.eCheckedOutByMe:
                case Util.CheckedOutStatus.eCheckedOutByMeOtherLocation:
                    m_treeList.UpdateTreeList(true, true);
                    break;
                case Util.CheckedOutStatus.eCheckedOutByOther:
                    m_treeList.UpdateTreeList(true, false);
                    break;
                default:
                    // Only reached when the file is not checked out by anyone. If latest is 5 and
                    // version 3 is chosen, the call is (true, false); if the latest row is chosen,
                    // nVersionNumber equals 5 and the call is (false, true).
                    if (LatestVersionNumber != nVersionNumber)
                    {
                        m_treeList.UpdateTreeList(true, false);
                    }
                    else
                    {
                        m_treeList.UpdateTreeList(false, true);
                    }
                    break;
            }
        }

        private void m_btOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, and the caller then reads the
            // properties below.
            this.DialogResult = DialogResult.OK;
        }

        private void m_btCancel_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel and makes it the form's
            // CancelButton, so Esc ends the dialog the same way.
            this.DialogResult = DialogResult.Cancel;
        }

        private void m_btHelp_Click(object sender, EventArgs e)
        {
            this.ShowHelp();
        }

        /// <summary>
        /// Moves the popup editor onto the panel, so the comment popup opens at the panel's place
        /// in the group box.
        /// </summary>
        void m_btAddComment_Click(object sender, EventArgs e)
        {
            // Move container to same location
            m_commentPopupContainerEdit.Location = m_panelCommentPopup.Location;

            // To popup for entering comments
            m_commentPopupContainerEdit.ShowPopup();

        }

        private void m_btAddComment_MouseHover(object sender, EventArgs e)
        {
            m_toolTip.SetToolTip(m_btAddComment, Resource.ToolTipForCommentButton);
        }

        #endregion


        #region Public Properties

        public Connectivity.Services.Document.File SelectedServerFile
        {
            get { return this.m_SelectedServerFile; }
            set { this.m_SelectedServerFile = value; }
        }

        public int LatestVersionNumber   
        {
            get { return this.m_nLatestVersionNumber; }
            set { this.m_nLatestVersionNumber = value; }
        }

        /// <summary>
        /// Passes the tree list's value straight through, so it is only meaningful after the tree
        /// has been set up.
        /// </summary>
        public bool Checked
        {
            get { return this.m_treeList.Checked; }
        }

        public bool Disabled
        {
            get { return this.m_treeList.Disabled; }
        }

        /// <summary>
        /// Write-only property: the integer is cast to the CheckedOutStatus enum, and the selection
        /// handler reads that enum.
        /// </summary>
        public int FileCheckedOutStatus
        {
            set
            {
                this.m_treeList.FileCheckedOutStatus = (Util.CheckedOutStatus)value;
            }
        }

        /// <summary>
        /// Returns the plain text of the comment box; it is empty if no comment was entered.
        /// </summary>
        public string Comments
        {
            get { return m_richTextBoxComments.Text; }
        }


        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private Connectivity.Common.SharedLibCSharp.RevisionSelectionDropDownControl m_revisionSelectionDropDownControl;
        private System.Windows.Forms.Button m_btOK;
        private System.Windows.Forms.Button m_btCancel;
        private System.Windows.Forms.Button m_btHelp;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel m_buttonPanel;
        private System.Windows.Forms.GroupBox groupBox2;
        private Connectivity.CVC.Forms.Controls.TreeListControl m_treeList;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button m_btAddComment;
        private DevExpress.XtraEditors.PopupContainerEdit m_commentPopupContainerEdit;
        private DevExpress.XtraEditors.PopupContainerControl m_commentPopupContainerControl;
        private System.Windows.Forms.ToolTip m_toolTip;
        private System.Windows.Forms.Panel m_panelCommentPopup;
        private System.Windows.Forms.RichTextBox m_richTextBoxComments;

        /// <summary>
        /// Disposes the designer container, which owns the tooltip, then the base dialog.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout that applies all sizes and texts from resources. The HelpRequested
        /// event is wired to the Help button handler, so F1 opens the same help as the button.
        /// Enter maps to OK and Esc to Cancel through AcceptButton and CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GetCheckOutForm));
            this.m_btOK = new System.Windows.Forms.Button();
            this.m_btCancel = new System.Windows.Forms.Button();
            this.m_btHelp = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_revisionSelectionDropDownControl = new Connectivity.Common.SharedLibCSharp.RevisionSelectionDropDownControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.m_buttonPanel = new System.Windows.Forms.Panel();
            this.m_btAddComment = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_commentPopupContainerControl = new DevExpress.XtraEditors.PopupContainerControl();
            this.m_commentPopupContainerEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            this.m_toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_panelCommentPopup = new System.Windows.Forms.Panel();
            this.m_treeList = new Connectivity.CVC.Forms.Controls.TreeListControl();
            this.m_richTextBoxComments = new System.Windows.Forms.RichTextBox();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.m_buttonPanel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_commentPopupContainerControl)).BeginInit();
            this.m_commentPopupContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_commentPopupContainerEdit.Properties)).BeginInit();
            this.m_panelCommentPopup.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_btOK
            // 
            resources.ApplyResources(this.m_btOK, "m_btOK");
            this.m_btOK.Name = "m_btOK";
            this.m_helpProviderDialog.SetShowHelp(this.m_btOK, ((bool)(resources.GetObject("m_btOK.ShowHelp"))));
            this.m_btOK.UseVisualStyleBackColor = true;
            this.m_btOK.Click += new System.EventHandler(this.m_btOK_Click);
            // 
            // m_btCancel
            // 
            resources.ApplyResources(this.m_btCancel, "m_btCancel");
            this.m_btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btCancel.Name = "m_btCancel";
            this.m_helpProviderDialog.SetShowHelp(this.m_btCancel, ((bool)(resources.GetObject("m_btCancel.ShowHelp"))));
            this.m_btCancel.UseVisualStyleBackColor = true;
            this.m_btCancel.Click += new System.EventHandler(this.m_btCancel_Click);
            // 
            // m_btHelp
            // 
            resources.ApplyResources(this.m_btHelp, "m_btHelp");
            this.m_btHelp.Name = "m_btHelp";
            this.m_helpProviderDialog.SetShowHelp(this.m_btHelp, ((bool)(resources.GetObject("m_btHelp.ShowHelp"))));
            this.m_btHelp.UseVisualStyleBackColor = true;
            this.m_btHelp.Click += new System.EventHandler(this.m_btHelp_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.m_helpProviderDialog.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.m_helpProviderDialog.SetShowHelp(this.tableLayoutPanel2, ((bool)(resources.GetObject("tableLayoutPanel2.ShowHelp"))));
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.m_helpProviderDialog.SetShowHelp(this.panel1, ((bool)(resources.GetObject("panel1.ShowHelp"))));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.m_helpProviderDialog.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.m_revisionSelectionDropDownControl);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            this.m_helpProviderDialog.SetShowHelp(this.panel2, ((bool)(resources.GetObject("panel2.ShowHelp"))));
            // 
            // m_revisionSelectionDropDownControl
            // 
            this.m_revisionSelectionDropDownControl.DataSource = null;
            resources.ApplyResources(this.m_revisionSelectionDropDownControl, "m_revisionSelectionDropDownControl");
            this.m_revisionSelectionDropDownControl.Name = "m_revisionSelectionDropDownControl";
            this.m_helpProviderDialog.SetShowHelp(this.m_revisionSelectionDropDownControl, ((bool)(resources.GetObject("m_revisionSelectionDropDownControl.ShowHelp"))));
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_buttonPanel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.m_helpProviderDialog.SetShowHelp(this.tableLayoutPanel1, ((bool)(resources.GetObject("tableLayoutPanel1.ShowHelp"))));
            // 
            // m_buttonPanel
            // 
            this.m_buttonPanel.Controls.Add(this.m_btAddComment);
            this.m_buttonPanel.Controls.Add(this.m_btCancel);
            this.m_buttonPanel.Controls.Add(this.m_btHelp);
            this.m_buttonPanel.Controls.Add(this.m_btOK);
            resources.ApplyResources(this.m_buttonPanel, "m_buttonPanel");
            this.m_buttonPanel.Name = "m_buttonPanel";
            this.m_helpProviderDialog.SetShowHelp(this.m_buttonPanel, ((bool)(resources.GetObject("m_buttonPanel.ShowHelp"))));
            // 
            // m_btAddComment
            // 
            resources.ApplyResources(this.m_btAddComment, "m_btAddComment");
            this.m_btAddComment.Image = ((System.Drawing.Image)(Resource.AddComment_16));
            this.m_btAddComment.Name = "m_btAddComment";
            this.m_helpProviderDialog.SetShowHelp(this.m_btAddComment, ((bool)(resources.GetObject("m_btAddComment.ShowHelp"))));
            this.m_btAddComment.UseVisualStyleBackColor = true;
            this.m_btAddComment.Click += new System.EventHandler(this.m_btAddComment_Click);
            this.m_btAddComment.MouseHover += new System.EventHandler(this.m_btAddComment_MouseHover);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_panelCommentPopup);
            this.groupBox2.Controls.Add(this.m_commentPopupContainerEdit);
            this.groupBox2.Controls.Add(this.m_treeList);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.m_helpProviderDialog.SetShowHelp(this.groupBox2, ((bool)(resources.GetObject("groupBox2.ShowHelp"))));
            this.groupBox2.TabStop = false;
            // 
            // m_commentPopupContainerControl
            // 
            resources.ApplyResources(this.m_commentPopupContainerControl, "m_commentPopupContainerControl");
            this.m_commentPopupContainerControl.Controls.Add(this.m_richTextBoxComments);
            this.m_commentPopupContainerControl.Name = "m_commentPopupContainerControl";
            this.m_helpProviderDialog.SetShowHelp(this.m_commentPopupContainerControl, ((bool)(resources.GetObject("m_commentPopupContainerControl.ShowHelp"))));
            // 
            // m_commentPopupContainerEdit
            // 
            resources.ApplyResources(this.m_commentPopupContainerEdit, "m_commentPopupContainerEdit");
            this.m_commentPopupContainerEdit.Name = "m_commentPopupContainerEdit";
            this.m_commentPopupContainerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_commentPopupContainerEdit.Properties.Buttons"))))});
            this.m_commentPopupContainerEdit.Properties.PopupControl = this.m_commentPopupContainerControl;
            this.m_helpProviderDialog.SetShowHelp(this.m_commentPopupContainerEdit, ((bool)(resources.GetObject("m_commentPopupContainerEdit.ShowHelp"))));
            // 
            // m_panelCommentPopup
            // 
            resources.ApplyResources(this.m_panelCommentPopup, "m_panelCommentPopup");
            this.m_panelCommentPopup.Controls.Add(this.m_commentPopupContainerControl);
            this.m_panelCommentPopup.Name = "m_panelCommentPopup";
            this.m_helpProviderDialog.SetShowHelp(this.m_panelCommentPopup, ((bool)(resources.GetObject("m_panelCommentPopup.ShowHelp"))));
            // 
            // m_treeList
            // 
            this.m_treeList.Checked = true;
            this.m_treeList.Disabled = false;
            resources.ApplyResources(this.m_treeList, "m_treeList");
            this.m_treeList.FileCheckedOutStatus = Util.CheckedOutStatus.eCheckedOutUnknown;
            this.m_treeList.LatestVersionNode = null;
            this.m_treeList.Name = "m_treeList";
            this.m_helpProviderDialog.SetShowHelp(this.m_treeList, ((bool)(resources.GetObject("m_treeList.ShowHelp"))));
            this.m_treeList.VaultNode = null;
            // 
            // m_richTextBoxComments
            // 
            resources.ApplyResources(this.m_richTextBoxComments, "m_richTextBoxComments");
            this.m_richTextBoxComments.Name = "m_richTextBoxComments";
            // 
            // GetCheckOutForm
            // 
            this.AcceptButton = this.m_btOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btCancel;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.m_helpProviderDialog.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.HelpKeyword = "ID_HelpGetRevisions.htm";
            this.m_helpProviderDialog.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "GetCheckOutForm";
            this.PersistLocation = true;
            this.m_helpProviderDialog.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.m_btHelp_Click);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.m_buttonPanel.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_commentPopupContainerControl)).EndInit();
            this.m_commentPopupContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_commentPopupContainerEdit.Properties)).EndInit();
            this.m_panelCommentPopup.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
