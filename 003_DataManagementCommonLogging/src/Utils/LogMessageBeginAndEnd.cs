using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using DataManagement.Common.Messaging.Utils;

namespace DataManagement.Common.Logging.Utils
{
    /// <summary>Helper class primarily for use with a <code>using( )</code> statement.
    /// This class handles properly ending the LogMessageContext
    /// via an implementation of IDisposable, where Dispose() is automatically invoked at the end of the using() block.
    /// </summary>
    /// <example>
    ///   <para>using ( new LogMessageBeginAndEnd( . . . ) ) { }</para>
    /// </example>
    [SuppressMessage( "Microsoft.Design", "CA1063:ImplementIDisposableCorrectly", Justification = "It's an error to not specift `using` for this object, but giving a warning could be annoying" )]
    public class LogMessageBeginAndEnd : IDisposable
    {
        /// <summary>Creates a new LogMessageBeginAndEnd if logging is enabled.</summary>
        /// <param name="category">The category.</param>
        /// <param name="subCategory">The sub category.</param>
        /// <param name="message">The log message begin message.</param>
        /// <param name="eventType">The event type.</param>
        /// <param name="priorityId">The priority identifier.</param>
        /// <param name="properties">The properties.</param>
        /// <param name="memberName">Name of the member (not specified == compiler fills this in automatically).</param>
        /// <param name="sourceFilePath">The <em>full</em> source file path (not specified == compiler fills this in automatically).</param>
        /// <param name="sourceLineNumber">The source line number (not specified == compiler fills this in automatically).</param>
        /// <returns></returns>
        [SuppressMessage( "Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Eh..." )]
        public static LogMessageBeginAndEnd CreateLogMessageBeginAndEnd(
            string category,
            string subCategory,
            [Localizable( false )] string message,
            TraceEventType eventType,
            int priorityId,
            IDictionary<string, object> properties,
            [CallerMemberName] string memberName = "",
            [CallerFilePath] string sourceFilePath = "",
            [CallerLineNumber] int sourceLineNumber = 0 )
        {
            // Returns null when logging is disabled. using(null) is legal C#, so callers can still
            // wrap a block in using, but they must null-check before touching EndMessage or
            // EndProperties.
            if ( !Logger.IsLoggingEnabled() )
            {
                return null;
            }

            // The cast to Guid? selects the private constructor. Null there means a new message ID
            // is generated.
            return new LogMessageBeginAndEnd(
                (Guid?)null, 
                category,
                subCategory,
                message,
                eventType,
                priorityId,
                properties,
                memberName,
                sourceFilePath,
                sourceLineNumber );
        }

        /// <summary>Creates a new LogMessageBeginAndEnd if logging is enabled.</summary>
        /// <param name="messageId">The message identifier.</param>
        /// <param name="category">The category.</param>
        /// <param name="subCategory">The sub category.</param>
        /// <param name="message">The log message begin message.</param>
        /// <param name="eventType">The event type.</param>
        /// <param name="priorityId">The priority identifier.</param>
        /// <param name="properties">The properties.</param>
        /// <param name="memberName">Name of the member (not specified == compiler fills this in automatically).</param>
        /// <param name="sourceFilePath">The <em>full</em> source file path (not specified == compiler fills this in automatically).</param>
        /// <param name="sourceLineNumber">The source line number (not specified == compiler fills this in automatically).</param>
        /// <returns></returns>
        [SuppressMessage( "Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Maybe later" )]
        public static LogMessageBeginAndEnd CreateLogMessageBeginAndEnd(
            Guid messageId,
            string category,
            string subCategory,
            [Localizable( false )] string message,
            TraceEventType eventType,
            int priorityId,
            IDictionary<string, object> properties,
            [CallerMemberName] string memberName = "",
            [CallerFilePath] string sourceFilePath = "",
            [CallerLineNumber] int sourceLineNumber = 0 )
        {
            // Same disabled-logging rule as the overload above: callers get null and must
            // null-check before use.
            if ( !Logger.IsLoggingEnabled() )
            {
                return null;
            }

            return new LogMessageBeginAndEnd(
                messageId,
                category,
                subCategory,
                message,
                eventType,
                priorityId,
                properties,
                memberName,
                sourceFilePath,
                sourceLineNumber );
        }

