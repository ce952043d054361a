// Stand-in for the mail program's interop types: the Office ribbon (Microsoft.Office.Core), the
// add-in connection (Extensibility) and OLE pictures (stdole).
namespace Microsoft.Office.Core
{
    public interface IRibbonUI
    {
        void Invalidate();
    }

    public interface IRibbonControl
    {
        string Id { get; }
        string Tag { get; }
    }

    public class CommandBarButton
    {
        public string Tag { get; set; }
    }
}

namespace Extensibility
{
    public enum ext_ConnectMode
    {
        ext_cm_AfterStartup = 0,
        ext_cm_Startup = 1
    }

    public enum ext_DisconnectMode
    {
        ext_dm_HostShutdown = 0,
        ext_dm_UserClosed = 1
    }
}

namespace stdole
{
    public interface IPictureDisp
    {
    }
}
