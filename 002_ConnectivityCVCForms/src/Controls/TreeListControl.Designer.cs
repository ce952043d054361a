namespace Connectivity.CVC.Forms.Controls
{
    partial class TreeListControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TreeListControl));
            this.m_treelist = new DevExpress.XtraTreeList.TreeList();
            this.m_FileName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.m_Revision = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.m_State = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.selectImageList = new System.Windows.Forms.ImageList(this.components);
            this.m_lbCheckOutFile = new System.Windows.Forms.Label();
            this.m_lbDownloadFile = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.m_CheckOutPanel = new System.Windows.Forms.Panel();
            this.labelButtonPanel = new System.Windows.Forms.Panel();
            this.m_rbtTreeView = new System.Windows.Forms.RadioButton();
            this.m_rbtListView = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.centralPanel = new System.Windows.Forms.Panel();
            this.m_DownloadFilePanel = new System.Windows.Forms.Panel();
            this.m_toolTip_Treelist = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_treelist)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.m_CheckOutPanel.SuspendLayout();
            this.labelButtonPanel.SuspendLayout();
            this.centralPanel.SuspendLayout();
            this.m_DownloadFilePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_treelist
            // 
            this.m_treelist.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.m_FileName,
            this.m_Revision,
            this.m_State});
            resources.ApplyResources(this.m_treelist, "m_treelist");
            this.m_treelist.Name = "m_treelist";
            this.m_treelist.OptionsView.ShowIndicator = false;
            this.m_treelist.SelectImageList = this.selectImageList;
            this.m_treelist.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_treelist_MouseDown);
            this.m_treelist.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.m_treelist_GetStateImage);
            this.m_treelist.GetSelectImage += new DevExpress.XtraTreeList.GetSelectImageEventHandler(this.m_treelist_GetSelectImage);
            // 
            // m_FileName
            // 
            resources.ApplyResources(this.m_FileName, "m_FileName");
            this.m_FileName.FieldName = "FileName";
            this.m_FileName.Name = "m_FileName";
            this.m_FileName.OptionsColumn.AllowMove = false;
            // 
            // m_Revision
            // 
            resources.ApplyResources(this.m_Revision, "m_Revision");
            this.m_Revision.FieldName = "Revision";
            this.m_Revision.Name = "m_Revision";
            this.m_Revision.OptionsColumn.AllowMove = false;
            // 
            // m_State
            // 
            resources.ApplyResources(this.m_State, "m_State");
            this.m_State.FieldName = "State";
            this.m_State.Name = "m_State";
            this.m_State.OptionsColumn.AllowMove = false;
            // 
            // selectImageList
            // 
            this.selectImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("selectImageList.ImageStream")));
            this.selectImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.selectImageList.Images.SetKeyName(0, "CheckBox_Checked_16.png");
            this.selectImageList.Images.SetKeyName(1, "CheckBox_Unchecked_16.png");
            this.selectImageList.Images.SetKeyName(2, "CheckBox_CheckedDisabled_16.png");
            this.selectImageList.Images.SetKeyName(3, "CheckBox_UncheckedDisabled_16.png");
            // 
            // m_lbCheckOutFile
            // 
            resources.ApplyResources(this.m_lbCheckOutFile, "m_lbCheckOutFile");
            this.m_lbCheckOutFile.Name = "m_lbCheckOutFile";
            this.m_toolTip_Treelist.SetSuperTip(this.m_lbCheckOutFile, null);
            // 
            // m_lbDownloadFile
            // 
            resources.ApplyResources(this.m_lbDownloadFile, "m_lbDownloadFile");
            this.m_lbDownloadFile.Name = "m_lbDownloadFile";
            this.m_toolTip_Treelist.SetSuperTip(this.m_lbDownloadFile, null);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.m_CheckOutPanel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelButtonPanel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.centralPanel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.m_DownloadFilePanel, 0, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.m_toolTip_Treelist.SetSuperTip(this.tableLayoutPanel1, null);
            // 
            // m_CheckOutPanel
            // 
            this.m_CheckOutPanel.Controls.Add(this.m_lbCheckOutFile);
            resources.ApplyResources(this.m_CheckOutPanel, "m_CheckOutPanel");
            this.m_CheckOutPanel.Name = "m_CheckOutPanel";
            this.m_toolTip_Treelist.SetSuperTip(this.m_CheckOutPanel, null);
            // 
            // labelButtonPanel
            // 
            this.labelButtonPanel.Controls.Add(this.m_rbtTreeView);
            this.labelButtonPanel.Controls.Add(this.m_rbtListView);
            this.labelButtonPanel.Controls.Add(this.panel1);
            resources.ApplyResources(this.labelButtonPanel, "labelButtonPanel");
            this.labelButtonPanel.Name = "labelButtonPanel";
            this.m_toolTip_Treelist.SetSuperTip(this.labelButtonPanel, null);
            // 
            // m_rbtTreeView
            // 
            resources.ApplyResources(this.m_rbtTreeView, "m_rbtTreeView");
            this.m_rbtTreeView.Image = global::Connectivity.CVC.Forms.Resource.TreeView_16;
            this.m_rbtTreeView.Name = "m_rbtTreeView";
            this.m_toolTip_Treelist.SetSuperTip(this.m_rbtTreeView, null);
            this.m_rbtTreeView.UseVisualStyleBackColor = true;
            this.m_rbtTreeView.CheckedChanged += new System.EventHandler(this.m_rbtTreeView_CheckedChanged);
            // 
            // m_rbtListView
            // 
            resources.ApplyResources(this.m_rbtListView, "m_rbtListView");
            this.m_rbtListView.Checked = true;
            this.m_rbtListView.Name = "m_rbtListView";
            this.m_toolTip_Treelist.SetSuperTip(this.m_rbtListView, null);
            this.m_rbtListView.TabStop = true;
            this.m_rbtListView.UseVisualStyleBackColor = true;
            this.m_rbtListView.CheckedChanged += new System.EventHandler(this.m_rbtListView_CheckedChanged);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.m_toolTip_Treelist.SetSuperTip(this.panel1, null);
            // 
            // centralPanel
            // 
            this.centralPanel.Controls.Add(this.m_treelist);
            resources.ApplyResources(this.centralPanel, "centralPanel");
            this.centralPanel.Name = "centralPanel";
            this.m_toolTip_Treelist.SetSuperTip(this.centralPanel, null);
            // 
            // m_DownloadFilePanel
            // 
            this.m_DownloadFilePanel.Controls.Add(this.m_lbDownloadFile);
            resources.ApplyResources(this.m_DownloadFilePanel, "m_DownloadFilePanel");
            this.m_DownloadFilePanel.Name = "m_DownloadFilePanel";
            this.m_toolTip_Treelist.SetSuperTip(this.m_DownloadFilePanel, null);
            // 
            // TreeListControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "TreeListControl";
            this.m_toolTip_Treelist.SetSuperTip(this, null);
            ((System.ComponentModel.ISupportInitialize)(this.m_treelist)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.m_CheckOutPanel.ResumeLayout(false);
            this.labelButtonPanel.ResumeLayout(false);
            this.centralPanel.ResumeLayout(false);
            this.m_DownloadFilePanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTreeList.TreeList m_treelist;
        private DevExpress.XtraTreeList.Columns.TreeListColumn m_FileName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn m_Revision;
        private DevExpress.XtraTreeList.Columns.TreeListColumn m_State;
        private System.Windows.Forms.ImageList selectImageList;
        private System.Windows.Forms.Label m_lbCheckOutFile;
        private System.Windows.Forms.Label m_lbDownloadFile;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel centralPanel;
        private System.Windows.Forms.Panel m_CheckOutPanel;
        private System.Windows.Forms.Panel labelButtonPanel;
        private DevExpress.Utils.ToolTipController m_toolTip_Treelist;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton m_rbtTreeView;
        private System.Windows.Forms.RadioButton m_rbtListView;
        private System.Windows.Forms.Panel m_DownloadFilePanel;
    }
}
