using System.Collections;

namespace DWFGenerator
{
    /// <summary>
    /// An engine that makes DWF files from the files it supports.
    /// </summary>
    interface IDWFCreateEngine
    {
        bool IsSupportedFile(string filePath);

        DWFGeneratorStatusEnum CreateDWFFile(string srcFileName, string destFileName, ArrayList layoutList);

        DWFGeneratorResult CreateDWFFile(string srcFileName, ArrayList layoutList);

        void Release();

        int Increment { get; }

        int Count { get; }
    }
}
