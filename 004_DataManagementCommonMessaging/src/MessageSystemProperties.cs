/*
 * Lists the fixed names of the built-in message properties, as an enum and as a cached sequence of
 * strings.
 */
using System;
using System.Collections.Generic;

namespace DataManagement.Common.Messaging
{
    public class MessageSystemProperties
    {
        public enum Names
        {
            ProcessName,
            ProcessFileName,
            MessageId,
            ParentId,
            SequentialId,
            SequentialIdGlobal,
            ManagedThreadId,
            ManagedThreadInstId,
            ManagedThreadDescr,
            ManagedParentThreadId,
            ManagedParentThreadInstId,
            ManagedParentThreadDescr,
            Category,
            DisplayMessage,
            SubCategory,
            StartTime,
            EndTime,
            EndTimeOrig,
            Duration,
            Priority,
            Severity
        }


        /// <summary>
        /// Built on first access and then reused. Enum.GetValues returns the 21 names in declared
        /// order, so the first is "ProcessName" and the last is "Severity".
        /// </summary>
        private static IEnumerable<string> m_namesList;
        public static IEnumerable<string> NamesList
        {
            get
            {
                if (m_namesList == null)
                {
                    var nameList = new List<string>();
                    foreach (Names item in Enum.GetValues(typeof(Names)))
                    {
                        nameList.Add(item.ToString());
                    }
                    m_namesList = nameList;
                }

                return m_namesList;
            }
        }
    }   // END of MessageSystemProperties class.
}   // END of namespace DataManagement.Common.Messaging
