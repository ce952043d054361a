using System.Linq;
using Autodesk.Connectivity.WebServices;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using Connectivity.Common;
using Connectivity.Proxies.Document;
using Connectivity.Services.Document;

namespace Connectivity.Request.Document.Request.Folder
{
    /// <summary>
    /// The request that checks a local file in to a vault folder: a new file, or the next version
    /// of the folder's file of that name. Run it through RequestRuntimeManager; Result is the file.
    /// </summary>
    public class AddFile : IRequest
    {
        private readonly Connection m_connection;
        private readonly Services.Document.Folder m_folder;
        private readonly string m_fullPathFileName;
        private readonly string m_comment;
        private readonly bool m_hidden;

        public AddFile(Connection connection, Services.Document.Folder folder, string fullPathFileName, string comment,
                       FileVersion.Dependency[] dependencies, BOMData bomData, FileClassification fileClassification, bool hidden)
        {
            m_connection = connection;
            m_folder = folder;
            m_fullPathFileName = fullPathFileName;
            m_comment = comment;
            m_hidden = hidden;
        }

        public Services.Document.File Result { get; private set; }

        void IRequest.Execute()
        {
            var added = m_connection.Session.AddFile(m_folder.Id, m_fullPathFileName, m_comment, m_hidden);
            Result = new Services.Document.File(DocumentServiceMethods.ToServiceFile(added), m_folder);
        }
    }
}
