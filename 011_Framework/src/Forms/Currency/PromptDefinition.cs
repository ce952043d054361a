namespace Autodesk.DataManagement.Client.Framework.Forms.Currency
{
    /// <summary>
    /// A prompt whose answer can be remembered.
    /// </summary>
    public class PromptDefinition
    {
    }
}
