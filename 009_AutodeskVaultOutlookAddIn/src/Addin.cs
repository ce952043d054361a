using System;
using System.Windows;
using System.Windows.Forms;
using System.Reflection;

using Autodesk.Vault.Outlook.AddIn.Utils;
using System.IO;
using Autodesk.DataManagement.Client.Framework.Forms.Currency;
using Autodesk.DataManagement.Client.Framework.Forms;

namespace Autodesk.Vault.Outlook.AddIn
{
    using Outlook = Microsoft.Office.Interop.Outlook;
    using Office = Microsoft.Office.Core;
    /// <summary>
    /// Entrance of Vault-Outlook integration add-in
    /// </summary>
    public class Addin
    {
        private Outlook.Application m_outlookApp;
        private Outlook.NameSpace m_mapiNameSpace;
        private object m_outlookAddInInstance;
        private Office.IRibbonUI m_ribbonUI;

        #region Constructor
        public Addin()
        {
        }
        #endregion

        #region OutlookAddIn
        /// <summary>
        /// Interface method for IDTExtensibility2
        /// </summary>
        public void OnConnection(object application, Extensibility.ext_ConnectMode connectMode, object addInInst, ref System.Array custom)
        {
            m_outlookApp = application as Outlook.Application;
            m_outlookAddInInstance = addInInst;
            // The namespace is kept for the life of the add-in; it is released in OnDisconnection
            // and passed to event registration, folder mapping and sign-in.
            m_mapiNameSpace = m_outlookApp.GetNamespace("MAPI");
        }

        /// <summary>
        /// Interface method for IDTExtensibility2. The main application calls this method when it is being unloaded
        /// </summary>
        /// <param name="disconnectMode"></param>
        /// <param name="custom"></param>
        public void OnDisconnection(Extensibility.ext_DisconnectMode disconnectMode, ref System.Array custom)
        {
            // Item events are detached before the namespace and application are released, so no
            // handler runs against a released COM object.
            OutlookHelper.RemoveItemsEvents();
            OutlookHelper.ReleaseComObject(m_mapiNameSpace);
            OutlookHelper.ReleaseComObject(m_outlookApp);
        }

        /// <summary>
        /// Interface method for IDTExtensibility2
        /// </summary>
        /// <param name="custom"></param>
        public void OnAddInsUpdate(ref System.Array custom)
        {
        }

