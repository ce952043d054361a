namespace Autodesk.DataManagement.Client.Framework.Forms.Currency
{
    /// <summary>
    /// The buttons and icon of a framework message box.
    /// </summary>
    public enum ButtonConfiguration
    {
        Ok,
        Warning
    }
}
