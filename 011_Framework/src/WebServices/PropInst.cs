namespace Autodesk.Connectivity.WebServices
{
    /// <summary>
    /// The value of a property of an entity.
    /// </summary>
    public class PropInst
    {
        public long EntityId { get; set; }
        public long PropDefId { get; set; }
        public object Val { get; set; }
    }
}
