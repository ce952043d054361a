using System.Collections.Generic;
using System.Linq;
using Autodesk.Connectivity.WebServices;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using DocumentServer;

namespace Connectivity.Proxies.Document
{
    /// <summary>
    /// The server's document service: file search and the folders that hold a file.
    /// </summary>
    public class DocumentServiceMethods
    {
        private static readonly DocumentServiceMethods s_instance = new DocumentServiceMethods();

        public static DocumentServiceMethods Instance { get { return s_instance; } }

        /// <summary>
        /// The latest versions of the files that meet every condition (each on one property:
        /// SrchOper 3 is "is exactly", any other "contains"). The whole result comes in one batch.
        /// </summary>
        public File[] FindFilesBySearchConditions(Connection connection, SrchCond[] conditions, bool latestOnly, SrchCond[] searchConditions,
                                                  object sortConditions, bool searchChildFolders, ref string bookmark, out SrchStatus searchStatus)
        {
            IEnumerable<FileRecord> found = null;
            foreach (var condition in (conditions ?? new SrchCond[0]).Concat(searchConditions ?? new SrchCond[0]))
            {
                var hits = connection.Session.FindFiles(condition.PropDefId, condition.SrchTxt, condition.SrchOper == 3);
                found = found == null ? hits : found.Where(f => hits.Any(h => h.Id == f.Id)).ToList();
            }
            var files = (found ?? new FileRecord[0]).Select(ToServiceFile).ToArray();
            searchStatus = new SrchStatus { TotalHits = files.Length };
            bookmark = string.Empty;
            return files;
        }

        public Autodesk.Connectivity.WebServices.Folder[] GetFoldersByFileMasterId(Connection connection, long fileMasterId)
        {
            return connection.Session.GetFoldersByFileMasterId(fileMasterId).Select(Services.Document.FolderServices.ToServiceFolder).ToArray();
        }

        internal static File ToServiceFile(FileRecord file)
        {
            return new File
            {
                Id = file.Id, MasterId = file.MasterId, Name = file.Name, VerNum = file.Version, Comm = file.Comment,
                CkInDate = file.CheckedInDate, FileSize = file.Size, Hidden = file.Hidden
            };
        }
    }
}
