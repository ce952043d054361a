using System;
using System.Runtime.Serialization;

namespace DataManagement.Common.Messaging
{
    /// <summary>
    /// SortIndex presumably ranks this column among the sorted columns. Its value has no effect
    /// when SortDescending is null.
    /// </summary>
    [DataContract]
    public class PropertyColumn
    {
        // sortDescending == true --> Descending
        // sortDescending == false --> Ascending
        // sortDescending == null --> No sort
        public PropertyColumn(string systemName, bool? sortDescending, int sortIndx)
        {
            SystemName = systemName;
            SortDescending = sortDescending;
            SortIndex = sortIndx;
        }

        [DataMember]
        public String SystemName { get; set; }
        [DataMember]
        public Nullable<Boolean> SortDescending { get; set; }
        [DataMember]
        public Int32 SortIndex { get; set; }
    }   // END of PropertyColumn class.
}   // END of namespace DataManagement.Common.Messaging
