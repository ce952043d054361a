namespace Autodesk.Vault.Outlook.AddIn.Dialogs
{
    partial class OutlookFolderMappingForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutlookFolderMappingForm));
            this.m_titleLabel = new System.Windows.Forms.Label();
            this.m_mappingListView = new System.Windows.Forms.ListView();
            this.columnOutlookFoler = new System.Windows.Forms.ColumnHeader();
            this.columnVaultPaht = new System.Windows.Forms.ColumnHeader();
            this.m_addButton = new System.Windows.Forms.Button();
            this.m_removeButton = new System.Windows.Forms.Button();
            this.m_okButton = new System.Windows.Forms.Button();
            this.m_cancelButton = new System.Windows.Forms.Button();
            this.m_showCheckInDialogCheckBox = new System.Windows.Forms.CheckBox();
            this.m_removeCheckBox = new System.Windows.Forms.CheckBox();
            this.m_helpButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_titleLabel
            // 
            resources.ApplyResources(this.m_titleLabel, "m_titleLabel");
            this.m_titleLabel.Name = "m_titleLabel";
            // 
            // m_mappingListView
            // 
            this.m_mappingListView.AllowColumnReorder = true;
            resources.ApplyResources(this.m_mappingListView, "m_mappingListView");
            this.m_mappingListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnOutlookFoler,
            this.columnVaultPaht});
            this.m_mappingListView.FullRowSelect = true;
            this.m_mappingListView.GridLines = true;
            this.m_mappingListView.Name = "m_mappingListView";
            this.m_mappingListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.m_mappingListView.UseCompatibleStateImageBehavior = false;
            this.m_mappingListView.View = System.Windows.Forms.View.Details;
            this.m_mappingListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.m_mappingListView_ColumnClick);
            this.m_mappingListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mappingListView_KeyDown);
            // 
            // columnOutlookFoler
            // 
            resources.ApplyResources(this.columnOutlookFoler, "columnOutlookFoler");
            // 
            // columnVaultPaht
            // 
            resources.ApplyResources(this.columnVaultPaht, "columnVaultPaht");
            // 
            // m_addButton
            // 
            resources.ApplyResources(this.m_addButton, "m_addButton");
            this.m_addButton.Name = "m_addButton";
            this.m_addButton.UseVisualStyleBackColor = true;
            this.m_addButton.Click += new System.EventHandler(this.m_addButton_Click);
            // 
            // m_removeButton
            // 
            resources.ApplyResources(this.m_removeButton, "m_removeButton");
            this.m_removeButton.Name = "m_removeButton";
            this.m_removeButton.UseVisualStyleBackColor = true;
            this.m_removeButton.Click += new System.EventHandler(this.m_removeButton_Click);
            // 
            // m_okButton
            // 
            resources.ApplyResources(this.m_okButton, "m_okButton");
            this.m_okButton.Name = "m_okButton";
            this.m_okButton.UseVisualStyleBackColor = true;
            this.m_okButton.Click += new System.EventHandler(this.m_okButton_Click);
            // 
            // m_cancelButton
            // 
            this.m_cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.m_cancelButton, "m_cancelButton");
            this.m_cancelButton.Name = "m_cancelButton";
            this.m_cancelButton.UseVisualStyleBackColor = true;
            // 
            // m_showCheckInDialogCheckBox
            // 
            resources.ApplyResources(this.m_showCheckInDialogCheckBox, "m_showCheckInDialogCheckBox");
            this.m_showCheckInDialogCheckBox.Name = "m_showCheckInDialogCheckBox";
            this.m_showCheckInDialogCheckBox.UseVisualStyleBackColor = true;
            // 
            // m_removeCheckBox
            // 
            resources.ApplyResources(this.m_removeCheckBox, "m_removeCheckBox");
            this.m_removeCheckBox.Checked = true;
            this.m_removeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_removeCheckBox.Name = "m_removeCheckBox";
            this.m_removeCheckBox.UseVisualStyleBackColor = true;
            // 
            // m_helpButton
            // 
            resources.ApplyResources(this.m_helpButton, "m_helpButton");
            this.m_helpButton.Name = "m_helpButton";
            this.m_helpProviderDialog.SetShowHelp(this.m_helpButton, ((bool)(resources.GetObject("m_helpButton.ShowHelp"))));
            this.m_helpButton.UseVisualStyleBackColor = true;
            this.m_helpButton.Click += new System.EventHandler(this.m_helpButton_Click);
            // 
            // OutlookFolderMappingForm
            // 
            this.AcceptButton = this.m_okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_cancelButton;
            this.Controls.Add(this.m_helpButton);
            this.Controls.Add(this.m_removeCheckBox);
            this.Controls.Add(this.m_showCheckInDialogCheckBox);
            this.Controls.Add(this.m_cancelButton);
            this.Controls.Add(this.m_okButton);
            this.Controls.Add(this.m_removeButton);
            this.Controls.Add(this.m_addButton);
            this.Controls.Add(this.m_mappingListView);
            this.Controls.Add(this.m_titleLabel);
            this.HelpKeyword = "ID_OUTLOOK_FOLDERMAP.htm";
            this.m_helpProviderDialog.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.m_helpProviderDialog.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "OutlookFolderMappingForm";
            this.m_helpProviderDialog.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label m_titleLabel;
        private System.Windows.Forms.ListView m_mappingListView;
        private System.Windows.Forms.ColumnHeader columnOutlookFoler;
        private System.Windows.Forms.ColumnHeader columnVaultPaht;
        private System.Windows.Forms.Button m_addButton;
        private System.Windows.Forms.Button m_removeButton;
        private System.Windows.Forms.Button m_okButton;
        private System.Windows.Forms.Button m_cancelButton;
        private System.Windows.Forms.CheckBox m_showCheckInDialogCheckBox;
        private System.Windows.Forms.CheckBox m_removeCheckBox;
        private System.Windows.Forms.Button m_helpButton;
    }
}
