namespace Autodesk.DataManagement.Client.Framework.Forms.Currency
{
    /// <summary>
    /// A prompt whose answer can be remembered, known by its id.
    /// </summary>
    public class PromptDefinition
    {
        public string Id { get; set; }
    }
}
