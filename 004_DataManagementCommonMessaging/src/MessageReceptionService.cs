namespace DataManagement.Common.Messaging
{
    /// <summary>
    /// The receiving end of dispatched messages: the log viewer listens on this port, and the
    /// dispatch service sends each record to it as one line of XML.
    /// </summary>
    public class MessageReceptionService
    {
        public const int DefaultPort = 48620;
    }
}
