namespace Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities
{
    /// <summary>
    /// An entity of the document server (a folder, a file...).
    /// </summary>
    public interface IEntity
    {
    }
}
