using System;
using System.IO;
using System.Text;

namespace DataManagement.Common.Messaging.Utils
{
    /// <summary>
    /// Text writer of a log file. The file is opened at the first write, shared for reading, and
    /// every line is flushed at once so a reader sees it, and written at the file's end. Failures return false instead of throwing.
    /// </summary>
    public class LogWriter : IDisposable
    {
        private readonly object m_lock = new object();
        private StreamWriter m_writer;

        public LogWriter(string fileName, bool append)
        {
            FileName = fileName;
            Append = append;
        }

        public string FileName { get; private set; }

        public bool Append { get; private set; }

        protected bool EnsureWriter()
        {
            lock (m_lock)
            {
                if (m_writer != null) { return true; }
                try
                {
                    string folder = Path.GetDirectoryName(Path.GetFullPath(FileName));
                    if (!string.IsNullOrEmpty(folder)) { Directory.CreateDirectory(folder); }
                    var stream = new FileStream(FileName, Append ? FileMode.Append : FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                    m_writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true };
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        public bool Write(string val)
        {
            return Put(val, false);
        }

        public bool WriteLine(string val)
        {
            return Put(val, true);
        }

        private bool Put(string val, bool newLine)
        {
            if (!EnsureWriter()) { return false; }
            lock (m_lock)
            {
                try
                {
                    // Other writers may append to the same file (MessageDispatchService.LogMessage).
                    m_writer.BaseStream.Seek(0, SeekOrigin.End);
                    if (newLine) { m_writer.WriteLine(val); } else { m_writer.Write(val); }
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        public void Dispose()
        {
            lock (m_lock)
            {
                if (m_writer != null) { m_writer.Dispose(); m_writer = null; }
            }
        }
    }   // END of LogWriter class.
}   // END of namespace DataManagement.Common.Messaging.Utils