        /// <summary>Create a LogMessageBeginAndEnd log message with the given message identifier.</summary>
        /// <param name="messageId">The message identifier.</param>
        /// <param name="category">The category.</param>
        /// <param name="subCategory">The sub category.</param>
        /// <param name="message">The log message begin message.</param>
        /// <param name="eventType">The event type.</param>
        /// <param name="priorityId">The priority identifier.</param>
        /// <param name="properties">The properties.</param>
        /// <param name="memberName">Name of the member (not specified == compiler fills this in automatically).</param>
        /// <param name="sourceFilePath">The <em>full</em> source file path (not specified == compiler fills this in automatically).</param>
        /// <param name="sourceLineNumber">The source line number (not specified == compiler fills this in automatically).</param>
        public LogMessageBeginAndEnd(
            Guid messageId,
            string category,
            string subCategory,
            [Localizable( false )] string message,
            TraceEventType eventType,
            int priorityId,
            IDictionary<string, object> properties,
            [CallerMemberName] string memberName = "",
            [CallerFilePath] string sourceFilePath = "",
            [CallerLineNumber] int sourceLineNumber = 0 )
            : this( (Guid?)messageId, category, subCategory, message, eventType, priorityId, properties, memberName, sourceFilePath, sourceLineNumber )
        {
        }

        /// <summary>Create a LogMessageBeginAndEnd log message (auto-generating a new Guid for the message).</summary>
        /// <param name="category">The category.</param>
        /// <param name="subCategory">The sub category.</param>
        /// <param name="message">The log message begin message.</param>
        /// <param name="eventType">The event type.</param>
        /// <param name="priorityId">The priority identifier.</param>
        /// <param name="properties">The properties.</param>
        /// <param name="memberName">Name of the member (not specified == compiler fills this in automatically).</param>
        /// <param name="sourceFilePath">The <em>full</em> source file path (not specified == compiler fills this in automatically).</param>
        /// <param name="sourceLineNumber">The source line number (not specified == compiler fills this in automatically).</param>
        public LogMessageBeginAndEnd(
            string category,
            string subCategory,
            [Localizable( false )] string message,
            TraceEventType eventType,
            int priorityId,
            IDictionary<string, object> properties,
            [CallerMemberName] string memberName = "",
            [CallerFilePath] string sourceFilePath = "",
            [CallerLineNumber] int sourceLineNumber = 0 )
            : this( (Guid?)null, category, subCategory, message, eventType, priorityId, properties, memberName, sourceFilePath, sourceLineNumber )
        {
        }

        /// <summary>Create a LogMessageBeginAndEnd log message.
        /// The 'messageBegin' (if not null) is logged immediately when this class instance is created.
        /// The 'messageEnd' is held in case it needs modifying (at the end of the 'using()' block), and will be logged automatically at that time.
        /// </summary>
        /// <param name="messageId">The message identifier (null means generate unique ID).</param>
        /// <param name="category">The category.</param>
        /// <param name="subCategory">The sub category.</param>
        /// <param name="message">The log message begin message.</param>
        /// <param name="eventType">The event type.</param>
        /// <param name="priorityId">The priority identifier.</param>
        /// <param name="properties">The properties.</param>
        /// <param name="memberName">Name of the member.</param>
        /// <param name="sourceFilePath">The <em>full</em> source file path.</param>
        /// <param name="sourceLineNumber">The source line number.</param>
        private LogMessageBeginAndEnd(
            Guid? messageId,
            string category,
            string subCategory,
            string message,
            TraceEventType eventType,
            int priorityId,
            IDictionary<string, object> properties,
            string memberName,
            string sourceFilePath,
            int sourceLineNumber )
        {
            // The begin text is kept so EndAndBeginNew can reopen an entry with the same message.
            m_message = message;

            // Replicate the code in Logger.LogMessageBegin() that allows EndProperties to be optionally saved off, and *not* logged at Begin()
            m_properties = properties;
            // The begin entry is written here, at construction. Elapsed time therefore runs from
            // this point, and the caller's member, file and line are forwarded so the entry points
            // at the call site rather than this class.
            this.Context = Logger.LogMessageBegin(
                messageId,
                category,
                subCategory,
                m_message,
                eventType,
                priorityId,
                null,
                m_properties,
                true,
                memberName,
                sourceFilePath,
                sourceLineNumber );

            // The end text is derived from the begin text: "Load" gives "Load(end)". A null
            // EndEventType lets LogMessageEnd choose the event type. Callers may change both
            // before Dispose.
            this.EndMessage = message + "(end)";
            this.EndEventType = null;
        }

