/*
 * Shows a two-checkbox options dialog for one of two check-in setting sets, chosen by the
 * OptionSettingDlgType given to the constructor. InitializeItems loads the stored keep-checked-out
 * and delete-working-copy values from SuppressCheckInDialog or SuppressCheckInDialogOnFileClose
 * into the boxes, and SaveOptionSettings writes the boxes back to the same store. The click
 * handlers keep the two options mutually exclusive by unchecking and disabling the other box. OK
 * saves and closes, while Cancel reloads the stored values, dropping any edits, and closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Connectivity.Common;

namespace Connectivity.CVC.Forms
{
	/// <summary>
	/// Check-in options dialog.
	/// </summary>
	public class OptionSettingsDlg : Connectivity.Common.CommonDialog
	{
		private System.Windows.Forms.GroupBox m_workingFolderGroupBox; 
		private System.Windows.Forms.CheckBox m_keepCheckBox;
		private System.Windows.Forms.CheckBox m_deleteCheckBox;
		private System.Windows.Forms.Button m_okBtn;
		private System.Windows.Forms.Button m_cancelBtn;

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Chooses both the settings store read and written and the help page shown.
		/// </summary>
		private OptionSettingDlgType m_dlgType;
		private System.Windows.Forms.Button m_helpBtn;
 
		public OptionSettingsDlg(OptionSettingDlgType dlgType)
		{
			//
			// Required for Windows Form Designer support
			//
			Util.FixFPU();
			InitializeComponent();

			m_dlgType = dlgType;
			InitializeItems();
		}
		public event System.EventHandler OnHelp;        

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void OptionSettingsDlg_Load(object sender, System.EventArgs e)
		{
			// Runs again on Load, after the constructor has already run it, so the boxes show the
			// stored values as they are when the form loads.
			InitializeItems();
		}
		#region Member variables 
		/// <summary>
		/// Both constructors leave these true unless the four-argument one is used.
		/// </summary>
		private bool m_bSupportDependency = true;
		private bool m_bSupportPublishDWF = true;
		private bool m_bSupportDeleteLocalCopy = true;
		#endregion 

		#region Constructor

		public OptionSettingsDlg(OptionSettingDlgType dlgType, bool bSupportPublishDWF, bool bSupportDependency, bool bSupportDeleteLocalCopy )
		{
			//
			// Required for Windows Form Designer support
			//
			Util.FixFPU();
			// These are assigned before InitializeItems reads them, so the initial enabled and
			// checked state already respects them.
			m_bSupportDependency = bSupportDependency;
			m_bSupportPublishDWF = bSupportPublishDWF;
			m_bSupportDeleteLocalCopy = bSupportDeleteLocalCopy;
			InitializeComponent();

			m_dlgType = dlgType;
			InitializeItems();
		}

		#endregion 
		#region Private Member functions
		/// <summary>
		/// Keep takes priority when both stored values are true: with keep=true, delete=true and
		/// delete supported, the first check unchecks and disables delete, so the second check is
		/// skipped and keep stays enabled. A type matching neither case leaves the title and boxes
		/// as the designer set them.
		/// </summary>
		private void InitializeItems()
		{
			switch(m_dlgType)
			{
				case OptionSettingDlgType.CheckInDlg:
						Text = 	ResourceUtil.GetString("SettingDlgTitle_CheckIn");
						
						m_keepCheckBox.Enabled = true;
						m_deleteCheckBox.Enabled = m_bSupportDeleteLocalCopy;

						m_keepCheckBox.Checked = SuppressCheckInDialog.KeepCheckedOutSetting;
						// The AND means an unsupported delete option never starts checked, even if
						// the stored value is true.
						m_deleteCheckBox.Checked = m_bSupportDeleteLocalCopy && SuppressCheckInDialog.DeleteWorkingCopy;
							if(m_keepCheckBox.Checked)
							{
								m_deleteCheckBox.Checked = false;
								m_deleteCheckBox.Enabled = false;
							}
							if(m_deleteCheckBox.Checked)
							{
								m_keepCheckBox.Checked = false;
								m_keepCheckBox.Enabled = false;
							}
					break;

				case OptionSettingDlgType.CheckInDlgOnFileClose:
						Text = 	ResourceUtil.GetString("SettingDlgTitle_CheckIn");

						m_keepCheckBox.Enabled = true;
						// Without delete support, the delete box stays disabled and only the keep
						// value is loaded.
						if(m_bSupportDeleteLocalCopy)
						{
							m_deleteCheckBox.Enabled = true;

							m_keepCheckBox.Checked = SuppressCheckInDialogOnFileClose.KeepCheckedOutSetting;
							m_deleteCheckBox.Checked = SuppressCheckInDialogOnFileClose.DeleteWorkingCopy;
							if(m_keepCheckBox.Checked)
							{
								m_deleteCheckBox.Checked = false;
								m_deleteCheckBox.Enabled = false;
							}
							if(m_deleteCheckBox.Checked)
							{
								m_keepCheckBox.Checked = false;
								m_keepCheckBox.Enabled = false;
							}
						}
						else
						{
							m_deleteCheckBox.Enabled = false;
							m_keepCheckBox.Enabled = true;
							m_keepCheckBox.Checked = SuppressCheckInDialogOnFileClose.KeepCheckedOutSetting;
							
						}
					break;
			}
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionSettingsDlg));
			this.m_workingFolderGroupBox = new System.Windows.Forms.GroupBox();
			this.m_deleteCheckBox = new System.Windows.Forms.CheckBox();
			this.m_keepCheckBox = new System.Windows.Forms.CheckBox();
			this.m_okBtn = new System.Windows.Forms.Button();
			this.m_cancelBtn = new System.Windows.Forms.Button();
			this.m_helpBtn = new System.Windows.Forms.Button();
			this.m_workingFolderGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_workingFolderGroupBox
			// 
			resources.ApplyResources(this.m_workingFolderGroupBox, "m_workingFolderGroupBox");
			this.m_workingFolderGroupBox.Controls.Add(this.m_deleteCheckBox);
			this.m_workingFolderGroupBox.Controls.Add(this.m_keepCheckBox);
			this.m_workingFolderGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_workingFolderGroupBox.Name = "m_workingFolderGroupBox";
			this.m_helpProviderDialog.SetShowHelp(this.m_workingFolderGroupBox, ((bool)(resources.GetObject("m_workingFolderGroupBox.ShowHelp"))));
			this.m_workingFolderGroupBox.TabStop = false;
			// 
			// m_deleteCheckBox
			// 
			resources.ApplyResources(this.m_deleteCheckBox, "m_deleteCheckBox");
			this.m_deleteCheckBox.Name = "m_deleteCheckBox";
			this.m_helpProviderDialog.SetShowHelp(this.m_deleteCheckBox, ((bool)(resources.GetObject("m_deleteCheckBox.ShowHelp"))));
			this.m_deleteCheckBox.Click += new System.EventHandler(this.m_deleteCheckBox_Click);
			// 
			// m_keepCheckBox
			// 
			resources.ApplyResources(this.m_keepCheckBox, "m_keepCheckBox");
			this.m_keepCheckBox.Name = "m_keepCheckBox";
			this.m_helpProviderDialog.SetShowHelp(this.m_keepCheckBox, ((bool)(resources.GetObject("m_keepCheckBox.ShowHelp"))));
			this.m_keepCheckBox.Click += new System.EventHandler(this.m_keepCheckBox_Click);
			// 
			// m_okBtn
			// 
			resources.ApplyResources(this.m_okBtn, "m_okBtn");
			this.m_okBtn.Name = "m_okBtn";
			this.m_helpProviderDialog.SetShowHelp(this.m_okBtn, ((bool)(resources.GetObject("m_okBtn.ShowHelp"))));
			this.m_okBtn.Click += new System.EventHandler(this.m_okBtn_Click);
			// 
			// m_cancelBtn
			// 
			resources.ApplyResources(this.m_cancelBtn, "m_cancelBtn");
			this.m_cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_cancelBtn.Name = "m_cancelBtn";
			this.m_helpProviderDialog.SetShowHelp(this.m_cancelBtn, ((bool)(resources.GetObject("m_cancelBtn.ShowHelp"))));
			this.m_cancelBtn.Click += new System.EventHandler(this.m_cancelBtn_Click);
			// 
			// m_helpBtn
			// 
			resources.ApplyResources(this.m_helpBtn, "m_helpBtn");
			this.m_helpBtn.Name = "m_helpBtn";
			this.m_helpProviderDialog.SetShowHelp(this.m_helpBtn, ((bool)(resources.GetObject("m_helpBtn.ShowHelp"))));
			this.m_helpBtn.Click += new System.EventHandler(this.m_helpBtn_Click);
			// 
			// OptionSettingsDlg
			// 
			this.AcceptButton = this.m_okBtn;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.m_cancelBtn;
			this.Controls.Add(this.m_helpBtn);
			this.Controls.Add(this.m_cancelBtn);
			this.Controls.Add(this.m_okBtn);
			this.Controls.Add(this.m_workingFolderGroupBox);
			this.HelpKeyword = "";
			this.m_helpProviderDialog.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this.m_helpProviderDialog.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.Name = "OptionSettingsDlg";
			this.m_helpProviderDialog.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OptionSettingsDlg_HelpRequested);
			this.Load += new System.EventHandler(this.OptionSettingsDlg_Load);
			this.m_workingFolderGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Click runs after Checked has toggled, so the handler sees the new value.
		/// </summary>
		private void m_keepCheckBox_Click(object sender, System.EventArgs e)
		{
			if(m_keepCheckBox.Checked)
			{
				m_deleteCheckBox.Checked = false;
				m_deleteCheckBox.Enabled = false;
			}
			else
			{
				// Delete is re-enabled only when the dialog type supports it; any other type
				// leaves it disabled.
				if( m_dlgType == OptionSettingDlgType.CheckInDlg && m_bSupportDeleteLocalCopy)
				{
					m_deleteCheckBox.Enabled = true;
				}
				if(m_dlgType == OptionSettingDlgType.CheckInDlgOnFileClose && m_bSupportDeleteLocalCopy == true)
				{
					m_deleteCheckBox.Enabled = true;
				}
			}
		}

		private void m_deleteCheckBox_Click(object sender, System.EventArgs e)
		{
			if(m_deleteCheckBox.Checked)
			{
				m_keepCheckBox.Checked = false;
				m_keepCheckBox.Enabled = false;
			}
			else
			{
				// Keep has no support flag, so unchecking delete always re-enables it.
				m_keepCheckBox.Enabled = true;
			}
		}

		private void m_okBtn_Click(object sender, System.EventArgs e)
		{
			// Settings are saved before closing, so the caller sees the new values once it gets
			// DialogResult.OK.
			SaveOptionSettings();
			DialogResult = DialogResult.OK;
			Close();
		}

	

		private void m_cancelBtn_Click(object sender, System.EventArgs e)
		{
			// The boxes are reloaded from the store so that, if this instance is shown again, it
			// does not show the edits just cancelled.
			InitializeItems();
			DialogResult = DialogResult.Cancel;
			Close();
		}

	

		private void m_helpBtn_Click(object sender, System.EventArgs e)
		{
			// Any type other than CheckInDlg gets the on-close help page.
			if(m_dlgType == OptionSettingDlgType.CheckInDlg)
				HelpKeyword = "ID_settings_checkinPage.htm";
			else
				HelpKeyword = "ID_settings_checkinclosePage.htm";
			ShowHelp();
		}

		private void OptionSettingsDlg_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			if(m_dlgType == OptionSettingDlgType.CheckInDlg)
				HelpKeyword = "ID_settings_checkinPage.htm";
			else
				HelpKeyword = "ID_settings_checkinclosePage.htm";
			ShowHelp();
		}

		#region Public Member functions 
		/// <summary>
		/// Public, so a caller can save the current box states without the OK button. Each box is
		/// written as it stands, so the exclusivity kept by the handlers carries into the store.
		/// </summary>
		public void SaveOptionSettings()
		{
			switch(m_dlgType)
			{
				case OptionSettingDlgType.CheckInDlg:
					SuppressCheckInDialog.KeepCheckedOutSetting = m_keepCheckBox.Checked;
					SuppressCheckInDialog.DeleteWorkingCopy = m_deleteCheckBox.Checked;
					break;
				case OptionSettingDlgType.CheckInDlgOnFileClose:
					SuppressCheckInDialogOnFileClose.KeepCheckedOutSetting = m_keepCheckBox.Checked;
					SuppressCheckInDialogOnFileClose.DeleteWorkingCopy = m_deleteCheckBox.Checked;
					break;
				// An unrecognised type writes nothing.
				default:
					break;
			}
		}
		#endregion

		#endregion
	}
}
