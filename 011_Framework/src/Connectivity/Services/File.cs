namespace Connectivity.Services.Document
{
    /// <summary>
    /// A file version of the vault, made from the service's file.
    /// </summary>
    public class File
    {
        public File(Autodesk.Connectivity.WebServices.File file, Folder folder)
        {
            Id = file.Id;
            MasterId = file.MasterId;
            Name = file.Name;
            VersionNumber = file.VerNum;
            Folder = folder;
        }

        public long Id { get; private set; }
        public long MasterId { get; private set; }
        public string Name { get; private set; }
        public int VersionNumber { get; private set; }
        public Folder Folder { get; private set; }
        public string FullName { get { return Folder.FullName + "/" + Name; } }
    }

    /// <summary>
    /// A file version as part of others: one of a file's versions to choose from.
    /// </summary>
    public class FileVersion
    {
        public FileVersion(File file)
        {
            File = file;
        }

        public File File { get; private set; }
        public int VersionNumber { get { return File.VersionNumber; } }
        public string Name { get { return File.Name; } }

        /// <summary>A file version that a checked-in file depends on.</summary>
        public class Dependency
        {
        }
    }

    /// <summary>
    /// The bill of materials of a checked-in file.
    /// </summary>
    public class BOMData
    {
    }
}
