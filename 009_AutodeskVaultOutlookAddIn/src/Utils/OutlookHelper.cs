/*
 * Watches the Outlook mail folders that are mapped to Vault folders, queues each mail that lands
 * in one, and checks the queue into Vault from a timer once it stops growing.
 * RegisterItemAddEvents subscribes ItemAdded and ItemRemoved on the Items of each mapped folder.
 * ItemAdded records the item and its Vault folder path in the shared itemsTobeProcessed
 * dictionary, then restarts the 3-second timer. Each tick, raised on a thread-pool thread, checks
 * that the queue count matches the previous tick and that check-in is allowed, then runs
 * AddFilesToVault on the captured dispatcher, which checks in one Vault folder's items per pass.
 * The file also holds late-bound property readers, XML file serialization with a dictionary that
 * writes itself as Item/Key/Value elements, and VaultServices wrappers around the current Vault
 * connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using Microsoft.Office.Interop.Outlook;
using Autodesk.Vault.Outlook.AddIn.Application;
using Autodesk.Vault.Outlook.AddIn.Objects;
using Autodesk.Vault.Outlook.AddIn.ViewModels;
using Autodesk.Vault.Outlook.AddIn.Resources;
using Autodesk.DataManagement.Client.Framework.Forms;
using Autodesk.DataManagement.Client.Framework.Forms.Currency;
using Autodesk.Connectivity.WebServices;
using System.Timers;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Xml.Serialization;
using System.Xml;
using System.Text;
using System.IO;
using System.Xml.Schema;
using Exception = System.Exception;

namespace Autodesk.Vault.Outlook.AddIn.Utils
{
    /// <summary>
    /// Provides a set of helper methods.
    /// </summary>
    /// 
    public class OutlookHelper
    {
        /// <summary>
        /// Keys stored in MappingData beside the folder EntryIDs; their values are true/false text
        /// read with Convert.ToBoolean, and RegisterItemAddEvents skips them when walking the
        /// folder entries.
        /// </summary>
        public static string SHOWREMOVEMESSAGE = "ShowRemoveMessage";
        public static string SHOWCHECKINDIALOG = "ShowCheckInDialog";

        // Task Scheduler Service.
        private static TimerProcessor timerProcessor = new TimerProcessor();
        /// <summary>
        /// Holds every Items collection subscribed by RegisterItemAddEvents, so RemoveItemsEvents
        /// can unhook and release those same objects later.
        /// </summary>
        private static List<Items> ItemsList = new List<Items>();
        /// <summary>
        /// Captured during static initialization, on whatever thread first touches OutlookHelper;
        /// the timer callback uses it to run AddFilesToVault on that thread instead of on the
        /// timer's pool thread.
        /// </summary>
        private static Dispatcher MainThreadDispatcher = Dispatcher.CurrentDispatcher;
        /// <summary>
        /// Wraps a repeating 3-second timer whose enabled state doubles as the check-in-running
        /// flag: Enabled false means a pass is under way and IsProcessing returns true, so
        /// StartProcessing switches ticks off and StopProcessing switches them back on.
        /// </summary>
        private class TimerProcessor
        {
            System.Timers.Timer timer = new System.Timers.Timer();
            public TimerProcessor()
            {
                // Ticks begin as soon as the static field is initialized; while the queue is empty
                // each tick does nothing.
                timer.Interval = 3000;
                timer.AutoReset = true;
                timer.Enabled = true;
                timer.Elapsed += OnTimedEvent;
            }

            public void StartProcessing()
            {
                SetProcessing(true);
            }

            public void StopProcessing()
            {
                SetProcessing(false);
            }
            /// <summary>
            /// Inverts val: starting a pass disables ticks, and ending it re-enables them.
            /// </summary>
            private void SetProcessing(bool val)
            {
                timer.Enabled = !val;
            }
            /// <summary>
            /// Stop followed by Start restarts the interval, so the next tick comes a full 3
            /// seconds after the call.
            /// </summary>
            public void Reset()
            {
                timer.Stop();
                timer.Start();
            }
            /// <summary>
            /// Example: an item is queued before tick A, so the count is 1 while prevItemCount is
            /// 0; nothing is checked in and prev becomes 1. At tick B the count is still 1, so
            /// AddFilesToVault is invoked. Dispatcher.Invoke blocks this pool thread until the pass
            /// finishes on the dispatcher thread.
            /// </summary>
            void OnTimedEvent(Object source, ElapsedEventArgs e)
            {
                if ((itemsTobeProcessed.Count > 0) && OutlookHelper.IsItemsToBeProcessedChanged())
                {
                    if (VaultAppManager.Instance.CanExecute(null, Commands.CheckInCommand.ID))
                    {
                        MainThreadDispatcher.Invoke(new Action(OutlookHelper.AddFilesToVault));
                    }
                }
            }
            public bool IsProcessing()
            {
                return !timer.Enabled;
            }
        }
        /// <summary>
        /// Queue of mails awaiting check-in, each paired with the Vault folder path its Outlook
        /// folder is mapped to; written by ItemAdded and AddFilesToVault, and read by the timer
        /// tick.
        /// </summary>
        private static Dictionary<OutlookItem, string> itemsTobeProcessed = new Dictionary<OutlookItem, string>();

        private static int prevItemCount = 0;
        /// <summary>
        /// Returns true when the count equals the count seen at the previous tick, meaning the
        /// queue did not change size over one interval. It stores the current count for the next
        /// tick in every case.
        /// </summary>
        private static bool IsItemsToBeProcessedChanged()
        {
            bool changed = false;
            if(prevItemCount == itemsTobeProcessed.Count)
            {
                changed = true;
            }
            prevItemCount = itemsTobeProcessed.Count;
            return changed;
        }

        /// <summary>
        /// Add the queued items to the vault.
        /// </summary>
        private static void AddFilesToVault()
        {
            // Returns at once if a pass is already under way, which shows as the timer being
            // disabled.
            if (timerProcessor.IsProcessing())
                return;

            // Disables the timer for the duration, so the queue is not re-examined mid check-in;
            // it is enabled again however the pass ends.
            timerProcessor.StartProcessing();
            try
            {
                global::Connectivity.Services.Document.Folder vaultFolder = null;
                // Takes the first distinct queued path that resolves to a Vault folder; only items
                // mapped to that folder go in this pass. If GetFolderByPath throws, it shows an
                // error box and returns null, so the loop moves on to the next path.
                foreach(string vaultFolderPath in itemsTobeProcessed.Values.Distinct())
                {
                    vaultFolder = VaultServices.GetFolderByPath(vaultFolderPath);
                    if(vaultFolder != null)
                    {
                        break;
                    }
                }
                // No queued folder resolves: the items can't be checked in, and the timer goes on.
                if (vaultFolder == null)
                {
                    itemsTobeProcessed.Clear();
                    return;
                }
                // Splits the queue by a case-insensitive match against the resolved folder's
                // FullName. Example: with queue {m1→"$/A", m2→"$/B", m3→"$/a"} and "$/A" resolving
                // with FullName "$/A", matched gets m1 and m3, and m2 stays queued for a later
                // tick.
                var matchedDict = itemsTobeProcessed.Where(f => f.Value.Equals(vaultFolder.FullName,StringComparison.OrdinalIgnoreCase)).ToDictionary(x => x.Key, x => x.Value);
                var unmatchedDict = itemsTobeProcessed.Where(f => !(f.Value.Equals(vaultFolder.FullName, StringComparison.OrdinalIgnoreCase))).ToDictionary(x => x.Key, x => x.Value);
                itemsTobeProcessed.Clear();
                // Replacing the field leaves the queue holding only entries that are not checked
                // in now.
                itemsTobeProcessed = unmatchedDict;
                AddFilesViewModel addFilesViewModel = new AddFilesViewModel();

                string val = "TRUE";
                // TryGetValue sets val to null on a miss, so the "TRUE" default is set again; a
                // missing setting therefore shows the check-in dialog.
                if (!VaultAppManager.Instance.MappingData.TryGetValue(SHOWCHECKINDIALOG, out val))
                    val = "TRUE";
                foreach (KeyValuePair<OutlookItem, string> keyValuePair in matchedDict)
                {
                    addFilesViewModel.Items.Add(keyValuePair.Key);
                }
                // IsSilent is the negation of the setting: "TRUE" shows the dialog and "FALSE"
                // checks in silently. Convert.ToBoolean accepts true/false text in any case; other
                // text throws, and the exception leaves through the finally.
                addFilesViewModel.IsSilent = Convert.ToBoolean(val) == false;
                addFilesViewModel.IsMapped = true;
                addFilesViewModel.TargetLocationInVault = vaultFolder;
                // The check-in runs only when some items matched. If FullName equals none of the
                // queued paths, nothing is checked in, although the queue has already been split.
                if (addFilesViewModel.Items.Count > 0)
                {
                    VaultAppManager.Instance.Execute(addFilesViewModel, Commands.CheckInCommand.ID);
                }
            }
            finally
            {
                timerProcessor.StopProcessing();
            }
        }

        #region Common utilities

        /// <summary>
        /// Reads a public field or property by name through late binding, so it works on any item
        /// type that exposes that member. It returns string.Empty when the member is missing or the
        /// call throws; a value that is not a string becomes null through the as cast.
        /// </summary>
        internal static string GetString(object item, string propName)
        {
            try
            {
                return item.GetType().InvokeMember(propName,
                            BindingFlags.GetField | BindingFlags.GetProperty
                            | BindingFlags.Public | BindingFlags.Instance, null, item, new object[0],
                            CultureInfo.InvariantCulture) as string;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Same lookup as GetString; gives DateTime.MinValue when the read fails or the value is
        /// not a DateTime, because the unboxing cast throws.
        /// </summary>
        internal static DateTime GetDate(object item, string propName)
        {
            try
            {
                return (DateTime)item.GetType().InvokeMember(propName,
                            BindingFlags.GetField | BindingFlags.GetProperty
                            | BindingFlags.Public | BindingFlags.Instance, null, item, new object[0],
                            CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Gives false on any failure, so a missing member reads the same as a false one.
        /// </summary>
        internal static bool GetBoolean(object item, string propName)
        {
            try
            {
                return (bool)item.GetType().InvokeMember(propName,
                            BindingFlags.GetField | BindingFlags.GetProperty
                            | BindingFlags.Public | BindingFlags.Instance, null, item, new object[0],
                            CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Untyped form of the lookup; null on failure can't be told apart from a member whose
        /// value is null.
        /// </summary>
        internal static object GetObjectProperty(object item, string propName)
        {
            try
            {
                return item.GetType().InvokeMember(propName,
                            BindingFlags.GetField | BindingFlags.GetProperty
                            | BindingFlags.Public | BindingFlags.Instance, null, item, new object[0], CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Releases one reference on the runtime callable wrapper; null and non-COM arguments are
        /// skipped. A full garbage collection is forced on every call, including skipped ones, so
        /// releasing a list costs one collection per object.
        /// </summary>
        internal static void ReleaseComObject(object comObject)
        {
            if (comObject != null && Marshal.IsComObject(comObject))
            {
                Marshal.ReleaseComObject(comObject);
                comObject = null;
            }

            // remove it from the COM RCW.
            GC.Collect();
        }

        /// <summary>
        /// Unhooks both handlers from every stored Items collection and releases it, then empties
        /// the list, so a later registration starts with nothing subscribed.
        /// </summary>
        internal static void RemoveItemsEvents()
        {
            // event must be unhooked, or else Outlook will crash upon exit
            foreach (Items item in ItemsList)
            {
                item.ItemRemove -= ItemRemoveEventHandler;
                item.ItemAdd -= ItemAddEventHandler;
                ReleaseComObject(item);
            }
            ItemsList.Clear();
        }

        #endregion

        #region Event operations: add/remove

        // unique event handler for adding Attachment to Vault.
        private static ItemsEvents_ItemAddEventHandler ItemAddEventHandler;

        /// <summary>
        /// Watches the Items of each mapped mail folder (ItemAdd, ItemRemove) in place of the
        /// folders watched before. Nothing is watched while signed out.
        /// </summary>
        public static void RegisterItemAddEvents(NameSpace mapiNameSpace)
        {
            // Runs before the checks below, so even an early return drops the old subscriptions.
            RemoveItemsEvents();
            var mappingDict = VaultAppManager.Instance.MappingData;
            if (mapiNameSpace == null || mappingDict == null || !VaultAppManager.Instance.IsLoggedIn)
            {
                return;
            }

            // These same delegate instances are added here and removed in RemoveItemsEvents.
            ItemAddEventHandler = ItemAdded;
            ItemRemoveEventHandler = ItemRemoved;
            // Apart from the two setting keys skipped below, the MappingData keys are Outlook
            // folder EntryIDs.
            foreach (string entryID in mappingDict.Keys)
            {
                if (entryID == SHOWREMOVEMESSAGE || entryID == SHOWCHECKINDIALOG)
                {
                    continue;
                }
                try
                {
                    // A failing folder lookup raises a COMException, which is caught below so one
                    // stale mapping does not stop the rest from being watched.
                    Items items = mapiNameSpace.GetFolderFromID(entryID).Items;
                    items.ItemAdd += ItemAddEventHandler;
                    items.ItemRemove += ItemRemoveEventHandler;
                    ItemsList.Add(items);
                }
                catch (COMException)
                {
                    // The mapped mail folder no longer exists.
                }
            }
        }

        /// <summary>
        /// Event is triggered when a new item is added to a mapped folder.
        /// </summary>
        /// <param name="addedItem">The new added item.</param>
        public static void ItemAdded(object addedItem)
        {
            try
            {
                // Nothing is queued while signed out, and mail that arrives then is not picked up
                // later.
                if (false == VaultAppManager.Instance.IsLoggedIn)
                {
                    return;
                }
                var mappingDict = VaultAppManager.Instance.MappingData;
                OutlookItem outlookItem = new OutlookItem(addedItem);
                // The parent folder's EntryID is the mapping key; an item whose Parent is not a
                // MAPIFolder is ignored.
                MAPIFolder itemParent = outlookItem.Parent as MAPIFolder;
                if(mappingDict == null || itemParent == null)
                {
                    return;
                }

                if (addedItem == null)
                { return; }

                #region Adding to task Scheduler
                string updatedVaultFolder = string.Empty;
                // Queues the item with its Vault folder path. Dictionary.Add throws for a key that
                // is already queued; that failure, like any other here, is shown in an error box.
                if (mappingDict.TryGetValue(itemParent.EntryID, out updatedVaultFolder))
                {                    
                    itemsTobeProcessed.Add(outlookItem, updatedVaultFolder);
                    // While a pass runs the timer stays off, so the item waits until the pass
                    // turns it back on. Otherwise the restart pushes the next tick a full interval
                    // away, which lets a burst of arrivals settle into one batch.
                    if(false == timerProcessor.IsProcessing())
                        timerProcessor.Reset();
                }
                #endregion
            }
            catch (Exception ex)
            {
                Library.ShowError(ex, Resource.Caption_MessageBox_Error);
            }
        }

        // unique event handler for Removal of Outlook Item.
        private static ItemsEvents_ItemRemoveEventHandler ItemRemoveEventHandler;

        /// <summary>
        /// Event is triggered when an item is removed from a mapped folder.
        /// </summary>
        private static void ItemRemoved()
        {
            try
            {
                if (false == VaultAppManager.Instance.IsLoggedIn)
                {
                    return;
                }

                string val = string.Empty;
                // Outlook passes no item to this handler, so all it can do is warn that something
                // left a mapped folder, and only when the setting reads true. Text that is not
                // true/false makes Convert.ToBoolean throw into the empty catch, so no warning
                // shows.
                if (VaultAppManager.Instance.MappingData != null && VaultAppManager.Instance.MappingData.TryGetValue(SHOWREMOVEMESSAGE, out val))
                {
                    if (!string.IsNullOrEmpty(val) && Convert.ToBoolean(val))
                        Library.ShowMessage(Resource.Warning_Removed, Resource.Caption_Mapping_Warning, ButtonConfiguration.Ok);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
        /// <summary>
        /// Returns null on any failure, such as a missing file, XML that does not fit objectType,
        /// or a read error, and callers can't tell these cases apart. The reader is closed in every
        /// case.
        /// </summary>
        internal static object DeserializeFromXmlFile(string filename, System.Type objectType, Encoding encoding)
        {
            StreamReader sr = null;
            try
            {
                XmlSerializer xs = new XmlSerializer(objectType);
                sr = new StreamReader(filename, encoding);
                return xs.Deserialize(sr);
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }
            }
        }
        /// <summary>
        /// Overwrites filename in the given encoding, since append is false. Unlike the reader,
        /// this method lets exceptions reach the caller.
        /// </summary>
        internal static void SerializeToXmlFile(System.Object obj, string filename, Encoding encoding)
        {
            XmlSerializer serializer = new XmlSerializer(obj.GetType());

            using (StreamWriter writer = new StreamWriter(filename, false, encoding))
            {
                serializer.Serialize(writer, obj);
            }
        }
    }
    /// <summary>
    /// Dictionary that XmlSerializer can handle, which it can't do for Dictionary itself. The root
    /// element is FolderMappingItems, and each entry is written as Item/Key/Value, with key and
    /// value each handled by their own XmlSerializer. For string to string:
    /// &lt;Item&gt;&lt;Key&gt;&lt;string&gt;id&lt;/string&gt;&lt;/Key&gt;&lt;Value&gt;&lt;string&gt;$/Path&lt;/string&gt;&lt;/Value&gt;&lt;/Item&gt;.
    /// </summary>
    [XmlRootAttribute("FolderMappingItems")]
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        #region IXmlSerializable Members

        /// <summary>
        /// IXmlSerializable requires GetSchema; returning null is the usual answer.
        /// </summary>
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

            // An empty <FolderMappingItems/> has no end tag, so once Read moves past it there is
            // nothing left to consume, and the method returns with no entries.
            bool wasEmpty = reader.IsEmptyElement;
            reader.Read();

            if (wasEmpty)
                return;

            // Reads Item elements until the wrapper's end tag. MoveToContent skips whitespace
            // between items, so the NodeType check sees either the next element or the end tag.
            // Add throws if the file repeats a key.
            while (reader.NodeType != System.Xml.XmlNodeType.EndElement)
            {
                reader.ReadStartElement("Item");
                reader.ReadStartElement("Key");
                TKey key = (TKey)keySerializer.Deserialize(reader);
                reader.ReadEndElement();
                reader.ReadStartElement("Value");
                TValue value = (TValue)valueSerializer.Deserialize(reader);
                reader.ReadEndElement();
                this.Add(key, value);
                reader.ReadEndElement();
                reader.MoveToContent();
            }
            // Consumes the wrapper's end tag, so the reader ends up past this element as the
            // serializer expects.
            reader.ReadEndElement();
        }       

        /// <summary>
        /// Writes only the Item elements; XmlSerializer writes the enclosing FolderMappingItems
        /// element around this call.
        /// </summary>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

            foreach (TKey key in this.Keys)
            {
                writer.WriteStartElement("Item");
                writer.WriteStartElement("Key");
                keySerializer.Serialize(writer, key);
                writer.WriteEndElement();
                writer.WriteStartElement("Value");
                TValue value = this[key];
                valueSerializer.Serialize(writer, value);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        } 
        #endregion
    }
    /// <summary>
    /// Static wrappers that call Vault services with ConnectionManager's current connection. Most
    /// of them report failures through Library.ShowError and return null. GetVaultOption,
    /// GetMappingPropDefs and CanSetVaultOption swallow failures silently, and AddFileRequest lets
    /// them propagate.
    /// </summary>
    internal static class VaultServices
    {
        #region Vault helpers

        /// <summary>
        /// Permission Id that CanSetVaultOption looks for among the user's permissions.
        /// </summary>
        private const long VAULTOPTIONSSET_PERMISSION_ID = 76;       
        /// <summary>
        /// Vault options whose values are property definition ids stored as text;
        /// GetMappingPropDefs reads them.
        /// </summary>
        public static readonly string CONVERSATIONID_OPTION_NAME = "OUTLOOK_INTERFACE_CONVERSATION_ID_MAPPING";
        public static readonly string SENTON_OPTION_NAME = "OUTLOOK_INTERFACE_SENT_ON_MAPPING";

        public static global::Connectivity.Services.Document.Folder GetRootFolder()
        {
            try
            {
                return global::Connectivity.Services.Document.FolderServices.Instance.GetRootFolder(global::Connectivity.Application.VaultBase.ConnectionManager.Instance.Connection);
            }
            catch (Exception ex)
            {
                Library.ShowError(ex, Resource.Caption_MessageBox_Error);
            }

            return null;
        }

        public static List<global::Connectivity.Services.Document.Folder> GetFolders(
            global::Connectivity.Services.Document.Folder parentFolder, bool recurse)
        {
            try
            {
                return global::Connectivity.Services.Document.FolderServices.Instance.GetFolders(global::Connectivity.Application.VaultBase.ConnectionManager.Instance.Connection,
                    parentFolder, recurse);
            }
            catch (Exception ex)
            {
                Library.ShowError(ex, Resource.Caption_MessageBox_Error);
            }

            return null;
        }
        public static global::Connectivity.Services.Document.Folder AddFolder(global::Connectivity.Services.Document.Folder parentFolder,
            string name, bool isLib)
        {
            try
            {
                return global::Connectivity.Services.Document.FolderServices.Instance.AddFolder(global::Connectivity.Application.VaultBase.ConnectionManager.Instance.Connection,
                    parentFolder, name, isLib);
            }
            catch (Exception ex)
            {
                Library.ShowError(ex, Resource.Caption_MessageBox_Error);
            }

            return null;
        }


        /// <summary>
        /// Extension method on the parent folder: builds an AddFile request, runs it through the
        /// shared RequestExecutor and returns request.Result. Nothing is caught here, so failures
        /// reach the caller.
        /// </summary>
        public static global::Connectivity.Services.Document.File AddFileRequest(
            this global::Connectivity.Services.Document.Folder parentFolder, string fullPathFileName,
                string comment, global::Connectivity.Services.Document.FileVersion.Dependency[] dependFileVersions,
                    global::Connectivity.Services.Document.BOMData bomData, FileClassification fileClass,
                        bool hidden)
        {
            var request = new global::Connectivity.Request.Document.Request.Folder.AddFile(
                global::Connectivity.Application.VaultBase.ConnectionManager.Instance.Connection, parentFolder,
                fullPathFileName, comment, dependFileVersions, bomData, fileClass, hidden);

            global::Connectivity.Common.RequestRuntimeManager.Instance.RequestExecutor.Execute(request);
            return request.Result;
        }

        #endregion

        #region Vault Option
       

        /// <summary>
        /// Property definitions of the "FILE" entity class, or null after a reported error.
        /// </summary>
        public static PropDef[] GetAllPropertyDefinitions()
        {
            try
            {
                return global::Connectivity.Request.Foundation.Proxies.PropertyServiceMethods.GetPropertyDefinitionsByEntityClassId(
                    global::Connectivity.Application.VaultBase.ConnectionManager.Instance.Connection, "FILE");
            }
            catch (Exception ex)
            {
                Library.ShowError(ex, Resource.Caption_MessageBox_Error);
            }

            return null;
        }
        /// <summary>
        /// Empty string on any failure; GetMappingPropDefs then fails to parse it.
        /// </summary>
        public static string GetVaultOption(string optionName)
        {
            try
            {
                return global::Connectivity.Explorer.Document.RequestWrapper.GetVaultOption(optionName);
            }
            catch (Exception) { }
            return string.Empty;
        }
        public static void SetVaultOption(string optionName,string optionValue)
        {
            try
            {
                global::Connectivity.Explorer.Document.RequestWrapper.SetVaultOption(optionName, optionValue);
            }
            catch (Exception ex)
            {
                Library.ShowError(ex, Resource.Caption_MessageBox_Error);
            }
        }
        /// <summary>
        /// Returns two definitions, conversation id first and sent-on second, or null. Example:
        /// options "12" and "15" look up definitions 12 and 15. If either option is missing or not
        /// a number, or either id is not among the file definitions, the result is null. A null
        /// from GetAllPropertyDefinitions makes the foreach throw into the empty catch, which also
        /// gives null.
        /// </summary>
        public static PropDef[] GetMappingPropDefs()
        {            
            try
            {
                string cid = GetVaultOption(CONVERSATIONID_OPTION_NAME);
                string sid = GetVaultOption(SENTON_OPTION_NAME);
                long conversationIdPropDefId = 0;
                long sentOnPropDefId = 0;
                var list = new List<PropDef>();
                PropDef conversationIdPropDef = null;
                PropDef sentOnPropDef = null;
                if (long.TryParse(cid, out conversationIdPropDefId) && long.TryParse(sid, out sentOnPropDefId))
                {
                    var defs = GetAllPropertyDefinitions();
                    foreach(PropDef p in defs)
                    {
                        if (p.Id == conversationIdPropDefId)
                            conversationIdPropDef = p;
                        if(p.Id == sentOnPropDefId)
                            sentOnPropDef = p;
                    }
                    if(conversationIdPropDef == null || sentOnPropDef == null)
                    {
                        return null;
                    }
                    list.Add(conversationIdPropDef);
                    list.Add(sentOnPropDef);
                    return list.ToArray();
                }
            }
            catch(Exception)
            {

            }
            return null;
        }

        public static List<Autodesk.Connectivity.WebServices.File> FindFilesByPropertyValue(string propertyValue, long propDefId)
        {
            try
            {
                // Single-property condition on propDefId with the given text, which every result
                // must meet.
                SrchCond srchCond = new SrchCond();
                srchCond.PropDefId = propDefId;
                srchCond.SrchOper = 1;
                srchCond.SrchTxt = propertyValue;
                srchCond.PropTyp = Autodesk.Connectivity.WebServices.PropertySearchType.SingleProperty;
                srchCond.SrchRule = Autodesk.Connectivity.WebServices.SearchRuleType.Must;
                string bookmark = string.Empty;
                SrchStatus status = null;
                // status stays null until the first call, which guarantees at least one request.
                // The bookmark, passed by ref, carries the position on to the next batch.
                List<Autodesk.Connectivity.WebServices.File> results = new List<Autodesk.Connectivity.WebServices.File>();
                // Loops while the collected count is below the reported total hits, each batch
                // following the bookmark; an empty batch ends the search.
                while (status == null || results.Count < status.TotalHits)
                {
                    Autodesk.Connectivity.WebServices.File[] searchresults = global::Connectivity.Proxies.Document.DocumentServiceMethods.Instance.FindFilesBySearchConditions(global::Connectivity.Application.VaultBase.ConnectionManager.Instance.Connection, null, true, new SrchCond[] { srchCond }, null, true, ref bookmark, out status);
                    if (searchresults == null || searchresults.Length == 0)
                        break;
                    foreach (Autodesk.Connectivity.WebServices.File fileResult in searchresults)
                    {
                        results.Add(fileResult);
                    }
                }
                // An empty list means no hits; null means an error was shown.
                return results;
            }
            catch(Exception ex)
            {
                Library.ShowError(ex, Resource.Caption_MessageBox_Error);
            }
            return null;
        }
        /// <summary>
        /// Requests the properties for the given versions and ids but returns only the first
        /// PropInst, or null when none come back.
        /// </summary>
        public static PropInst GetProperties(long[] fileVersionIds, long[] propertyIds)
        {
            try
            {
                var props =global::Connectivity.Request.Foundation.Proxies.PropertyServiceMethods.GetProperties(global::Connectivity.Application.VaultBase.ConnectionManager.Instance.Connection, "FILE", fileVersionIds, propertyIds);
                if(props != null && props.Length > 0)
                {
                    return props[0];
                }
            }
            catch (Exception ex)
            {
                Library.ShowError(ex, Resource.Caption_MessageBox_Error);
            }
            return null;
        }
        /// <summary>
        /// Only the first folder returned for the master id is used, wrapped in the Services Folder
        /// type.
        /// </summary>
        public static global::Connectivity.Services.Document.Folder GetFolderByFileMasterId(long fileMasterId)
        {
            try
            {
                Autodesk.Connectivity.WebServices.Folder[] folders = global::Connectivity.Proxies.Document.DocumentServiceMethods.Instance.GetFoldersByFileMasterId(global::Connectivity.Application.VaultBase.ConnectionManager.Instance.Connection, fileMasterId);
                if (folders != null && folders.Length > 0)
                {
                    return new global::Connectivity.Services.Document.Folder(folders[0]);
                }
            }catch (Exception ex)
            {
                Library.ShowError(ex, Resource.Caption_MessageBox_Error);
            }
            return null;
        }

        /// <summary>
        /// AddFilesToVault uses this to resolve queued paths; a failure shows an error box and
        /// yields null.
        /// </summary>
        public static global::Connectivity.Services.Document.Folder GetFolderByPath(string folderPath)
        {
            try
            {
                return global::Connectivity.Services.Document.FolderServices.Instance.GetFolderByPath(global::Connectivity.Application.VaultBase.ConnectionManager.Instance.Connection, folderPath);
            }
            catch (Exception ex)
            {
                Library.ShowError(ex, Resource.Caption_MessageBox_Error);
            }
            return null;
        }

        /// <summary>
        /// Returns null after a reported error.
        /// </summary>
        public static Autodesk.Connectivity.WebServices.User GetUserByUserId(long userId)
        {
            try
            {
                return Autodesk.DataManagement.Client.Framework.Vault.Internal.ConnectionServiceMethods.AdminServiceMethods.GetUserByUserId(global::Connectivity.Application.VaultBase.ConnectionManager.Instance.Connection, userId);
            }
            catch (Exception ex)
            {
                Library.ShowError(ex, Resource.Caption_MessageBox_Error);
            }
            return null;
        }
        /// <summary>
        /// True only when one of the user's permissions has VAULTOPTIONSSET_PERMISSION_ID. Any
        /// failure, including a null permission array, gives false with no message.
        /// </summary>
        public static bool CanSetVaultOption(long userId)
        {
            try
            {
                Permis[] permissions = Autodesk.DataManagement.Client.Framework.Vault.Internal.ConnectionServiceMethods.AdminServiceMethods.GetPermissionsByUserId(global::Connectivity.Application.VaultBase.ConnectionManager.Instance.Connection, userId);
                foreach (Permis p in permissions)
                {
                    if (p.Id == VAULTOPTIONSSET_PERMISSION_ID)
                    {
                        return true;
                    }
                }
            }
            catch (Exception) { }
            return false;
        }
        #endregion

    }
}
