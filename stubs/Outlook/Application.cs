// Stand-in for the mail program's interop types (Microsoft.Office.Interop.Outlook), which no
// registry serves and which need the mail program itself: the members the add-in calls, as plain
// classes holding data. The program that plays the mail program's part creates them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Outlook
{
    public class Application
    {
        public Application()
        {
            Session = new NameSpace();
            Version = "16.0.0.0";
        }

        public string Version { get; set; }

        public NameSpace Session { get; private set; }

        /// <summary>The window that has the focus: an Explorer or an Inspector, or null.</summary>
        public object ActiveWindowObject { get; set; }

        public NameSpace GetNamespace(string type)
        {
            return Session;
        }

        public object ActiveWindow()
        {
            return ActiveWindowObject;
        }

        public Inspector ActiveInspector()
        {
            return ActiveWindowObject as Inspector;
        }
    }

    /// <summary>A window that shows a folder and the items selected in it.</summary>
    public class Explorer
    {
        public Explorer()
        {
            Selection = new Selection();
        }

        public Selection Selection { get; private set; }
    }

    /// <summary>A window that shows one item.</summary>
    public class Inspector
    {
        public object CurrentItem { get; set; }
    }

    public class Selection : List<object>
    {
    }

    public class NameSpace
    {
        private readonly Dictionary<string, MAPIFolder> m_folders = new Dictionary<string, MAPIFolder>();

        /// <summary>The folder that the next PickFolder returns (the person's choice), or null for Cancel.</summary>
        public Func<MAPIFolder> FolderPicker { get; set; }

        public MAPIFolder AddFolder(MAPIFolder parent, string name)
        {
            var folder = new MAPIFolder(parent, name);
            m_folders[folder.EntryID] = folder;
            return folder;
        }

        public IEnumerable<MAPIFolder> Folders { get { return m_folders.Values; } }

        public MAPIFolder GetFolderFromID(string entryIDFolder)
        {
            MAPIFolder folder;
            if (!m_folders.TryGetValue(entryIDFolder, out folder))
            {
                throw new System.Runtime.InteropServices.COMException("The folder " + entryIDFolder + " does not exist.");
            }
            return folder;
        }

        public MAPIFolder PickFolder()
        {
            return FolderPicker == null ? null : FolderPicker();
        }
    }

    public class MAPIFolder
    {
        internal MAPIFolder(MAPIFolder parent, string name)
        {
            Name = name;
            FolderPath = (parent == null ? @"\" : parent.FolderPath) + @"\" + name;
            // Stable from one run to the next, as the mail program's are: made from the folder's path.
            using (var md5 = System.Security.Cryptography.MD5.Create())
            {
                EntryID = BitConverter.ToString(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(FolderPath))).Replace("-", string.Empty);
            }
            Items = new Items(this);
        }

        public string Name { get; private set; }

        public string FolderPath { get; private set; }

        public string EntryID { get; private set; }

        public Items Items { get; private set; }
    }

    public delegate void ItemsEvents_ItemAddEventHandler(object Item);

    public delegate void ItemsEvents_ItemRemoveEventHandler();

    /// <summary>The items of a folder: adding or removing one raises ItemAdd or ItemRemove.</summary>
    public class Items : IEnumerable
    {
        private readonly List<object> m_items = new List<object>();
        private readonly MAPIFolder m_folder;

        internal Items(MAPIFolder folder)
        {
            m_folder = folder;
        }

        public event ItemsEvents_ItemAddEventHandler ItemAdd;

        public event ItemsEvents_ItemRemoveEventHandler ItemRemove;

        public int Count { get { return m_items.Count; } }

        public void Add(MailItem item)
        {
            item.Parent = m_folder;
            m_items.Add(item);
            if (ItemAdd != null) { ItemAdd(item); }
        }

        public void Remove(MailItem item)
        {
            if (m_items.Remove(item) && ItemRemove != null) { ItemRemove(); }
        }

        public IEnumerator GetEnumerator()
        {
            return m_items.GetEnumerator();
        }
    }

    public enum OlSaveAsType
    {
        olMSG = 3
    }

    /// <summary>
    /// A mail. SaveAs writes it, with its attachments, to a file (a plain XML form of the item).
    /// </summary>
    public class MailItem
    {
        public MailItem()
        {
            Attachments = new Attachments();
            CreationTime = DateTime.Now;
            ConversationID = Guid.NewGuid().ToString("N").ToUpperInvariant();
        }

        public string Subject { get; set; }
        public string Body { get; set; }
        public string SenderName { get; set; }
        public string To { get; set; }
        public string ConversationTopic { get; set; }
        public string ConversationID { get; set; }
        public bool Sent { get; set; }
        public DateTime SentOn { get; set; }
        public DateTime CreationTime { get; set; }
        public Attachments Attachments { get; private set; }
        public object Parent { get; internal set; }

        public void SaveAs(string Path, object Type)
        {
            new XElement("mail",
                new XElement("subject", Subject), new XElement("from", SenderName), new XElement("to", To),
                new XElement("conversationTopic", ConversationTopic), new XElement("conversationId", ConversationID),
                new XElement("sentOn", SentOn), new XElement("body", Body),
                Attachments.Cast<Attachment>().Select(a => new XElement("attachment", new XAttribute("name", a.FileName), Convert.ToBase64String(a.Content))))
                .Save(Path);
        }
    }

    public class Attachments : IEnumerable
    {
        private readonly List<Attachment> m_attachments = new List<Attachment>();

        public int Count { get { return m_attachments.Count; } }

        public Attachment Add(string fileName, byte[] content)
        {
            var attachment = new Attachment(fileName, content);
            m_attachments.Add(attachment);
            return attachment;
        }

        public IEnumerator GetEnumerator()
        {
            return m_attachments.GetEnumerator();
        }
    }

    public class Attachment
    {
        internal Attachment(string fileName, byte[] content)
        {
            FileName = DisplayName = fileName;
            Content = content;
            PropertyAccessor = new PropertyAccessor();
            // PR_ATTACH_METHOD: 1, by value (not embedded in the body).
            PropertyAccessor.Properties["http://schemas.microsoft.com/mapi/proptag/0x37140003"] = 1;
        }

        public string FileName { get; private set; }
        public string DisplayName { get; private set; }
        public byte[] Content { get; private set; }
        public PropertyAccessor PropertyAccessor { get; private set; }

        public void SaveAsFile(string Path)
        {
            File.WriteAllBytes(Path, Content);
        }
    }

    /// <summary>MAPI properties by their schema name.</summary>
    public class PropertyAccessor
    {
        internal Dictionary<string, object> Properties { get; } = new Dictionary<string, object>();

        public object GetProperty(string SchemaName)
        {
            return Properties[SchemaName];
        }
    }
}
