using System;
namespace DWFGenerator
{
    /// <summary>
    /// The summary result of SDK operations.
    /// </summary>
    public class DWFGeneratorResult
    {
        private String m_name;
        /// <summary>
        /// Defaults to UnknownError, though both constructors overwrite it, so a result always
        /// carries the status it was built with.
        /// </summary>
        DWFGeneratorStatusEnum m_status = DWFGeneratorStatusEnum.UnknownError;

        /// <summary>
        /// Constructor for inner usage only.
        /// </summary>
        /// <param name="status">The result.</param>
        public DWFGeneratorResult(DWFGeneratorStatusEnum status)
        {
            m_status = status;
        }

        /// <summary>
        /// Constructor for inner usage only.
        /// </summary>
        /// <param name="status">The result.</param>
        /// <param name="name">The dwf path.</param>
        public DWFGeneratorResult(DWFGeneratorStatusEnum status, String name)
            : this(status)
        {
            // Name stays null when only a status is given, as with the implicit conversion below.
            m_name = name;
        }

        /// <summary>
        /// Implicit convert operator from DWFGeneratorStatusEnum to DWFGeneratorResult.
        /// </summary>
        public static implicit operator DWFGeneratorResult(DWFGeneratorStatusEnum status)
        {
            // Lets a bare status be returned where a result is expected; the resulting Name is
            // null.
            return new DWFGeneratorResult(status);
        }

        #region Public property

        /// <summary>
        /// Return the execution result.
        /// </summary>
        public DWFGeneratorStatusEnum Status
        {
            get
            {
                return m_status;
            }
        }

        /// <summary>
        /// Return the path of dwf file.
        /// </summary>
        public String Name
        {
            get
            {
                return m_name;
            }
        }
        #endregion
    }
}
