/*
 * Snapshot of a service folder: its id, name, full path, library flag and cloaked flag, set once
 * in the constructor. The service folder's parent id is not kept.
 */
namespace Connectivity.Services.Document
{
    /// <summary>
    /// A folder of the vault, made from the service's folder.
    /// </summary>
    public class Folder
    {
        public Folder(Autodesk.Connectivity.WebServices.Folder folder)
        {
            Id = folder.Id;
            Name = folder.Name;
            FullName = folder.FullName;
            IsLibrary = folder.IsLib;
            Cloaked = folder.Cloaked;
        }

        public long Id { get; private set; }
        public string Name { get; private set; }
        public string FullName { get; private set; }
        public bool IsLibrary { get; private set; }
        public bool Cloaked { get; private set; }
    }
}
