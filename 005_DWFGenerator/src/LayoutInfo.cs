namespace DWFGenerator
{
    /// <summary>
    /// Save information about the child nodes of a Multisheet/Multimodel
    /// </summary>
    public class LayoutInfo
    {
        /// <summary>
        /// the child node is model?
        /// </summary>
        public bool isModel;
        /// <summary>
        /// the child node name
        /// </summary>
        public string layoutName;
        /// <summary>
        /// initialize the child node?
        /// </summary>
        public bool isInitialized;
    }
}
