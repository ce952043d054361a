// Stand-in for the document server that the program signs in to (no such server can be had here).
// It keeps its users, vaults, folders, files with their versions and properties, property
// definitions and options in a data folder: server.xml holds the users and vaults, and each vault's
// content is kept in <vault>/vault.xml, its files' contents in <vault>/files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace DocumentServer
{
    public class Server
    {
        private readonly XElement m_server;

        private Server(string dataFolder)
        {
            DataFolder = Path.GetFullPath(dataFolder);
            m_server = XElement.Load(Path.Combine(DataFolder, "server.xml"));
        }

        public string DataFolder { get; private set; }

        public string Name { get { return (string)m_server.Attribute("name"); } }

        /// <summary>The product edition the server runs (Vault, Workgroup, Collaboration, Professional).</summary>
        public string Edition { get { return (string)m_server.Attribute("edition") ?? "Vault"; } }

        public IList<string> Vaults
        {
            get { return m_server.Elements("vault").Select(v => (string)v.Attribute("name")).ToList(); }
        }

        public static Server Open(string dataFolder)
        {
            return new Server(dataFolder);
        }

        /// <summary>
        /// Signs a user in to a vault: a wrong user name or password is refused.
        /// </summary>
        public Session SignIn(string vault, string userName, string password)
        {
            var user = m_server.Elements("user").FirstOrDefault(u => string.Equals((string)u.Attribute("name"), userName, StringComparison.OrdinalIgnoreCase));
            if (user == null || (string)user.Attribute("password") != (password ?? string.Empty))
            {
                throw new UnauthorizedAccessException("The user name or password is not valid.");
            }
            var vaultElement = m_server.Elements("vault").FirstOrDefault(v => string.Equals((string)v.Attribute("name"), vault, StringComparison.OrdinalIgnoreCase));
            if (vaultElement == null)
            {
                throw new ArgumentException("The vault '" + vault + "' does not exist on this server.");
            }
            return new Session(this, vaultElement, ToUser(user));
        }

        internal UserRecord GetUser(long userId)
        {
            var user = m_server.Elements("user").FirstOrDefault(u => (long)u.Attribute("id") == userId);
            return user == null ? null : ToUser(user);
        }

        private static UserRecord ToUser(XElement user)
        {
            return new UserRecord
            {
                Id = (long)user.Attribute("id"),
                Name = (string)user.Attribute("name"),
                Permissions = ((string)user.Attribute("permissions") ?? string.Empty)
                              .Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(long.Parse).ToArray()
            };
        }
    }

    public class UserRecord
    {
        public long Id { get; internal set; }
        public string Name { get; internal set; }
        public long[] Permissions { get; internal set; }
    }

    public class FolderRecord
    {
        public long Id { get; internal set; }
        public long ParentId { get; internal set; }
        public string Name { get; internal set; }
        public string FullName { get; internal set; }
        public bool IsLibrary { get; internal set; }
        public DateTime CreateDate { get; internal set; }
    }

    public class FileRecord
    {
        /// <summary>The id of this version.</summary>
        public long Id { get; internal set; }
        public long MasterId { get; internal set; }
        public long FolderId { get; internal set; }
        public string Name { get; internal set; }
        public int Version { get; internal set; }
        public string Comment { get; internal set; }
        public bool Hidden { get; internal set; }
        public DateTime CheckedInDate { get; internal set; }
        public long Size { get; internal set; }
        /// <summary>Where the server keeps the version's content.</summary>
        public string ContentPath { get; internal set; }
    }

    public class PropertyDefinitionRecord
    {
        public long Id { get; internal set; }
        public string Name { get; internal set; }
        public string EntityClassId { get; internal set; }
        public string DataType { get; internal set; }
    }
}
