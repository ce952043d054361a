using Microsoft.Office.Interop.Outlook;

namespace Autodesk.Vault.Outlook.AddIn.Commands
{
    /// <summary>
    /// What the folder-mapping command needs: the mail program's namespace, to pick mail folders.
    /// </summary>
    public class FolderMappingCommandParameter
    {
        public FolderMappingCommandParameter(NameSpace nameSpace)
        {
            NameSpace = nameSpace;
        }

        public NameSpace NameSpace { get; private set; }
    }
}
