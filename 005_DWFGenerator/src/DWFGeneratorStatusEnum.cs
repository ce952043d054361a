namespace DWFGenerator
{
    /// <summary>
    /// The outcome of making a DWF file.
    /// </summary>
    public enum DWFGeneratorStatusEnum
    {
        UnknownError,
        FileTypeNotSupport
    }
}
