namespace Autodesk.Connectivity.WebServices
{
    /// <summary>
    /// A search condition: the property, how it is compared (SrchOper 1: contains, 3: is exactly)
    /// and the text.
    /// </summary>
    public class SrchCond
    {
        public long PropDefId { get; set; }
        public long SrchOper { get; set; }
        public string SrchTxt { get; set; }
        public PropertySearchType PropTyp { get; set; }
        public SearchRuleType SrchRule { get; set; }
    }

    public class SrchStatus
    {
        public int TotalHits { get; set; }
    }

    public enum PropertySearchType
    {
        SingleProperty
    }

    public enum SearchRuleType
    {
        Must
    }

    public enum FileClassification
    {
        None
    }
}
