using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;

namespace Connectivity.Common
{
    /// <summary>
    /// Opens the program's help: the page of a topic under the help address that the setting
    /// HelpManager.Url names, in the program that HelpManager.Browser names (the system's own
    /// handler of the address when none is named).
    /// </summary>
    public class HelpManager
    {
        private static readonly HelpManager s_instance = new HelpManager();

        public static HelpManager Instance { get { return s_instance; } }

        /// <summary>
        /// Opens the topic's page (the help's first page for an empty topic), at the anchor if one
        /// is given.
        /// </summary>
        public void RedirectHelp(string topicId, string anchor)
        {
            string url = (ConfigurationManager.AppSettings["HelpManager.Url"] ?? "help/index.html").TrimEnd('/');
            if (!string.IsNullOrEmpty(topicId)) { url += "?contextId=" + Uri.EscapeDataString(topicId); }
            if (!string.IsNullOrEmpty(anchor)) { url += "#" + anchor; }

            string browser = ConfigurationManager.AppSettings["HelpManager.Browser"];
            if (string.IsNullOrEmpty(browser))
            {
                Process.Start(url);
            }
            else
            {
                Process.Start(new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, browser), "\"" + url + "\"") { UseShellExecute = false });
            }
        }
    }
}
