/*
 * Lets the user edit a dictionary that maps Outlook folders to Vault folder paths and holds two
 * boolean settings. The constructor loads the dictionary into the list. Each row's text is the
 * Outlook folder path with its leading backslashes dropped and the rest turned into forward
 * slashes. Subitem 1 holds the Vault path and subitem 2 the folder's EntryID. Add gets a folder
 * from Outlook, refuses one already listed, then asks SelectVaultLocationDialog for the Vault
 * folder. OK rebuilds MappingData from the rows and checkboxes, keyed by EntryID, in the same
 * dictionary instance the caller passed in.
 */
using Autodesk.DataManagement.Client.Framework.Forms;
using Autodesk.DataManagement.Client.Framework.Forms.Currency;
using Autodesk.Vault.Outlook.AddIn.Resources;
using Autodesk.Vault.Outlook.AddIn.Utils;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ServicesVault = Connectivity.Services.Document;
using Microsoft.Office.Interop.Outlook;

namespace Autodesk.Vault.Outlook.AddIn.Dialogs
{
    public partial class OutlookFolderMappingForm : global::Connectivity.Common.CommonDialog
    {
        /// <summary>
        /// Shared by the column-click handler, which flips its direction, and by the list, which
        /// uses it as ListViewItemSorter.
        /// </summary>
        ListViewColumnSorter m_columnSorter = new ListViewColumnSorter();

        /// <summary>
        /// Constructor
        /// </summary>
        public OutlookFolderMappingForm()
        {
            // Builds only the controls, leaving MapiNamespace and MappingData null, so Add returns
            // at once and OK writes just the two checkbox settings into a new dictionary.
            InitializeComponent();
        }
        
        public OutlookFolderMappingForm(NameSpace mapiNamespace, SerializableDictionary<string, string> mappingData)
        {
            // The controls must exist before Populate writes into the list and checkboxes; the
            // sorter and the selection handler are attached once the rows are in.
            InitializeComponent();

            MapiNamespace = mapiNamespace;
            MappingData = mappingData;
            Populate();

            //Hook up sorter & event handlers
            this.m_mappingListView.ListViewItemSorter = m_columnSorter;
            m_mappingListView.SelectedIndexChanged += new EventHandler(m_mappingListView_SelectedIndexChanged);
            
            //Update button
            UpdateRemoveButton();
        }

        /// <summary>
        /// Handle <see cref="ListView.SelectedIndexChanged"/> event for remove button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mappingListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateRemoveButton();
        }

        /// <summary>
        /// Update the Remove button's enable state depending upon the selected mappings
        /// </summary>
        private void UpdateRemoveButton()
        {
            // Remove is enabled only while at least one row is selected; if reading the selection
            // throws, the button falls back to disabled.
            try
            {
                this.m_removeButton.Enabled = this.m_mappingListView.SelectedItems.Count > 0;
            }
            catch
            {
                this.m_removeButton.Enabled = false;
            }
        }

