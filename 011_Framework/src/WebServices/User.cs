namespace Autodesk.Connectivity.WebServices
{
    /// <summary>
    /// A user of the document server, as its services return it.
    /// </summary>
    public class User
    {
        public long Id { get; set; }

        public string Name { get; set; }
    }
}
