namespace Autodesk.DataManagement.Client.Framework.Forms.Currency
{
    /// <summary>
    /// The help ids of the framework's general dialogs.
    /// </summary>
    public static class HelpIds
    {
        public const string PromptConfigurationDialog = "Forms.PromptConfigurationDialog";
    }
}
