namespace DataManagement.Common.Messaging
{
    /// <summary>
    /// How a log entry relates to the messages around it. The logger names the kinds by what they
    /// allow (NA, Container, Atomic), the dispatch by what it sends (Instant, Begin, InstantBegin);
    /// each pair is one kind.
    /// </summary>
    public enum MessageType
    {
        /// <summary>A single message that opens nothing.</summary>
        Instant,
        NA = Instant,

        /// <summary>A begin message that nothing nests in; its end follows.</summary>
        InstantBegin,
        Atomic = InstantBegin,

        /// <summary>A begin message that later messages nest in until its end.</summary>
        Begin,
        Container = Begin,

        /// <summary>The end of a begin message.</summary>
        End
    }
}
