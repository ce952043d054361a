namespace Autodesk.Connectivity.WebServices
{
    /// <summary>
    /// A permission of a user, by its id.
    /// </summary>
    public class Permis
    {
        public long Id { get; set; }
    }
}
