namespace Autodesk.Vault.Outlook.AddIn.Dialogs
{
    partial class SelectVaultLocationDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectVaultLocationDialog));
            this.label1 = new System.Windows.Forms.Label();
            this.m_vaultFolderTreeView = new System.Windows.Forms.TreeView();
            this.m_folderImageList = new System.Windows.Forms.ImageList(this.components);
            this.m_helpButton = new System.Windows.Forms.Button();
            this.m_newFolderButton = new System.Windows.Forms.Button();
            this.m_okButton = new System.Windows.Forms.Button();
            this.m_cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // m_vaultFolderTreeView
            // 
            resources.ApplyResources(this.m_vaultFolderTreeView, "m_vaultFolderTreeView");
            this.m_vaultFolderTreeView.ImageList = this.m_folderImageList;
            this.m_vaultFolderTreeView.Name = "m_vaultFolderTreeView";
            // 
            // m_folderImageList
            // 
            this.m_folderImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_folderImageList.ImageStream")));
            this.m_folderImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_folderImageList.Images.SetKeyName(0, "FolderRoot.png");
            this.m_folderImageList.Images.SetKeyName(1, "FolderClosed.png");
            this.m_folderImageList.Images.SetKeyName(2, "FolderOpened.png");
            this.m_folderImageList.Images.SetKeyName(3, "FolderLibrary.png");
            // 
            // m_helpButton
            // 
            resources.ApplyResources(this.m_helpButton, "m_helpButton");
            this.m_helpButton.Name = "m_helpButton";
            this.m_helpButton.UseVisualStyleBackColor = true;
            this.m_helpButton.Click += new System.EventHandler(this.m_helpButton_Click);
            // 
            // m_newFolderButton
            // 
            resources.ApplyResources(this.m_newFolderButton, "m_newFolderButton");
            this.m_newFolderButton.Name = "m_newFolderButton";
            this.m_newFolderButton.UseVisualStyleBackColor = true;
            this.m_newFolderButton.Click += new System.EventHandler(this.m_newFolderButton_Click);
            // 
            // m_okButton
            // 
            this.m_okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.m_okButton, "m_okButton");
            this.m_okButton.Name = "m_okButton";
            this.m_okButton.UseVisualStyleBackColor = true;
            // 
            // m_cancelButton
            // 
            this.m_cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.m_cancelButton, "m_cancelButton");
            this.m_cancelButton.Name = "m_cancelButton";
            this.m_cancelButton.UseVisualStyleBackColor = true;
            // 
            // SelectVaultLocationDialog
            // 
            this.AcceptButton = this.m_okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_cancelButton;
            this.Controls.Add(this.m_cancelButton);
            this.Controls.Add(this.m_okButton);
            this.Controls.Add(this.m_newFolderButton);
            this.Controls.Add(this.m_helpButton);
            this.Controls.Add(this.m_vaultFolderTreeView);
            this.Controls.Add(this.label1);
            this.m_helpProviderDialog.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "SelectVaultLocationDialog";
            this.m_helpProviderDialog.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TreeView m_vaultFolderTreeView;
        private System.Windows.Forms.Button m_helpButton;
        private System.Windows.Forms.Button m_newFolderButton;
        private System.Windows.Forms.Button m_okButton;
        private System.Windows.Forms.Button m_cancelButton;
        private System.Windows.Forms.ImageList m_folderImageList;
    }
}
