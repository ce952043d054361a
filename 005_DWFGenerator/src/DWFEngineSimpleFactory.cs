namespace DWFGenerator
{
    /// <summary>
    /// Each method hands back the engine's shared Instance rather than a new object, so the create
    /// center and any other caller share the same engines.
    /// </summary>
    internal class DWFEngineSimpleFactory
    {
        #region Simple Factory
        /// <summary>
        /// Create the TrueView DWF publish engine.
        /// </summary>
        /// <returns></returns>
        public static IDWFCreateEngine CreateTrueViewDWFEngine()
        {
            return TrueViewDWFEngine.Instance;
        }

        /// <summary>
        /// Create the Inventor DWF publish engine.
        /// </summary>
        /// <returns></returns>
        public static IDWFCreateEngine CreateInventorDWFEngine()
        {
            return InventorDWFEngine.Instance;
        }

        /// <summary>
        /// Create the generic DWF engine.
        /// </summary>
        /// <returns></returns>
        public static IDWFCreateEngine CreateGenericDWFEngine()
        {
            return GenericDWFEngine.Instance;
        }
        #endregion
    }
}
