namespace Autodesk.DataManagement.Client.Framework.Vault.Forms.Settings
{
    /// <summary>
    /// How the sign-in dialog behaves.
    /// </summary>
    public class LoginSettings
    {
        public enum AutoLoginModeValues
        {
            /// <summary>The dialog is always shown.</summary>
            NoAutoLogin,
            /// <summary>The last sign-in of this user is repeated without the dialog where it can be.</summary>
            CurrentWindowsUser
        }

        public AutoLoginModeValues AutoLoginMode { get; set; }
    }
}
