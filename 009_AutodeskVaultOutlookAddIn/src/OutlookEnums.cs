namespace Autodesk.Vault.Outlook.AddIn
{
    /// <summary>
    /// Outlook version kinds.
    /// </summary>
    enum OLVersion
    {
        Legacy
    }

    /// <summary>
    /// Ribbon elements of the add-in.
    /// </summary>
    enum VERibbon
    {
        /// <summary>
        /// Each ribbon control is named by one of these members.
        /// </summary>
        TabADSK,
        GroupAccess,
        GroupStatus,
        ButtonGoToVault,
        ButtonLogIn,
        ButtonLogOut,
        ButtonCheckIn,
        ButtonSettings,
        ButtonFolderMapping,
        ButtonHelp,
        /// <summary>
        /// A value that stands for no ribbon element.
        /// </summary>
        None
    }
}
