using System.Collections;
using System.IO;

namespace DWFGenerator
{
    /// <summary>
    /// Generic engine that accepts every file but creates no DWF file.
    /// </summary>
    class GenericDWFEngine : IDWFCreateEngine
    {
        /// <summary>
        /// Instance singleton for GenericDWFEngine 
        /// </summary>
        public static GenericDWFEngine Instance
        {
            get
            {
                if (m_genericDWFEngine == null)
                {
                    m_genericDWFEngine = new GenericDWFEngine();
                }

                return m_genericDWFEngine;
            }
        }

        /// <summary>
        /// Return true if GenericDWFEngine can handle the file.
        /// </summary>
        /// <param name="filePath">File path</param>
        /// <returns>True if GenericDWFEngine can handle the file</returns>
        public bool IsSupportedFile(string filePath)
        {
            return true;
        }

        /// <summary>
        /// GenericDWFEngine should not be used to create DWF file.
        /// </summary>
        /// <param name="srcFileName">source file path</param>
        /// <param name="destFileName">destination file path</param>
        /// <param name="layoutList">layouts info</param>
        /// <returns>We will always return FileTypeNotSupport</returns>
        public DWFGeneratorStatusEnum CreateDWFFile(string srcFileName, string destFileName, ArrayList layoutList)
        {
            return DWFGeneratorStatusEnum.FileTypeNotSupport;
        }

        public DWFGeneratorResult CreateDWFFile(string srcFileName, ArrayList layoutList)
        {
            return new DWFGeneratorResult(DWFGeneratorStatusEnum.FileTypeNotSupport, null);
        }

        public void Release()
        {
            // Should implement this method because we are required to do so.
        }

        /// <summary>
        /// Used in DWF publish configuration stuff.
        /// Just consider it as a constant value 1 in this class.
        /// </summary>
        public int Increment
        {
            get { return 1; }
        }


        /// <summary>
        /// Used in DWF publish configuration stuff.
        /// Just consider it as a constant value 1 in this class.
        /// </summary>
        public int Count
        {
            get { return 1; }
        }

        private static GenericDWFEngine m_genericDWFEngine;
        // Prevent from be instantialized from outside.
        private GenericDWFEngine()
        {

        }
    }
}
