using System;

namespace DataManagement.Common.Messaging.Utils
{
    /// <summary>
    /// String helpers used across the messaging and logging libraries.
    /// </summary>
    public static class StringExtensions
    {
        public static bool IsNullOrWhiteSpace(this string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }

        public static bool Contains(this string source, string value, StringComparison comparisonType)
        {
            return source != null && value != null && source.IndexOf(value, comparisonType) >= 0;
        }
    }   // END of StringExtensions class.
}   // END of namespace DataManagement.Common.Messaging.Utils
