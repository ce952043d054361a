using System;

namespace DWFGenerator
{
    /// <summary>
    /// Define the event args of DWFPublish event.
    /// </summary>
    public class DWFPublishEventArgs : EventArgs
    {
        #region Member
        private String m_srcFilePath;
        private String m_destFilePath;
        private DWFGeneratorStatusEnum m_eStatus;
        #endregion

        #region Constructor
        /// <summary>
        /// The private parameterless constructor forces every instance through the internal
        /// constructor, so outside code only reads these values.
        /// </summary>
        private DWFPublishEventArgs() { }
        /// <summary>
        /// Creates a new instance of DWFPublishEventArgs class.
        /// </summary>
        /// <param name="srcFile"></param>
        /// <param name="destFile"></param>
        /// <param name="eStatus"></param>
        internal DWFPublishEventArgs(String srcFile, String destFile, DWFGeneratorStatusEnum eStatus)
        {
            m_srcFilePath = srcFile;
            m_destFilePath = destFile;
            m_eStatus = eStatus;
        }
        #endregion

        /// <summary>
        /// Gets the source file path.
        /// </summary>
        public String SourceFilePath
        {
            get { return m_srcFilePath; }
        }

        /// <summary>
        /// Gets the destination DWF file path.
        /// </summary>
        public String DestFilePath
        {
            get { return m_destFilePath; }
        }

        /// <summary>
        /// Gets the error status enumeration.
        /// </summary>
        public DWFGeneratorStatusEnum ErrStatus
        {
            get { return m_eStatus; }
        }
    }
}
