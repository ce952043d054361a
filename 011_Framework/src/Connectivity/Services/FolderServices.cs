/*
 * Singleton that turns the session's FolderRecord results into Folder objects. Each record passes
 * through the web service's Folder shape (ToFolder calls ToServiceFolder, then the Folder
 * constructor). This makes the same mapping serve DocumentServiceMethods.GetFoldersByFileMasterId.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using DocumentServer;

namespace Connectivity.Services.Document
{
    /// <summary>
    /// The vault's folders.
    /// </summary>
    public class FolderServices
    {
        private static readonly FolderServices s_instance = new FolderServices();

        public static FolderServices Instance { get { return s_instance; } }

        public Folder GetRootFolder(Connection connection)
        {
            return ToFolder(connection.Session.GetRootFolder());
        }

        public List<Folder> GetFolders(Connection connection, Folder parentFolder, bool recurse)
        {
            // Only parentFolder.Id is used, so parentFolder must not be null. recurse is passed to
            // the session unchanged.
            return connection.Session.GetFolders(parentFolder.Id, recurse).Select(ToFolder).ToList();
        }

        public Folder AddFolder(Connection connection, Folder parentFolder, string name, bool isLibrary)
        {
            return ToFolder(connection.Session.AddFolder(parentFolder.Id, name, isLibrary));
        }

        public Folder GetFolderByPath(Connection connection, string path)
        {
            return ToFolder(connection.Session.GetFolderByPath(path));
        }

        internal static Autodesk.Connectivity.WebServices.Folder ToServiceFolder(FolderRecord folder)
        {
            // Only these five fields are copied; every other field of the service folder keeps its
            // default.
            return new Autodesk.Connectivity.WebServices.Folder
            {
                Id = folder.Id, ParId = folder.ParentId, Name = folder.Name, FullName = folder.FullName, IsLib = folder.IsLibrary
            };
        }

        internal static Folder ToFolder(FolderRecord folder)
        {
            // Building through the service shape keeps one Folder constructor for both sources.
            return new Folder(ToServiceFolder(folder));
        }
    }
}
