/*
 * Shows an options dialog built around two check-in suppression switches. Each switch is backed by
 * a stored preference and paired with a settings button that opens its own OptionSettingsDlg. On
 * Load the checkboxes are filled from SuppressCheckInDialog and SuppressCheckInDialogOnFileClose,
 * and the buttons are enabled to match. OK and Apply write the two sub-dialogs' settings and the
 * checkbox states into the preference store and then call ApplicationPreferences.Save, while
 * Cancel calls ApplicationPreferences.Load instead. Help requests raised by either sub-dialog are
 * relayed out through OnOptionSettingsHelp.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Connectivity.CVC.Forms
{
	/// <summary>
	/// Summary description for OptionDlg.
	/// </summary>
	public class OptionDlg : Connectivity.Common.CommonDialog
	{
        public event EventHandler OnHelp;

        public event EventHandler OnOptionSettingsHelp;    

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;


        #region Constructors/Destructor
		/// <summary>
		/// Field initializers run before this body, so the three support flags are all true when
		/// both sub-dialogs are built here.
		/// </summary>
		public OptionDlg()
		{
            Connectivity.CVC.Forms.Util.FixFPU();
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            m_checkInDlg = new OptionSettingsDlg(OptionSettingDlgType.CheckInDlg, m_bSupportPublishDWF, m_bSupportDependency, m_bSupportDeleteLocalCopy);
            m_checkInDlg.OnHelp += new System.EventHandler(HandlerOptionSettingsHelp);
            m_checkInCloseDlg = new OptionSettingsDlg(OptionSettingDlgType.CheckInDlgOnFileClose, m_bSupportPublishDWF, m_bSupportDependency, m_bSupportDeleteLocalCopy);
            m_checkInCloseDlg.OnHelp += new System.EventHandler(HandlerOptionSettingsHelp);
		}

        /// <summary>
        /// The flags are stored before the sub-dialogs are created because each sub-dialog receives
        /// them at construction; assigning them afterwards would leave both sub-dialogs built with
        /// the default true values.
        /// </summary>
        public OptionDlg(bool bSupportPublishDWF, bool bSupportDependency, bool bSupportDeleteLocalCopy)
        {
            Connectivity.CVC.Forms.Util.FixFPU();
            m_bSupportDependency = bSupportDependency;
            m_bSupportPublishDWF = bSupportPublishDWF;
            m_bSupportDeleteLocalCopy = bSupportDeleteLocalCopy;
            InitializeComponent();

            m_checkInDlg = new OptionSettingsDlg(OptionSettingDlgType.CheckInDlg, m_bSupportPublishDWF, m_bSupportDependency, m_bSupportDeleteLocalCopy);
            m_checkInDlg.OnHelp += new System.EventHandler(HandlerOptionSettingsHelp);
            m_checkInCloseDlg = new OptionSettingsDlg(OptionSettingDlgType.CheckInDlgOnFileClose, m_bSupportPublishDWF, m_bSupportDependency, m_bSupportDeleteLocalCopy);
            m_checkInCloseDlg.OnHelp += new System.EventHandler(HandlerOptionSettingsHelp);
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The two sub-dialogs are created by this dialog and are not added to components, so
			// they are disposed explicitly; the null-conditional calls cover a sub-dialog that was
			// never created.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				m_checkInDlg?.Dispose();
				m_checkInCloseDlg?.Dispose();
			}
			
            base.Dispose( disposing );	
		}
        #endregion

        private OptionSettingsDlg m_checkInDlg = null;
        private OptionSettingsDlg m_checkInCloseDlg = null; //OnFileClose
        /// <summary>
        /// These three flags are passed to every OptionSettingsDlg this dialog creates; they stay
        /// true unless the three-flag constructor sets them.
        /// </summary>
        private bool m_bSupportDependency = true;
        private bool m_bSupportPublishDWF = true;
        private bool m_bSupportDeleteLocalCopy = true; 
        
        #region PageGeneral

        private System.Windows.Forms.GroupBox m_generalOptionsGroupBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button m_promptsButton;
        private System.Windows.Forms.GroupBox m_dialogSuppressionGroupBox;
        private System.Windows.Forms.Button m_okButton;
        private System.Windows.Forms.Button m_cancelButton;
        private System.Windows.Forms.Button m_applyButton;
        private System.Windows.Forms.Button m_helpButton;
        private System.Windows.Forms.CheckBox m_checkInCheckBox;
        private System.Windows.Forms.Button m_checkInSettingsButton;
        private System.Windows.Forms.CheckBox m_checkInOnCloseCheckBox;
        private System.Windows.Forms.Button m_checkInOnCloseSettingsButton;

        private void OptionDlg_Load(object sender, System.EventArgs e)
        {
            PageGeneral_Load();
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged only when the value actually changes, so the
        /// explicit enable step is still needed. For example, with a stored value of false the box
        /// stays false and no event fires, so the button would otherwise keep its default enabled
        /// state.
        /// </summary>
        private void PageGeneral_Load()
        {
            // we only have checkbox for Options
            this.m_checkInCheckBox.Checked = SuppressCheckInDialog.SuppressSetting;
            if (this.m_checkInCheckBox.Checked)
            {
                this.m_checkInSettingsButton.Enabled = true;
            }
            else
            {
                this.m_checkInSettingsButton.Enabled = false;
            }

            this.m_checkInOnCloseCheckBox.Checked = SuppressCheckInDialogOnFileClose.SuppressSetting;
            if (this.m_checkInOnCloseCheckBox.Checked)
            {
                this.m_checkInOnCloseSettingsButton.Enabled = true;
            }
            else
            {
                this.m_checkInOnCloseSettingsButton.Enabled = false;
            }
        }

        
        /// <summary>
        /// Each sub-dialog writes its own options before the matching suppression flag is set.
        /// Callers run ApplicationPreferences.Save only after this returns, so every value set here
        /// is in place before the save.
        /// </summary>
        private void SaveOptionSettings()
        {
            if (m_checkInDlg != null)
            {
                m_checkInDlg.SaveOptionSettings();
            }
            SuppressCheckInDialog.SuppressSetting = this.m_checkInCheckBox.Checked;

            if (m_checkInCloseDlg != null) //OnFileClose
            {
                m_checkInCloseDlg.SaveOptionSettings();
            }
            SuppressCheckInDialogOnFileClose.SuppressSetting = this.m_checkInOnCloseCheckBox.Checked;
        }

        private void HandlerOptionSettingsHelp(object sender, System.EventArgs e)
        {
            // Passed on only when the host has attached a handler to OnOptionSettingsHelp.
            OnOptionSettingsHelp?.Invoke(sender, e);
        }
        #endregion


        #region Windows Form Designer generated code

		/// <summary>
		/// Layout, text and the per-control ShowHelp flags all come from the form's resources.
		/// AcceptButton routes Enter to the OK handler and CancelButton routes Escape to the Cancel
		/// handler, so both keys go through the same save or reload logic as the buttons.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionDlg));
            this.m_generalOptionsGroupBox = new System.Windows.Forms.GroupBox();
            this.m_promptsButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.m_dialogSuppressionGroupBox = new System.Windows.Forms.GroupBox();
            this.m_checkInOnCloseSettingsButton = new System.Windows.Forms.Button();
            this.m_checkInOnCloseCheckBox = new System.Windows.Forms.CheckBox();
            this.m_checkInSettingsButton = new System.Windows.Forms.Button();
            this.m_checkInCheckBox = new System.Windows.Forms.CheckBox();
            this.m_okButton = new System.Windows.Forms.Button();
            this.m_cancelButton = new System.Windows.Forms.Button();
            this.m_applyButton = new System.Windows.Forms.Button();
            this.m_helpButton = new System.Windows.Forms.Button();
            this.m_generalOptionsGroupBox.SuspendLayout();
            this.m_dialogSuppressionGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_generalOptionsGroupBox
            // 
            resources.ApplyResources(this.m_generalOptionsGroupBox, "m_generalOptionsGroupBox");
            this.m_generalOptionsGroupBox.Controls.Add(this.m_promptsButton);
            this.m_generalOptionsGroupBox.Controls.Add(this.label1);
            this.m_generalOptionsGroupBox.Name = "m_generalOptionsGroupBox";
            this.m_helpProviderDialog.SetShowHelp(this.m_generalOptionsGroupBox,
                ((bool)(resources.GetObject("m_generalOptionsGroupBox.ShowHelp"))));
            this.m_generalOptionsGroupBox.TabStop = false;
            // 
            // m_promptsButton
            // 
            resources.ApplyResources(this.m_promptsButton, "m_promptsButton");
            this.m_promptsButton.Name = "m_promptsButton";
            this.m_helpProviderDialog.SetShowHelp(this.m_promptsButton,
                ((bool)(resources.GetObject("m_promptsButton.ShowHelp"))));
            this.m_promptsButton.Click += new System.EventHandler(this.m_promptsButton_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.m_helpProviderDialog.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            // 
            // m_dialogSuppressionGroupBox
            // 
            resources.ApplyResources(this.m_dialogSuppressionGroupBox, "m_dialogSuppressionGroupBox");
            this.m_dialogSuppressionGroupBox.Controls.Add(this.m_checkInOnCloseSettingsButton);
            this.m_dialogSuppressionGroupBox.Controls.Add(this.m_checkInOnCloseCheckBox);
            this.m_dialogSuppressionGroupBox.Controls.Add(this.m_checkInSettingsButton);
            this.m_dialogSuppressionGroupBox.Controls.Add(this.m_checkInCheckBox);
            this.m_dialogSuppressionGroupBox.Name = "m_dialogSuppressionGroupBox";
            this.m_helpProviderDialog.SetShowHelp(this.m_dialogSuppressionGroupBox,
                ((bool)(resources.GetObject("m_dialogSuppressionGroupBox.ShowHelp"))));
            this.m_dialogSuppressionGroupBox.TabStop = false;
            // 
            // m_checkInOnCloseSettingsButton
            // 
            resources.ApplyResources(this.m_checkInOnCloseSettingsButton, "m_checkInOnCloseSettingsButton");
            this.m_checkInOnCloseSettingsButton.Name = "m_checkInOnCloseSettingsButton";
            this.m_helpProviderDialog.SetShowHelp(this.m_checkInOnCloseSettingsButton,
                ((bool)(resources.GetObject("m_checkInOnCloseSettingsButton.ShowHelp"))));
            this.m_checkInOnCloseSettingsButton.Click += new System.EventHandler(this.m_checkInOnCloseSettingsButton_Click);
            // 
            // m_checkInOnCloseCheckBox
            // 
            resources.ApplyResources(this.m_checkInOnCloseCheckBox, "m_checkInOnCloseCheckBox");
            this.m_checkInOnCloseCheckBox.Name = "m_checkInOnCloseCheckBox";
            this.m_helpProviderDialog.SetShowHelp(this.m_checkInOnCloseCheckBox,
                ((bool)(resources.GetObject("m_checkInOnCloseCheckBox.ShowHelp"))));
            this.m_checkInOnCloseCheckBox.CheckedChanged += new System.EventHandler(this.m_checkInOnCloseCheckBox_CheckedChanged);
            // 
            // m_checkInSettingsButton
            // 
            resources.ApplyResources(this.m_checkInSettingsButton, "m_checkInSettingsButton");
            this.m_checkInSettingsButton.Name = "m_checkInSettingsButton";
            this.m_helpProviderDialog.SetShowHelp(this.m_checkInSettingsButton,
                ((bool)(resources.GetObject("m_checkInSettingsButton.ShowHelp"))));
            this.m_checkInSettingsButton.Click += new System.EventHandler(this.m_checkInSettingsButton_Click);
            // 
            // m_checkInCheckBox
            // 
            resources.ApplyResources(this.m_checkInCheckBox, "m_checkInCheckBox");
            this.m_checkInCheckBox.Name = "m_checkInCheckBox";
            this.m_helpProviderDialog.SetShowHelp(this.m_checkInCheckBox,
                ((bool)(resources.GetObject("m_checkInCheckBox.ShowHelp"))));
            this.m_checkInCheckBox.CheckedChanged += new System.EventHandler(this.m_checkInCheckBox_CheckedChanged);
            // 
            // m_okButton
            // 
            resources.ApplyResources(this.m_okButton, "m_okButton");
            this.m_okButton.Name = "m_okButton";
            this.m_helpProviderDialog.SetShowHelp(this.m_okButton,
                ((bool)(resources.GetObject("m_okButton.ShowHelp"))));
            this.m_okButton.Click += new System.EventHandler(this.m_okButton_Click);
            // 
            // m_cancelButton
            // 
            resources.ApplyResources(this.m_cancelButton, "m_cancelButton");
            this.m_cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cancelButton.Name = "m_cancelButton";
            this.m_helpProviderDialog.SetShowHelp(this.m_cancelButton,
                ((bool)(resources.GetObject("m_cancelButton.ShowHelp"))));
            this.m_cancelButton.Click += new System.EventHandler(this.m_cancelButton_Click);
            // 
            // m_applyButton
            // 
            resources.ApplyResources(this.m_applyButton, "m_applyButton");
            this.m_applyButton.Name = "m_applyButton";
            this.m_helpProviderDialog.SetShowHelp(this.m_applyButton,
                ((bool)(resources.GetObject("m_applyButton.ShowHelp"))));
            this.m_applyButton.Click += new System.EventHandler(this.m_applyButton_Click);
            // 
            // m_helpButton
            // 
            resources.ApplyResources(this.m_helpButton, "m_helpButton");
            this.m_helpButton.Name = "m_helpButton";
            this.m_helpProviderDialog.SetShowHelp(this.m_helpButton,
                ((bool)(resources.GetObject("m_helpButton.ShowHelp"))));
            this.m_helpButton.Click += new System.EventHandler(this.m_helpButton_Click);
            // 
            // OptionDlg
            // 
            this.AcceptButton = this.m_okButton;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.m_cancelButton;
            this.Controls.Add(this.m_helpButton);
            this.Controls.Add(this.m_applyButton);
            this.Controls.Add(this.m_cancelButton);
            this.Controls.Add(this.m_okButton);
            this.Controls.Add(this.m_dialogSuppressionGroupBox);
            this.Controls.Add(this.m_generalOptionsGroupBox);
            this.HelpKeyword = "ID_options_Page.htm";
            this.m_helpProviderDialog.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.m_helpProviderDialog.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "OptionDlg";
            this.m_helpProviderDialog.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OptionDlg_HelpRequested);
            this.Load += new System.EventHandler(this.OptionDlg_Load);
            this.m_generalOptionsGroupBox.ResumeLayout(false);
            this.m_dialogSuppressionGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        #region event handlers

        private void m_promptsButton_Click(object sender, System.EventArgs e)
        {
            Autodesk.DataManagement.Client.Framework.Forms.Library.ConfigurePrompts(
                null
            );
        }

        /// <summary>
        /// The same instance is reused on every opening and is rebuilt from the current support
        /// flags only if it is null. ShowDialog's result is not checked; whatever the sub-dialog
        /// holds is written later by SaveOptionSettings.
        /// </summary>
        private void m_checkInSettingsButton_Click(object sender, System.EventArgs e)
        {
            if (m_checkInDlg == null)
            {
                m_checkInDlg = new OptionSettingsDlg(OptionSettingDlgType.CheckInDlg, m_bSupportPublishDWF, m_bSupportDependency, m_bSupportDeleteLocalCopy);

            }
            
            m_checkInDlg.ShowDialog();
        }

        /// <summary>
        /// Works the same way as the check-in settings button, but for the on-close sub-dialog.
        /// </summary>
        private void m_checkInOnCloseSettingsButton_Click(object sender, System.EventArgs e)
        {
            if (m_checkInCloseDlg == null)
            {
                m_checkInCloseDlg = new OptionSettingsDlg(OptionSettingDlgType.CheckInDlgOnFileClose, m_bSupportPublishDWF, m_bSupportDependency, m_bSupportDeleteLocalCopy); //OnFileClose

            }
            m_checkInCloseDlg.ShowDialog();

        }

        /// <summary>
        /// The order is: write the settings, save the store, then close with OK. Swapping the first
        /// two steps would save the old values.
        /// </summary>
        private void m_okButton_Click(object sender, System.EventArgs e)
        {
            SaveOptionSettings();
            Autodesk.DataManagement.Client.Framework.Forms.Library.ApplicationPreferences.Save();
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Calls Load where OK and Apply call Save, and sets the Cancel result explicitly before
        /// closing.
        /// </summary>
        private void m_cancelButton_Click(object sender, System.EventArgs e)
        {
            // discard changes.
            Autodesk.DataManagement.Client.Framework.Forms.Library.ApplicationPreferences.Load();
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Runs the same two steps as OK but leaves the dialog open.
        /// </summary>
        private void m_applyButton_Click(object sender, System.EventArgs e)
        {
            SaveOptionSettings();
            Autodesk.DataManagement.Client.Framework.Forms.Library.ApplicationPreferences.Save();
        }

        /// <summary>
        /// F1 and the Help button both end in ShowHelp, so they always show the same help.
        /// </summary>
        private void OptionDlg_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            ShowHelp();
        }

        private void m_helpButton_Click(object sender, System.EventArgs e)
        {
            ShowHelp();
        }

        /// <summary>
        /// Keeps the settings button usable only while its suppression box is ticked; for example,
        /// unticking the box disables the button at once. PageGeneral_Load applies the same rule
        /// when the dialog loads.
        /// </summary>
        private void m_checkInCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.m_checkInCheckBox.Checked)
            {
                this.m_checkInSettingsButton.Enabled = true;
            }
            else
            {
                this.m_checkInSettingsButton.Enabled = false;
            }
        }

        /// <summary>
        /// Applies the same rule to the on-close checkbox and its settings button.
        /// </summary>
        private void m_checkInOnCloseCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.m_checkInOnCloseCheckBox.Checked)
            {
                this.m_checkInOnCloseSettingsButton.Enabled = true;
            }
            else
            {
                this.m_checkInOnCloseSettingsButton.Enabled = false;
            }
        }


        #endregion

    }
}
