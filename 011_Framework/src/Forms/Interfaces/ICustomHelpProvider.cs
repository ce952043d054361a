namespace Autodesk.DataManagement.Client.Framework.Forms.Interfaces
{
    /// <summary>
    /// Help that an application gives for the framework's dialogs, by their help ids.
    /// </summary>
    public interface ICustomHelpProvider
    {
        bool CanShowHelp(string helpId, object helpContext);

        void ShowHelp(string helpId, object helpContext);
    }
}