        /// <summary>
        /// Populate List View
        /// </summary>
        private void Populate()
        {
            try
            {
                // A null or empty dictionary skips the loop and takes the defaults below: remove
                // message on, check-in dialog off.
                if (MappingData != null && MappingData.Count > 0)
                {
                    List<ListViewItem> targetListViewItems = new List<ListViewItem>();
                   
                    //Clone
                    foreach (KeyValuePair<string, string> keyValuePair in this.MappingData)
                    {
                        // The two setting keys are matched case-insensitively and read with
                        // Convert.ToBoolean, which accepts the "True"/"False" text that OK writes.
                        // Text it can't parse throws into the outer catch, which ends the loop
                        // before AddRange, so no rows are added at all.
                        if (OutlookHelper.SHOWREMOVEMESSAGE.Equals(keyValuePair.Key, StringComparison.InvariantCultureIgnoreCase))
                        {
                            m_removeCheckBox.Checked = Convert.ToBoolean(keyValuePair.Value);
                        }
                        else if (OutlookHelper.SHOWCHECKINDIALOG.Equals(keyValuePair.Key, StringComparison.InvariantCultureIgnoreCase))
                        {
                            m_showCheckInDialogCheckBox.Checked = Convert.ToBoolean(keyValuePair.Value);
                        }
                        else if (MapiNamespace != null)
                        {
                            // Every other key is taken as an Outlook EntryID, and only when a
                            // namespace was supplied. If GetFolderFromID throws for a key, only
                            // that entry is dropped.
                            try
                            {
                                MAPIFolder mapiFolder = MapiNamespace.GetFolderFromID(keyValuePair.Key);
                                if (mapiFolder != null)
                                {
                                    string targetMapiFolderName = Replace(mapiFolder.FolderPath);
                                    ListViewItem listViewItem = new ListViewItem(targetMapiFolderName, 0);
                                    // Name holds the display path so that Items.Find in the Add
                                    // handler can detect a folder already listed.
                                    listViewItem.Name = targetMapiFolderName;
                                    // SubItems[0] is the item text itself, so these two adds
                                    // become subitem 1 (Vault path) and subitem 2 (EntryID), the
                                    // indexes the OK handler reads.
                                    listViewItem.SubItems.Add(keyValuePair.Value);
                                    listViewItem.SubItems.Add(mapiFolder.EntryID);
                                    targetListViewItems.Add(listViewItem);
                                }
                            }
                            catch
                            {
                                // The mapiFolder might get removed from the outlook, so we should ignore this error.
                            }
                        }
                    }
                    
                    if (targetListViewItems.Count > 0)
                    {
                        m_mappingListView.Items.AddRange(targetListViewItems.ToArray());
                    }
                }
                else
                {
                    m_removeCheckBox.Checked = true;
                    m_showCheckInDialogCheckBox.Checked = false;
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Outlook MAPI namespace,used to access MAPI
        /// </summary>
        private NameSpace MapiNamespace { get; set; }

        /// <summary>
        /// Handle Click event for Add button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_addButton_Click(object sender, EventArgs e)
        {
            if (MapiNamespace == null)
            {
                return;
            }
            
            // Outlook's PickFolder returns null when the picker is cancelled, which the check
            // below handles.
            MAPIFolder mapiFolder = MapiNamespace.PickFolder();

            if (mapiFolder == null)
            {
                return;
            }

            string targetMapiFolderName = Replace(mapiFolder.FolderPath);
            //Check to see if mapi folder name existing already
            ListViewItem[] existingItems = m_mappingListView.Items.Find(targetMapiFolderName, true);
            // Duplicates are judged by display path, through the row Name, and a duplicate shows a
            // warning and stops before the Vault dialog opens.
            if (existingItems.Length > 0)
            {
                string message = string.Format(Resource.Error_OutlookFolder_Exists, targetMapiFolderName);
                Library.ShowMessage(message, Resource.Caption_Mapping_Warning, ButtonConfiguration.Warning);
                return;
            }

            //Open Vault Folder Location Dialogue
            SelectVaultLocationDialog dialog = new SelectVaultLocationDialog(string.Empty);
            // With an empty target location the Vault dialog skips its path walk. The chosen
            // folder is read only on OK and before Dispose.
            ServicesVault.Folder mappingFolder = null;
            DialogResult dialogResult = dialog.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                mappingFolder = dialog.SelectFolder;
            }
            dialog.Dispose();

            // A row is added only when a Vault folder came back; Cancel, or OK with nothing
            // selected, leaves the list unchanged.
            if (mapiFolder != null && mappingFolder != null)
            {
                //create new mapping entry
                ListViewItem listViewItem = new ListViewItem(targetMapiFolderName, 0);
                listViewItem.Name = targetMapiFolderName;
                listViewItem.SubItems.Add(mappingFolder.FullName);
                listViewItem.SubItems.Add(mapiFolder.EntryID);
                m_mappingListView.Items.Add(listViewItem);
            }
        }

        /// <summary>
        /// Handle Click event for Remove button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_removeButton_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in m_mappingListView.SelectedItems)
            {
                item.Remove();
            }
        }

        /// <summary>
        /// Replace "\\" by "/" and remove the first domain name.
        /// </summary>
        /// <param name="mapiFolderFullFolderName"></param>
        /// <returns></returns>
        private string Replace(string mapiFolderFullFolderName)
        {
            // Example: "\\Mailbox\Inbox" becomes "//Mailbox/Inbox", and dropping the first two
            // characters gives "Mailbox/Inbox". Input shorter than two characters makes Remove
            // throw ArgumentOutOfRangeException.
            return mapiFolderFullFolderName.Replace("\\", "/").Remove(0, 2);
        }
        
        /// <summary>
        /// Set the Dictionary Data Source
        /// </summary>
        public SerializableDictionary<string, string> MappingData { get; private set; }

        /// <summary>
        /// Rebuilds MappingData from scratch: first the two settings, then one entry per row, keyed
        /// by EntryID (subitem 2) with the Vault path (subitem 1) as its value. A repeated EntryID
        /// makes Add throw before DialogResult is set.
        /// </summary>
        private void m_okButton_Click(object sender, EventArgs e)
        {
            if (MappingData == null)
            {
                MappingData = new SerializableDictionary<string, string>();
            }

            // Clearing the caller's own instance also drops entries for folders that Populate
            // could not resolve.
            MappingData.Clear();

            MappingData.Add(OutlookHelper.SHOWREMOVEMESSAGE, m_removeCheckBox.Checked.ToString());
            MappingData.Add(OutlookHelper.SHOWCHECKINDIALOG, m_showCheckInDialogCheckBox.Checked.ToString());
            foreach (ListViewItem item in m_mappingListView.Items)
            {
                MappingData.Add(item.SubItems[2].Text, item.SubItems[1].Text);
            }
            
            // Setting DialogResult on a modal form closes it and returns OK from ShowDialog.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Display Help as choosen by the user
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_helpButton_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }
        
        /// <summary>
        /// Handle key down event, enable Ctr+A to select all
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mappingListView_KeyDown(object sender, KeyEventArgs e)
        {
            //Enable select all
            if (Keys.A == e.KeyCode && e.Control)
            {
                // The check needs KeyCode A and the Control modifier, so combinations such as
                // Ctrl+Shift+A also select every row.
                foreach (ListViewItem item in m_mappingListView.Items)
                {
                    item.Selected = true;
                }
            }
        }

        /// <summary>
        /// Handle Click event for a column of the list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mappingListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Any header click flips the direction and re-sorts, but the comparer reads only the
            // item text, so rows are always ordered by the Outlook folder column.
            if (m_columnSorter.Sorting == SortOrder.Ascending)
            {
                m_columnSorter.Sorting = SortOrder.Descending;
            }
            else
            {
                m_columnSorter.Sorting = SortOrder.Ascending;
            }

            m_mappingListView.Sort();
        }

        /// <summary>
        /// Sort Columns within a ListView
        /// </summary>
        private class ListViewColumnSorter : System.Collections.IComparer
        {
            /// <summary>
            /// Starts ascending, so the first header click sorts descending.
            /// </summary>
            public ListViewColumnSorter()
            {
                Sorting = SortOrder.Ascending;
            }

            public SortOrder Sorting { get; set; }

            public int Compare(Object x, Object y)
            {
                try
                {
                    // Compares first-column text with culture-sensitive string.Compare and swaps
                    // the arguments for descending order. A non-ListViewItem argument throws, the
                    // throw is caught, and the pair counts as equal.
                    return Sorting == SortOrder.Ascending ?
                        string.Compare((x as ListViewItem).Text, (y as ListViewItem).Text) :
                        string.Compare((y as ListViewItem).Text, (x as ListViewItem).Text);
                }
                catch (System.Exception)
                {
                }

                return 0;
            }
        }
    }
}
