namespace Autodesk.Connectivity.WebServices
{
    /// <summary>
    /// A property definition of the document server.
    /// </summary>
    public class PropDef
    {
        public long Id { get; set; }
        public string DispName { get; set; }
        public string Typ { get; set; }

        public override string ToString()
        {
            return DispName;
        }
    }
}
