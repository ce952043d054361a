using System;

namespace Autodesk.Connectivity.WebServices
{
    /// <summary>
    /// A version of a file of the document server, as its services return it.
    /// </summary>
    public class File
    {
        public long Id { get; set; }
        public long MasterId { get; set; }
        public string Name { get; set; }
        public int VerNum { get; set; }
        public string Comm { get; set; }
        public DateTime CkInDate { get; set; }
        public long FileSize { get; set; }
        public bool Hidden { get; set; }
    }
}