        /// <summary>
        /// Ends the and begin a new message.
        /// </summary>
        /// <param name="messageId">The message identifier.</param>
        public void EndAndBeginNew( Guid messageId)
        {
            // The cast selects the private overload, which holds the shared logic.
            this.EndAndBeginNew( (Guid?)messageId );
        }

        /// <summary>
        /// Ends the and begin a new message (auto-generating a new Guid for the message).
        /// </summary>
        public void EndAndBeginNew()
        {
            // Null makes the new begin entry get a generated ID.
            this.EndAndBeginNew( (Guid?)null );
        }
        /// <summary>
        /// Ends the and begin new.
        /// </summary>
        /// <param name="messageId">The message identifier.</param>
        private void EndAndBeginNew( Guid? messageId )
        {
            // Without a context (logging off, or the entry filtered out) there is nothing to end or
            // to begin again.
            if ( this.Context == null )
                return;

            // The current entry is closed with the pending end settings before the context is
            // replaced. EndTime and EndProperties are not cleared, so values set for this end
            // entry also apply to the next one unless changed.
            Logger.LogMessageEnd(this.Context, this.EndMessage, this.EndEventType, this.EndTime, this.EndProperties);

            // Category, subcategory, severity and priority are read from the old context before it
            // is overwritten, so the new entry matches the one just closed.
            this.Context = Logger.LogMessageBegin(
                        messageId,
                        this.Context.Category,
                        this.Context.SubCategory,
                        m_message,
                        this.Context.Severity,
                        this.Context.Priority,
                        null,
                        m_properties,
                        true );

            // Only the end text and end event type return to their defaults for the new entry.
            this.EndMessage = m_message + "(end)";
            this.EndEventType = null;
        }


        /// <summary>
        /// Gets or sets the context.
        /// </summary>
        public Logger.LogMessageContext Context { get; private set; }

        /// <summary>
        /// Allows changing the EndMessage which will be logged when this object is disposed.
        /// </summary>
        public string EndMessage { get; set; }

        /// <summary>
        /// Allows changing the EndEventType which will be logged when this object is disposed.
        /// </summary>
        public TraceEventType? EndEventType { get; set; }

        /// <summary>
        /// Allows changing the EndTime which will be logged when this object is disposed.
        /// </summary>
        public DateTime? EndTime { get; set; }
        /// <summary>
        /// Allows changing the EndProperties which will be logged when this object is disposed.
        /// </summary>
        public Dictionary<string, object> EndProperties
        {
            get
            {
                // The dictionary is created lazily, so Dispose and EndAndBeginNew always pass a
                // non-null dictionary, which is empty if nothing was added.
                if ( m_endProps == null )
                {
                    m_endProps = new Dictionary<string, object>();
                }
                return m_endProps;
            }
        }

        /// <summary>
        /// The message invoked at Begin
        /// </summary>
        private string m_message = string.Empty;


        // Replicate the code in Logger.LogMessageBegin() that allows members to be optionally saved off, and *not* logged at Begin()
        /// <summary>
        /// Initial properties invoked at Begin
        /// </summary>
        private IDictionary<string, object> m_properties;
        /// <summary>
        /// End properties to be logged on Dispose (gets set before entire 'using' block ends).
        /// </summary>
        private Dictionary<string, object> m_endProps;

        #region IDisposable Members

        /// <summary>
        /// Make an entry (predicated on the Log(-ger) being enabled).
        /// </summary>
        public void Dispose()
        {
            // The end entry uses whatever EndMessage, EndEventType, EndTime and EndProperties hold
            // at this moment, so changes made inside the using block are included.
            Logger.LogMessageEnd(this.Context, this.EndMessage, this.EndEventType, this.EndTime, this.EndProperties);
        }

        #endregion IDisposable Members
    }
}
