using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Autodesk.DataManagement.Client.Framework.Forms.Currency;

namespace Autodesk.DataManagement.Client.Framework.Forms
{
    /// <summary>
    /// The framework's shared dialogs and the application's stored preferences.
    /// </summary>
    public static partial class Library
    {
        /// <summary>
        /// The application's help for the framework's dialogs; without one, their Help opens the
        /// help by the dialog's own help id.
        /// </summary>
        public static Interfaces.ICustomHelpProvider CustomHelpProvider { get; set; }

        /// <summary>
        /// Shows the help of a framework dialog: through the application's provider where it
        /// knows the id.
        /// </summary>
        internal static void ShowHelp(string helpId)
        {
            if (CustomHelpProvider != null && CustomHelpProvider.CanShowHelp(helpId, null))
            {
                CustomHelpProvider.ShowHelp(helpId, null);
            }
            else
            {
                global::Connectivity.Common.HelpManager.Instance.RedirectHelp(helpId, string.Empty);
            }
        }

        public static DialogResult ShowMessage(string message, string caption, ButtonConfiguration buttons)
        {
            return MessageBox.Show(message, caption, MessageBoxButtons.OK,
                                   buttons == ButtonConfiguration.Warning ? MessageBoxIcon.Warning : MessageBoxIcon.Information);
        }

        public static void ShowError(Exception exception, string caption)
        {
            MessageBox.Show(exception.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Preferences by category and name, kept in ApplicationPreferences.xml in the user's
        /// application data folder. Set changes the values in memory; Save writes them, Load reads
        /// the file again and drops what was not saved.
        /// </summary>
        public static class ApplicationPreferences
        {
            private static readonly object s_lock = new object();
            private static Dictionary<string, string> s_values;

            internal static string FilePath
            {
                get
                {
                    return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Framework", "ApplicationPreferences.xml");
                }
            }

            public static T Get<T>(string categoryName, string prefName, T defaultValue)
            {
                lock (s_lock)
                {
                    string value;
                    if (!Values.TryGetValue(Key(categoryName, prefName), out value)) { return defaultValue; }
                    try { return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture); }
                    catch (Exception) { return defaultValue; }
                }
            }

            public static void Set<T>(string categoryName, string prefName, T prefValue)
            {
                lock (s_lock)
                {
                    Values[Key(categoryName, prefName)] = Convert.ToString(prefValue, CultureInfo.InvariantCulture);
                }
            }

            /// <summary>
            /// The preferences of the category, by name.
            /// </summary>
            internal static Dictionary<string, string> GetCategory(string categoryName)
            {
                lock (s_lock)
                {
                    return Values.Where(v => v.Key.StartsWith(categoryName + "/", StringComparison.Ordinal))
                                 .ToDictionary(v => v.Key.Substring(categoryName.Length + 1), v => v.Value);
                }
            }

            /// <summary>
            /// Drops every preference of the category.
            /// </summary>
            internal static void RemoveCategory(string categoryName)
            {
                lock (s_lock)
                {
                    foreach (string key in Values.Keys.Where(k => k.StartsWith(categoryName + "/", StringComparison.Ordinal)).ToList())
                    {
                        Values.Remove(key);
                    }
                }
            }

            public static void Save()
            {
                lock (s_lock)
                {
                    var root = new XElement("Preferences");
                    foreach (var item in Values)
                    {
                        root.Add(new XElement("Preference", new XAttribute("Key", item.Key), new XAttribute("Value", item.Value)));
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                    root.Save(FilePath);
                }
            }

            public static void Load()
            {
                lock (s_lock)
                {
                    var values = new Dictionary<string, string>();
                    if (File.Exists(FilePath))
                    {
                        foreach (var element in XElement.Load(FilePath).Elements("Preference"))
                        {
                            values[(string)element.Attribute("Key")] = (string)element.Attribute("Value");
                        }
                    }
                    s_values = values;
                }
            }

            private static Dictionary<string, string> Values
            {
                get
                {
                    if (s_values == null) { Load(); }
                    return s_values;
                }
            }

            private static string Key(string categoryName, string prefName)
            {
                return categoryName + "/" + prefName;
            }
        }

        /// <summary>
        /// The answers a person chose to have remembered for the framework's prompts: for this
        /// session only, or stored with the application preferences.
        /// </summary>
        public static class PromptService
        {
            internal const string Category = "Prompts";
            internal static readonly Dictionary<string, string> SessionAnswers = new Dictionary<string, string>();

            /// <summary>
            /// Forgets the answers remembered for this session and, unless sessionOnly, the stored ones.
            /// </summary>
            public static void ResetConfigurations(bool sessionOnly)
            {
                SessionAnswers.Clear();
                if (sessionOnly) { return; }
                ApplicationPreferences.RemoveCategory(Category);
                ApplicationPreferences.Save();
            }
        }
    }
}
