// Stand-in for the document server: a signed-in user's session in one vault. Every change is
// written to the vault's vault.xml at once.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace DocumentServer
{
    public class Session
    {
        private static readonly object s_lock = new object();
        private readonly Server m_server;
        private readonly XElement m_vaultDefinition;
        private readonly string m_vaultFolder;

        internal Session(Server server, XElement vaultDefinition, UserRecord user)
        {
            m_server = server;
            m_vaultDefinition = vaultDefinition;
            User = user;
            VaultName = (string)vaultDefinition.Attribute("name");
            m_vaultFolder = Path.Combine(server.DataFolder, VaultName);
        }

        public UserRecord User { get; private set; }

        public string VaultName { get; private set; }

        public Server Server { get { return m_server; } }

        public bool IsOpen { get; private set; } = true;

        public void SignOut()
        {
            IsOpen = false;
        }

        public UserRecord GetUser(long userId)
        {
            return m_server.GetUser(userId);
        }

        public long[] GetPermissions(long userId)
        {
            var user = m_server.GetUser(userId);
            return user == null ? new long[0] : user.Permissions;
        }

        public FolderRecord GetRootFolder()
        {
            return Read(vault => ToFolder(vault, Folders(vault).First(f => (long)f.Attribute("parent") == 0)));
        }

        public IList<FolderRecord> GetFolders(long parentId, bool recurse)
        {
            return Read(vault =>
            {
                var result = new List<FolderRecord>();
                foreach (var child in Folders(vault).Where(f => (long)f.Attribute("parent") == parentId).OrderBy(f => (string)f.Attribute("name")))
                {
                    result.Add(ToFolder(vault, child));
                    if (recurse) { result.AddRange(GetFolders((long)child.Attribute("id"), true)); }
                }
                return result;
            });
        }

        public FolderRecord GetFolderByPath(string fullName)
        {
            return Read(vault =>
            {
                var folder = Folders(vault).FirstOrDefault(f => string.Equals(FullName(vault, f), fullName, StringComparison.OrdinalIgnoreCase));
                if (folder == null) { throw new ArgumentException("The folder '" + fullName + "' does not exist."); }
                return ToFolder(vault, folder);
            });
        }

        public FolderRecord AddFolder(long parentId, string name, bool isLibrary)
        {
            if (string.IsNullOrWhiteSpace(name) || name.IndexOfAny(new[] { '/', '\\' }) >= 0)
            {
                throw new ArgumentException("The folder name '" + name + "' is not valid.");
            }
            return Write(vault =>
            {
                if (!Folders(vault).Any(f => (long)f.Attribute("id") == parentId)) { throw new ArgumentException("The parent folder does not exist."); }
                if (Folders(vault).Any(f => (long)f.Attribute("parent") == parentId && string.Equals((string)f.Attribute("name"), name, StringComparison.OrdinalIgnoreCase)))
                {
                    throw new ArgumentException("A folder named '" + name + "' already exists there.");
                }
                var folder = new XElement("folder", new XAttribute("id", NextId(vault)), new XAttribute("parent", parentId), new XAttribute("name", name),
                                          new XAttribute("library", isLibrary), new XAttribute("created", DateTime.UtcNow));
                vault.Add(folder);
                return ToFolder(vault, folder);
            });
        }

        public IList<FolderRecord> GetFoldersByFileMasterId(long masterId)
        {
            return Read(vault => Files(vault).Where(f => (long)f.Attribute("master") == masterId)
                                             .Select(f => (long)f.Attribute("folder")).Distinct()
                                             .Select(id => ToFolder(vault, Folders(vault).First(f => (long)f.Attribute("id") == id))).ToList());
        }

        /// <summary>
        /// Adds the local file to the folder: a new file, or the next version of the file of that
        /// name in the folder. The server keeps its own copy of the content.
        /// </summary>
        public FileRecord AddFile(long folderId, string localPath, string comment, bool hidden)
        {
            var content = System.IO.File.ReadAllBytes(localPath);
            string name = Path.GetFileName(localPath);
            return Write(vault =>
            {
                if (!Folders(vault).Any(f => (long)f.Attribute("id") == folderId)) { throw new ArgumentException("The folder does not exist."); }
                var previous = Files(vault).Where(f => (long)f.Attribute("folder") == folderId && string.Equals((string)f.Attribute("name"), name, StringComparison.OrdinalIgnoreCase))
                                           .OrderBy(f => (int)f.Attribute("version")).LastOrDefault();
                long id = NextId(vault);
                long master = previous == null ? id : (long)previous.Attribute("master");
                int version = previous == null ? 1 : (int)previous.Attribute("version") + 1;
                string stored = Path.Combine("files", master.ToString(CultureInfo.InvariantCulture), version.ToString(CultureInfo.InvariantCulture), name);
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(m_vaultFolder, stored)));
                System.IO.File.WriteAllBytes(Path.Combine(m_vaultFolder, stored), content);
                var file = new XElement("file", new XAttribute("id", id), new XAttribute("master", master), new XAttribute("folder", folderId),
                                        new XAttribute("name", name), new XAttribute("version", version), new XAttribute("comment", comment ?? string.Empty),
                                        new XAttribute("hidden", hidden), new XAttribute("checkedIn", DateTime.UtcNow),
                                        new XAttribute("size", content.Length), new XAttribute("content", stored));
                vault.Add(file);
                return ToFile(file);
            });
        }

        public IList<PropertyDefinitionRecord> GetPropertyDefinitions(string entityClassId)
        {
            return m_vaultDefinition.Elements("propertyDefinition")
                .Where(p => string.Equals((string)p.Attribute("entityClass"), entityClassId, StringComparison.OrdinalIgnoreCase))
                .Select(p => new PropertyDefinitionRecord
                {
                    Id = (long)p.Attribute("id"),
                    Name = (string)p.Attribute("name"),
                    EntityClassId = (string)p.Attribute("entityClass"),
                    DataType = (string)p.Attribute("dataType")
                }).ToList();
        }

        /// <summary>
        /// The values of a file version's properties, by property definition id.
        /// </summary>
        public IDictionary<long, string> GetProperties(long fileVersionId)
        {
            return Read(vault => File(vault, fileVersionId).Elements("property")
                                 .ToDictionary(p => (long)p.Attribute("definition"), p => (string)p.Attribute("value")));
        }

        public void SetProperties(long fileVersionId, IDictionary<long, string> values)
        {
            Write(vault =>
            {
                var file = File(vault, fileVersionId);
                foreach (var value in values)
                {
                    file.Elements("property").Where(p => (long)p.Attribute("definition") == value.Key).Remove();
                    file.Add(new XElement("property", new XAttribute("definition", value.Key), new XAttribute("value", value.Value ?? string.Empty)));
                }
                return file;
            });
        }

        /// <summary>
        /// The latest versions of the files whose property holds the text, or contains it where
        /// exact is false (case-insensitive).
        /// </summary>
        public IList<FileRecord> FindFiles(long propertyDefinitionId, string text, bool exact)
        {
            return Read(vault => Files(vault)
                .GroupBy(f => (long)f.Attribute("master"))
                .Select(g => g.OrderBy(f => (int)f.Attribute("version")).Last())
                .Where(f => f.Elements("property").Any(p => (long)p.Attribute("definition") == propertyDefinitionId
                                                          && (exact ? string.Equals((string)p.Attribute("value"), text, StringComparison.OrdinalIgnoreCase)
                                                                   : ((string)p.Attribute("value")).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)))
                .Select(ToFile).ToList());
        }

        public string GetOption(string name)
        {
            return Read(vault => (string)vault.Elements("option").Where(o => (string)o.Attribute("name") == name).Select(o => o.Attribute("value")).FirstOrDefault());
        }

        public void SetOption(string name, string value)
        {
            Write(vault =>
            {
                vault.Elements("option").Where(o => (string)o.Attribute("name") == name).Remove();
                vault.Add(new XElement("option", new XAttribute("name", name), new XAttribute("value", value ?? string.Empty)));
                return vault;
            });
        }

        private T Read<T>(Func<XElement, T> read)
        {
            lock (s_lock) { return read(Load()); }
        }

        private T Write<T>(Func<XElement, T> write)
        {
            if (!IsOpen) { throw new InvalidOperationException("The session is signed out."); }
            lock (s_lock)
            {
                var vault = Load();
                T result = write(vault);
                Directory.CreateDirectory(m_vaultFolder);
                vault.Save(Path.Combine(m_vaultFolder, "vault.xml"));
                return result;
            }
        }

        private XElement Load()
        {
            if (!IsOpen) { throw new InvalidOperationException("The session is signed out."); }
            string path = Path.Combine(m_vaultFolder, "vault.xml");
            if (System.IO.File.Exists(path)) { return XElement.Load(path); }
            return new XElement("vault", new XAttribute("nextId", 2),
                                new XElement("folder", new XAttribute("id", 1), new XAttribute("parent", 0), new XAttribute("name", "$"),
                                             new XAttribute("library", false), new XAttribute("created", DateTime.UtcNow)));
        }

        private static IEnumerable<XElement> Folders(XElement vault) { return vault.Elements("folder"); }

        private static IEnumerable<XElement> Files(XElement vault) { return vault.Elements("file"); }

        private static XElement File(XElement vault, long fileVersionId)
        {
            var file = Files(vault).FirstOrDefault(f => (long)f.Attribute("id") == fileVersionId);
            if (file == null) { throw new ArgumentException("The file version " + fileVersionId + " does not exist."); }
            return file;
        }

        private static long NextId(XElement vault)
        {
            long id = (long)vault.Attribute("nextId");
            vault.SetAttributeValue("nextId", id + 1);
            return id;
        }

        private static string FullName(XElement vault, XElement folder)
        {
            long parent = (long)folder.Attribute("parent");
            if (parent == 0) { return (string)folder.Attribute("name"); }
            return FullName(vault, Folders(vault).First(f => (long)f.Attribute("id") == parent)) + "/" + (string)folder.Attribute("name");
        }

        private static FolderRecord ToFolder(XElement vault, XElement folder)
        {
            return new FolderRecord
            {
                Id = (long)folder.Attribute("id"),
                ParentId = (long)folder.Attribute("parent"),
                Name = (string)folder.Attribute("name"),
                FullName = FullName(vault, folder),
                IsLibrary = (bool)folder.Attribute("library"),
                CreateDate = (DateTime)folder.Attribute("created")
            };
        }

        private FileRecord ToFile(XElement file)
        {
            return new FileRecord
            {
                Id = (long)file.Attribute("id"),
                MasterId = (long)file.Attribute("master"),
                FolderId = (long)file.Attribute("folder"),
                Name = (string)file.Attribute("name"),
                Version = (int)file.Attribute("version"),
                Comment = (string)file.Attribute("comment"),
                Hidden = (bool)file.Attribute("hidden"),
                CheckedInDate = (DateTime)file.Attribute("checkedIn"),
                Size = (long)file.Attribute("size"),
                ContentPath = Path.Combine(m_vaultFolder, (string)file.Attribute("content"))
            };
        }
    }
}