        /// <summary>
        /// Interface method for IDTExtensibility2. When the Microsoft Outlook application may be busy, such as just after start up 
        /// or in the middle of a lengthy operation like saving a message
        /// </summary>
        /// <param name="custom"></param>
        public void OnStartupComplete(ref System.Array custom)
        {
            // Any failure during startup is swallowed so the add-in stays loaded; the ribbon then
            // reflects whatever state was reached.
            try
            {
                // The version string is parsed only up to the first dot; a string with no dot
                // leaves OutlookVersion at its default value.
                string str = m_outlookApp.Version;
                int iDecimal = str.IndexOf(".");
                if (iDecimal != -1)
                {
                    // The parsed number is discarded, but a non-numeric prefix throws here and
                    // skips initialisation, event registration and the ribbon refresh below.
                    Convert.ToInt32(str.Substring(0, iDecimal)); 
                    OutlookVersion = OLVersion.Legacy;
                }

                // The manager must be initialised before item events are registered and before the
                // ribbon is invalidated, since the ribbon callbacks query its login and command
                // state.
                Application.VaultAppManager.Instance.Init();
                OutlookHelper.RegisterItemAddEvents(m_mapiNameSpace);
                UpdateUIStatus();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Interface method for IDTExtensibility2. This method is defined but never raised and may not work properly
        /// </summary>
        /// <param name="custom"></param>
        public void OnBeginShutdown(ref System.Array custom)
        {
        }

        /// <summary>
        /// The Outlook version. 
        /// </summary>
        private OLVersion OutlookVersion { get; set; }
        #endregion

        #region IRibbonExtensibility members
        private void UpdateUIStatus()
        {
            // The ribbon reference is set only once OnLoad has run, so refreshes requested before
            // then are skipped.
            if (m_ribbonUI != null)
                m_ribbonUI.Invalidate();
        }

        /// <summary>
        /// The call back method for IRibbonExtensibility when the Ribbon UI is loaded
        /// </summary>
        /// <param name="ribbonUI"></param>
        public void OnLoad(Office.IRibbonUI ribbonUI)
        {
            // Kept so later state changes can invalidate the ribbon and make Outlook call the
            // get-callbacks again.
            m_ribbonUI = ribbonUI;
        }
        
        /// <summary>
        /// The call back method for IRibbonExtensibility. Invoked to retrieve whether the control is visible
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public bool GetVisible(Office.IRibbonControl control)
        {
            // Settings is hidden unless the user is logged in and allowed to set options; Settings
            // and Folder Mapping are both hidden while a message window is active. Every other
            // control is always visible.
            VERibbon veControl = GetVERibbon(control.Id);
            if (veControl == VERibbon.ButtonSettings)
            {
                if (Application.VaultAppManager.Instance.IsLoggedIn == false)
                    return false;
                if (Application.VaultAppManager.Instance.CanSetVaultOption == false)
                    return false;
                if (m_outlookApp.ActiveInspector() != null)
                    return false;
            }
            else if (veControl == VERibbon.ButtonFolderMapping)
            {
                if (m_outlookApp.ActiveInspector() != null)
                    return false;
            }
            return true; 
        }
        
        /// <summary>
        /// The call back method for IRibbonExtensibility. Invoked to retrieve whether the control is enabled
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public bool GetEnabled(Office.IRibbonControl control)
        {
            // Enabled state comes from the command bound to the control's Tag, with no parameter,
            // so it depends on manager state alone.
            return Application.VaultAppManager.Instance.CanExecute(null, control.Tag);            
        }
        
        /// <summary>
        /// The call back method for IRibbonExtensibility. Retrieves the text to display in a control's label
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public string GetLabel(Office.IRibbonControl control)
        {
            switch (GetVERibbon(control.Id))
            {
                case VERibbon.ButtonGoToVault:
                    return Resources.Resource.Label_Button_GoToVault;
                case VERibbon.ButtonLogIn:
                    return Resources.Resource.Label_Button_LogIn;
                case VERibbon.ButtonLogOut:
                    return Resources.Resource.Label_Button_LogOut;
                case VERibbon.ButtonCheckIn:
                    return Resources.Resource.Label_Button_CheckIn;
                case VERibbon.ButtonFolderMapping:
                    return Resources.Resource.Label_Button_FolderMapping;
                case VERibbon.ButtonSettings:
                    return Resources.Resource.Label_Button_Settings;
                case VERibbon.ButtonHelp:
                    return Resources.Resource.Label_Button_Help;
                case VERibbon.GroupAccess:
                    return Resources.Resource.Label_Group_Access;
                case VERibbon.GroupStatus:
                    return Resources.Resource.Label_Group_Status;
                case VERibbon.TabADSK:
                    return Resources.Resource.Label_Tab_AutodeskVault;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// The call back method for IRibbonExtensibility. Retrieves the text to display for the control's tooltip when a user hovers over an item
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public string GetScreentip(Office.IRibbonControl control)
        {
            switch (GetVERibbon(control.Id))
            {
                case VERibbon.ButtonGoToVault:
                    return Resources.Resource.ScreenTip_Button_GoToVault;
                case VERibbon.ButtonLogIn:
                    return Resources.Resource.ScreenTip_Button_LogIn;
                case VERibbon.ButtonLogOut:
                    return Resources.Resource.ScreenTip_Button_LogOut;
                case VERibbon.ButtonCheckIn:
                    return Resources.Resource.ScreenTip_Button_CheckIn;
                case VERibbon.ButtonFolderMapping:
                    return Resources.Resource.ScreenTip_Button_FolderMapping;
                case VERibbon.ButtonSettings:
                    return Resources.Resource.ScreenTip_Button_Settings;
                case VERibbon.ButtonHelp:
                    return Resources.Resource.ScreenTip_Button_Help;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// The call back method for IRibbonExtensibility. Retrieves the text to display for the control's Supertip when a user hovers over an item
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public string GetSupertip(Office.IRibbonControl control)
        {
            switch (GetVERibbon(control.Id))
            {
                case VERibbon.ButtonGoToVault:
                    return Resources.Resource.Supertip_Button_GoToVault;
                case VERibbon.ButtonLogIn:
                    return Resources.Resource.Supertip_Button_LogIn;
                case VERibbon.ButtonLogOut:
                    return Resources.Resource.Supertip_Button_LogOut;
                case VERibbon.ButtonCheckIn:
                    return Resources.Resource.Supertip_Button_CheckIn;
                case VERibbon.ButtonFolderMapping:
                    return Resources.Resource.Supertip_Button_FolderMapping;
                case VERibbon.ButtonSettings:
                    return Resources.Resource.Supertip_Button_Settings;
                case VERibbon.ButtonHelp:
                    return Resources.Resource.Supertip_Button_Help;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        ///  The callback method for IRibbonExtensibility. Implementation of what should happen as the user activates a button
        /// </summary>
        /// <param name="control"></param>
        public void OnAction(Office.IRibbonControl control)
        {
            // Unlisted controls, such as Go To Vault and Help, run their Tag command with a null
            // parameter and do not refresh the ribbon.
            switch (GetVERibbon(control.Id))
            {
                case VERibbon.ButtonLogIn:
                    OnSignIn(control.Tag);
                    break;
                case VERibbon.ButtonLogOut:
                    // The true parameter selects log out; sign-in passes false to the same command
                    // path.
                    Application.VaultAppManager.Instance.Execute(true, control.Tag);
                    // Refreshed after logging out so visibility and enabled state follow the new
                    // session state.
                    UpdateUIStatus();
                    break;
                case VERibbon.ButtonCheckIn:
                    OnCheckIn(control.Tag);
                    break;
                case VERibbon.ButtonFolderMapping:
                    OnMapping(control.Tag);
                    break;
                case VERibbon.ButtonSettings:
                    OnSettings(control.Tag);
                    break;
                default:
                    Application.VaultAppManager.Instance.Execute(null, control.Tag);
                    break;
            }
        }
        
        /// <summary>
        /// The call back method for IRibbonExtensibility. Returns an image for a control instead of the control's ID defined in Ribbon XML
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public stdole.IPictureDisp GetImage(Office.IRibbonControl control)
        {
            VERibbon veControl = GetVERibbon(control.Id);
            System.Drawing.Image image = null; 
            switch (veControl)
            {
                case VERibbon.ButtonGoToVault:
                    image = Resources.Resource.Vault_32;
                    break;
                case VERibbon.ButtonLogIn:
                    image = Resources.Resource.LogIn_32;
                    break;
                case VERibbon.ButtonLogOut:
                    image = Resources.Resource.LoggedOut_32;
                    break;
                case VERibbon.ButtonCheckIn:
                    image = Resources.Resource.CheckIn_32;
                    break;
                case VERibbon.ButtonFolderMapping:
                    image = Resources.Resource.FolderMapping_32;
                    break;
                case VERibbon.ButtonSettings:
                    image = Resources.Resource.Settings_32;
                    break;
                case VERibbon.ButtonHelp:
                    image = Resources.Resource.help_32;
                    break;
                default:
                    break;
            }

            // Controls without an image return null, which leaves the ribbon's own image handling
            // in place.
            if (image != null)
                return ImageConverter.GetIPictureDispFromPicture(image);
            return null;
        }

        /// <summary>
        /// The call back method for IRibbonExtensibility. Get the ribbon by the id string
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private VERibbon GetVERibbon(string id)
        {
            switch (id)
            {
                // These ids must match the ids in the embedded ribbon XML; an unmatched id maps to
                // None and gets empty text and no image.
                case "tabAutodeskVault":
                    return VERibbon.TabADSK;
                case "groupAccess":
                    return VERibbon.GroupAccess;
                case "buttonGoToVault":
                    return VERibbon.ButtonGoToVault;
                case "buttonLogIn":
                    return VERibbon.ButtonLogIn;
                case "buttonLogout":
                    return VERibbon.ButtonLogOut;
                case "groupStatus":
                    return VERibbon.GroupStatus;
                // The check-in button uses the id "buttonAddFile".
                case "buttonAddFile":
                    return VERibbon.ButtonCheckIn;
                case "buttonFolderMapping":
                    return VERibbon.ButtonFolderMapping;
                case "buttonSettings":
                    return VERibbon.ButtonSettings;
                case "buttonHelp":
                    return VERibbon.ButtonHelp;
                default:
                    return VERibbon.None;
            }
        }

        /// <summary>
        /// Gets the embedded xml in string format
        /// </summary>
        /// <returns></returns>
        private static string GetRibbonResource(string resourceName)
        {
            var assembly = Assembly.GetExecutingAssembly();
            var resources = assembly.GetManifestResourceNames();
            for (var i = 0; i < resources.Length; i++)
            {
                // Resource names are compared without regard to case; the first match is read in
                // full and returned, and null is returned if none matches.
                if (string.Compare(resourceName, resources[i], StringComparison.OrdinalIgnoreCase) == 0)
                {
                    using (var reader = new StreamReader(assembly.GetManifestResourceStream(resources[i])))
                    {
                        if (reader != null)
                        {
                            return reader.ReadToEnd();
                        }
                    }
                }
            }
            return null;
        }
    
        /// <summary>
        /// The call back method for IRibbonExtensibility. Loads the ribbon UI XML markup that tells Outlook 
        /// what controls (also known as elements) will appear in the ribbon UI
        /// </summary>
        /// <param name="RibbonID"></param>
        /// <returns></returns>
        public string GetCustomUI(string RibbonID)
        {
            // A non-empty CustomUI overrides the embedded ribbon markup.
            if(string.IsNullOrEmpty(CustomUI))
                return GetRibbonResource(@"Autodesk.Vault.Outlook.AddIn.Resources.XML.Ribbon.xml");
            else
                return CustomUI;
        }

        private string CustomUI
        {
            get;
            set;
        }

        #endregion

        #region Event handlers
        /// <summary>
        /// Raised when the user clicks the control to log in
        /// </summary>
        /// <param name="Ctrl"></param>
        /// <param name="CancelDefault"></param>
        void OnLogInClick(Office.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            OnSignIn(Ctrl.Tag);
        }

        /// <summary>
        /// Raised when the user clicks the control to log out
        /// </summary>
        /// <param name="Ctrl"></param>
        /// <param name="CancelDefault"></param>
        void OnLogOutClick(Office.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            Application.VaultAppManager.Instance.Execute(true, Ctrl.Tag);
            UpdateUIStatus();
        }

        /// <summary>
        /// Raised when the user clicks the control to check in files
        /// </summary>
        /// <param name="Ctrl"></param>
        /// <param name="CancelDefault"></param>
        void OnCheckInClick(Office.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            OnCheckIn(Ctrl.Tag);
        }

        /// <summary>
        /// Raised when the user clicks the control to open Folder Mapping dialog
        /// </summary>
        /// <param name="Ctrl"></param>
        /// <param name="CancelDefault"></param>
        void OnMappingClick(Office.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            OnMapping(Ctrl.Tag);
        }

        /// <summary>
        /// Raised when the user clicks the control to go to Vault
        /// </summary>
        /// <param name="Ctrl"></param>
        /// <param name="CancelDefault"></param>
        void OnGoToVaultClick(Office.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            Application.VaultAppManager.Instance.Execute(null, Ctrl.Tag);
        }

        /// <summary>Raised when the user clicks the control to open Settings dialog
        /// 
        /// </summary>
        /// <param name="Ctrl"></param>
        /// <param name="CancelDefault"></param>
        void OnSettingsClick(Office.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            OnSettings(Ctrl.Tag);
        }

        /// <summary>
        /// Raised when the user clicks the control to go to get help
        /// </summary>
        /// <param name="Ctrl"></param>
        /// <param name="CancelDefault"></param>
        void OnHelpClick(Office.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            Application.VaultAppManager.Instance.Execute(null, Ctrl.Tag);
        }

        #endregion

        #region Help functions
        /// <summary>
        /// Open the login dialog
        /// </summary>
        /// <param name="commandId"></param>
        private void OnSignIn(string commandId)
        {
            // The ribbon is refreshed and item events are registered again after the login
            // command, so both reflect the state the login leaves behind.
            Application.VaultAppManager.Instance.Execute(false, commandId);
            UpdateUIStatus();
            OutlookHelper.RegisterItemAddEvents(m_mapiNameSpace);
        }

        /// <summary>
        /// Open the check in dialog
        /// </summary>
        /// <param name="commandId"></param>
        void OnCheckIn(string commandId)
        {
            // Check-in needs an active window; without one it returns without showing a message.
            if (m_outlookApp.ActiveWindow() == null)
                return;
            ViewModels.AddFilesViewModel vm = new ViewModels.AddFilesViewModel();
            if (vm == null)
                return;

            Outlook.Explorer objExplorer = m_outlookApp.ActiveWindow() as Outlook.Explorer;

            if (objExplorer != null) 
            {
                // In a folder view every selected item is queued; in a message window only the
                // open item is.
                foreach (var selectedItem in objExplorer.Selection)
                {
                    vm.Items.Add(new Objects.OutlookItem(selectedItem));
                }
            }
            else
            {
                Outlook.Inspector objInspector = m_outlookApp.ActiveWindow() as Outlook.Inspector;
                if (objInspector != null)
                {
                    vm.Items.Add( new Objects.OutlookItem(objInspector.CurrentItem));
                }
            }
            // With no items collected the user gets the no-selection warning instead of the
            // dialog.
            if (vm.Items.Count > 0)
            {
                vm.IsSilent = false; //allows UI open up
                vm.IsMapped = false;
                // Starts from the folder last used for check-in, or null if none is stored or it
                // cannot be resolved.
                vm.TargetLocationInVault = vm.GetPreferenceCheckInFolder();
                // If the command cannot run, the user is warned that a check-in is already under
                // way.
                if (Application.VaultAppManager.Instance.CanExecute(vm, commandId))
                {
                    Application.VaultAppManager.Instance.Execute(vm, commandId);
                    // The folder chosen in the dialog is stored as the next default, and only
                    // after the check-in command has run; with no folder chosen nothing is stored.
                    if (vm.TargetLocationInVault != null)
                        vm.SavePreferenceCheckInFolder(vm.TargetLocationInVault.FullName);
                }
                else
                    Autodesk.DataManagement.Client.Framework.Forms.Library.ShowMessage(Resources.Resource.Warning_OngoingCheckIn, Resources.Resource.CommonMessage_Caption, ButtonConfiguration.Ok);                
            }
            else
            {
                Autodesk.DataManagement.Client.Framework.Forms.Library.ShowMessage(Resources.Resource.Warning_NoSelected, Resources.Resource.CommonMessage_Caption, ButtonConfiguration.Ok);
            }
        }

        /// <summary>
        /// Open the folder mapping dialog
        /// </summary>
        void OnMapping(string commandId)
        {
            Commands.FolderMappingCommandParameter vm = new Commands.FolderMappingCommandParameter(m_mapiNameSpace);
            Application.VaultAppManager.Instance.Execute(vm, commandId);
        }

        /// <summary>
        /// Open the settings dialog
        /// </summary>
        void OnSettings(string commandId)
        {
            Application.VaultAppManager.Instance.Execute(null, commandId);
        }
        #endregion

        #region ImageConverter
        /// <summary>
        /// Convert image
        /// </summary>
        private class ImageConverter : System.Windows.Forms.AxHost
        {
            /// <summary>
            /// AxHost is subclassed only to reach its protected static image conversion; the class
            /// is never instantiated for hosting.
            /// </summary>
            public ImageConverter()
                : base("66FB5045-E145-4780-A558-B07FE2AD371B")
            {

            }
            public static new stdole.IPictureDisp GetIPictureDispFromPicture(System.Drawing.Image image)
            {
                // Converts a Windows Forms image into the OLE picture type that ribbon image
                // callbacks return.
                return (stdole.IPictureDisp)System.Windows.Forms.AxHost.GetIPictureDispFromPicture(image);
            }
        }
        #endregion
    }
}
