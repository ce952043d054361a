/*
 * Writes each MessageBase or ViewConfiguration to the log as one serialized line through the base
 * LogWriter. Each write returns false when the writer can't be made ready or when serialization
 * fails. The plain string writes are hidden so that only whole objects reach the log.
 */
using System.Security.Permissions;
using DataManagement.Common.Messaging.Utils;


namespace DataManagement.Common.Messaging
{
    [HostProtection(SecurityAction.LinkDemand, Synchronization = true)]
    public class MessageLogWriter : LogWriter
    {
        public MessageLogWriter(string fileName, bool append) : base(fileName, append)
        {
        }

        /// <summary>
        /// Writes nothing if EnsureWriter fails. It otherwise returns the base WriteLine result.
        /// </summary>
        public bool Write(MessageBase message)
        {
            if (!EnsureWriter()) { return false; }

            string serializedObject = string.Empty;
            if (!PropertyValueObjectSerializerManager.SerializeObjectToString(message, out serializedObject))
            {
                return false;
            }

            return base.WriteLine(serializedObject);
        }

        public bool Write(ViewConfiguration viewCfg)
        {
            if (!EnsureWriter()) { return false; }

            string serializedObject = string.Empty;
            if (!PropertyValueObjectSerializerManager.SerializeObjectToString(viewCfg, out serializedObject))
            {
                return false;
            }

            return base.WriteLine(serializedObject);
        }

        /// <summary>
        /// Using new only hides the base members: these calls throw here, but a call made through a
        /// LogWriter reference still reaches the base method.
        /// </summary>
        public new bool Write(string val)
        {
            throw new System.Exception("Method not supported.");
        }

        public new bool WriteLine(string val)
        {
            throw new System.Exception("Method not supported.");
        }
    }
}
