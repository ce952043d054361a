namespace Autodesk.Connectivity.WebServices
{
    /// <summary>
    /// A folder of the document server, as its services return it.
    /// </summary>
    public class Folder
    {
        public long Id { get; set; }
        public long ParId { get; set; }
        public string Name { get; set; }
        public string FullName { get; set; }
        public bool IsLib { get; set; }
        public bool Cloaked { get; set; }
    }
}
