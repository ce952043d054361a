/*
 * Wraps one Outlook item object and reads its subject, conversation topic, sent flag, sent date,
 * parent and non-embedded attachments once, in the constructor. Known item kinds are read through
 * typed interop casts; any other object falls back to late-bound reads by property name. The
 * properties are fixed after construction, except IsSendToVault, which callers may change. Save
 * writes the wrapped item to a file the same way, trying typed casts first and then reflection,
 * and Dispose releases the COM object. A separate comparer orders wrapped items by SentOn,
 * ascending or descending.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

using Autodesk.Vault.Outlook.AddIn.Utils;

namespace Autodesk.Vault.Outlook.AddIn.Objects
{
    /// <summary>
    /// All data is read eagerly while the item is live, so later reads of Subject, SentOn or
    /// Attachments do not touch the COM object; only Save and Dispose use ItemObject again.
    /// </summary>
    public class OutlookItem : IDisposable, IOutlookObject
    {
        /// <summary>
        /// These names are used only by the late-bound paths: SaveAsMethodName by InvokeMember in
        /// SaveAs, and the property names by the OutlookHelper reads in InitializeObject.
        /// </summary>
        private const string SaveAsMethodName = "SaveAs";
        private const string SubjectPropertyName = "Subject";
        private const string ConversationTopicPropertyName = "ConversationTopic";
        private const string SentPropertyName = "Sent";
        private const string SentOnPropertyName = "SentOn";
        private const string CreationTimePropertyName = "CreationTime";
        private const string AttachmentsPropertyName = "Attachments";
        private const string ParentPropertyName = "Parent";

        /// <summary>
        /// A null item skips initialisation, so Subject and ConversationTopic stay null,
        /// Attachments stays null rather than empty, Parent stays null and IsSendToVault stays
        /// false.
        /// </summary>
        public OutlookItem(object item)
        {
            ItemObject = item;
            if (ItemObject != null)
            {
                InitializeObject(ItemObject);
            }
        }

        /// <summary>
        /// Shared by every typed branch of InitializeObject. Each branch passes the values it can
        /// read and supplies false or DateTime.MinValue where that item kind has no sent data.
        /// </summary>
        private void Init(string subject, string conversationTopic, bool sent, DateTime sentOn, DateTime creationTime, Microsoft.Office.Interop.Outlook.Attachments attachments)
        {
            Subject = subject;
            ConversationTopic = conversationTopic;
            Sent = sent;
            SentOn = sentOn;

            // DateTime.MinValue marks a missing send time, so the creation time takes its place.
            // For example, a task created at 09:00 is passed DateTime.MinValue and ends with
            // SentOn of 09:00. This keeps SentOn usable as a sort key for
            // OutlookItemSentOnComparer.
            if (SentOn == DateTime.MinValue)
            {
                SentOn = creationTime;
            }

            // This is set before the attachments are enumerated. If enumeration throws, the catch
            // in InitializeObject sets it back to false.
            IsSendToVault = true;
            Attachments = new List<OutlookAttachment>();
            if (attachments != null)
            {
                // Each COM attachment is wrapped in an OutlookAttachment. Embedded ones are left
                // out, so Attachments can hold fewer entries than the Outlook collection.
                foreach (Microsoft.Office.Interop.Outlook.Attachment attachment in attachments)
                {
                    OutlookAttachment outlookAttachment = new OutlookAttachment(attachment);
                    if ((outlookAttachment != null) && (outlookAttachment.IsEmbedded == false))
                    {
                        Attachments.Add(outlookAttachment);
                    }
                }
            }
        }

        /// <summary>
        /// The casts are tried in a fixed order and the first match wins. Anything that matches
        /// none of the typed interop interfaces falls through to late-bound reads by property name.
        /// Any exception is swallowed and ends initialisation partway, so properties set before the
        /// failing call keep their values and the rest keep their defaults; the item is then not
        /// sent to the vault.
        /// </summary>
        private void InitializeObject(object item)
        {
            try
            {
                // MailItem is tried first. Like MeetingItem, it passes its real Sent and SentOn
                // values, while most other kinds pass false and DateTime.MinValue.
                Microsoft.Office.Interop.Outlook.MailItem mailItem = item as Microsoft.Office.Interop.Outlook.MailItem;
                if (mailItem != null)
                {
                    Init(mailItem.Subject, mailItem.ConversationTopic, mailItem.Sent, mailItem.SentOn, mailItem.CreationTime, mailItem.Attachments);
                    // Parent is read after Init has set IsSendToVault to true. If this read
                    // throws, the catch sets IsSendToVault back to false even though every other
                    // property was filled.
                    Parent = mailItem.Parent;
                    return;
                }

                Microsoft.Office.Interop.Outlook.DocumentItem documentItem = item as Microsoft.Office.Interop.Outlook.DocumentItem;
                if (documentItem != null)
                {
                    // DocumentItem gives no sent data here, so Sent is false and SentOn ends up
                    // equal to CreationTime.
                    Init(documentItem.Subject, documentItem.ConversationTopic, false, DateTime.MinValue, documentItem.CreationTime, documentItem.Attachments);
                    Parent = documentItem.Parent;
                    return;
                }

                Microsoft.Office.Interop.Outlook.MeetingItem meetingRequestItem = item as Microsoft.Office.Interop.Outlook.MeetingItem;
                if (meetingRequestItem != null)
                {
                    // Meeting items keep their real Sent and SentOn, so a sent meeting request
                    // sorts by its send time rather than its creation time.
                    Init(meetingRequestItem.Subject, meetingRequestItem.ConversationTopic, meetingRequestItem.Sent, meetingRequestItem.SentOn, meetingRequestItem.CreationTime, meetingRequestItem.Attachments);
                    Parent = meetingRequestItem.Parent;
                    return;
                }

                Microsoft.Office.Interop.Outlook.AppointmentItem appointmentItem = item as Microsoft.Office.Interop.Outlook.AppointmentItem;
                if (appointmentItem != null)
                {
                    Init(appointmentItem.Subject, appointmentItem.ConversationTopic, false, DateTime.MinValue, appointmentItem.CreationTime, appointmentItem.Attachments);
                    Parent = appointmentItem.Parent;
                    return;
                }

                Microsoft.Office.Interop.Outlook.ContactItem contactItem = item as Microsoft.Office.Interop.Outlook.ContactItem;
                if (contactItem != null)
                {
                    Init(contactItem.Subject, contactItem.ConversationTopic, false, DateTime.MinValue, contactItem.CreationTime, contactItem.Attachments);
                    Parent = contactItem.Parent;
                    return;
                }

                Microsoft.Office.Interop.Outlook.JournalItem journalItem = item as Microsoft.Office.Interop.Outlook.JournalItem;
                if (journalItem != null)
                {
                    Init(journalItem.Subject, journalItem.ConversationTopic, false, DateTime.MinValue, journalItem.CreationTime, journalItem.Attachments);
                    Parent = journalItem.Parent;
                    return;
                }

                Microsoft.Office.Interop.Outlook.NoteItem noteItem = item as Microsoft.Office.Interop.Outlook.NoteItem;
                if (noteItem != null)
                {
                    // NoteItem has no conversation topic or attachments here. It gets an empty
                    // topic and, because null is passed, an empty but non-null Attachments list.
                    Init(noteItem.Subject, string.Empty, false, DateTime.MinValue, noteItem.CreationTime, null);
                    Parent = noteItem.Parent;
                    return;
                }

                Microsoft.Office.Interop.Outlook.PostItem postItem = item as Microsoft.Office.Interop.Outlook.PostItem;
                if (postItem != null)
                {
                    // PostItem passes its real SentOn but always false for Sent. A posted item
                    // therefore can have a send time while Sent reads false.
                    Init(postItem.Subject, postItem.ConversationTopic, false, postItem.SentOn, postItem.CreationTime, postItem.Attachments);
                    Parent = postItem.Parent;
                    return;
                }

                Microsoft.Office.Interop.Outlook.RemoteItem remoteItem = item as Microsoft.Office.Interop.Outlook.RemoteItem;
                if (remoteItem != null)
                {
                    Init(remoteItem.Subject, remoteItem.ConversationTopic, false, DateTime.MinValue, remoteItem.CreationTime, remoteItem.Attachments);
                    Parent = remoteItem.Parent;
                    return;
                }

                Microsoft.Office.Interop.Outlook.ReportItem reportItem = item as Microsoft.Office.Interop.Outlook.ReportItem;
                if (reportItem != null)
                {
                    Init(reportItem.Subject, reportItem.ConversationTopic, false, DateTime.MinValue, reportItem.CreationTime, reportItem.Attachments);
                    Parent = reportItem.Parent;
                    return;
                }

                // The four task request kinds below follow the same pattern as TaskItem: no sent
                // data, so SentOn falls back to CreationTime.
                Microsoft.Office.Interop.Outlook.TaskItem taskItem = item as Microsoft.Office.Interop.Outlook.TaskItem;
                if (taskItem != null)
                {
                    Init(taskItem.Subject, taskItem.ConversationTopic, false, DateTime.MinValue, taskItem.CreationTime, taskItem.Attachments);
                    Parent = taskItem.Parent;
                    return;
                }

                Microsoft.Office.Interop.Outlook.TaskRequestAcceptItem taskRequestAcceptItem = item as Microsoft.Office.Interop.Outlook.TaskRequestAcceptItem;
                if (taskRequestAcceptItem != null)
                {
                    Init(taskRequestAcceptItem.Subject, taskRequestAcceptItem.ConversationTopic, false, DateTime.MinValue, taskRequestAcceptItem.CreationTime, taskRequestAcceptItem.Attachments);
                    Parent = taskRequestAcceptItem.Parent;
                    return;
                }

                Microsoft.Office.Interop.Outlook.TaskRequestDeclineItem taskRequestDeclineItem = item as Microsoft.Office.Interop.Outlook.TaskRequestDeclineItem;
                if (taskRequestDeclineItem != null)
                {
                    Init(taskRequestDeclineItem.Subject, taskRequestDeclineItem.ConversationTopic, false, DateTime.MinValue, taskRequestDeclineItem.CreationTime, taskRequestDeclineItem.Attachments);
                    Parent = taskRequestDeclineItem.Parent;
                    return;
                }

                Microsoft.Office.Interop.Outlook.TaskRequestItem taskRequestItem = item as Microsoft.Office.Interop.Outlook.TaskRequestItem;
                if (taskRequestItem != null)
                {
                    Init(taskRequestItem.Subject, taskRequestItem.ConversationTopic, false, DateTime.MinValue, taskRequestItem.CreationTime, taskRequestItem.Attachments);
                    Parent = taskRequestItem.Parent;
                    return;
                }

                Microsoft.Office.Interop.Outlook.TaskRequestUpdateItem taskRequestUpdateItem = item as Microsoft.Office.Interop.Outlook.TaskRequestUpdateItem;
                if (taskRequestUpdateItem != null)
                {
                    Init(taskRequestUpdateItem.Subject, taskRequestUpdateItem.ConversationTopic, false, DateTime.MinValue, taskRequestUpdateItem.CreationTime, taskRequestUpdateItem.Attachments);
                    Parent = taskRequestUpdateItem.Parent;
                    return;
                }

                // Reached only when none of the typed casts matched. Values are read by name
                // through OutlookHelper, and the DateTime.MinValue fallback from Init is repeated
                // by hand.
                Subject = OutlookHelper.GetString(ItemObject, SubjectPropertyName);
                ConversationTopic = OutlookHelper.GetString(ItemObject, ConversationTopicPropertyName);
                Sent = OutlookHelper.GetBoolean(ItemObject, SentPropertyName);
                SentOn = OutlookHelper.GetDate(ItemObject, SentOnPropertyName);
                if (SentOn == DateTime.MinValue)
                {
                    // The creation time is read only when SentOn came back as DateTime.MinValue,
                    // as in Init.
                    SentOn = OutlookHelper.GetDate(ItemObject, CreationTimePropertyName);
                }

                // Set before Parent and the attachments are read, so a failure in either makes the
                // catch reset it to false.
                IsSendToVault = true;
                Parent = OutlookHelper.GetObjectProperty(ItemObject, ParentPropertyName);
                Attachments = new List<OutlookAttachment>();
                object propAttach = OutlookHelper.GetObjectProperty(ItemObject, AttachmentsPropertyName);
                if (propAttach != null)
                {
                    // The explicit cast throws InvalidCastException if the late-bound Attachments
                    // value is not an interop Attachments collection. The catch turns that into
                    // IsSendToVault being false, with Attachments possibly partly filled.
                    foreach (Microsoft.Office.Interop.Outlook.Attachment attachment in (Microsoft.Office.Interop.Outlook.Attachments)propAttach)
                    {
                        OutlookAttachment outlookAttachment = new OutlookAttachment(attachment);
                        if ((outlookAttachment != null) && (outlookAttachment.IsEmbedded == false))
                        {
                            Attachments.Add(outlookAttachment);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // A half-initialised item is not sent to the vault.
                IsSendToVault = false;
            }
        }

        public string Subject { get; private set; }

        public string ConversationTopic { get; private set; }

        public bool Sent { get; private set; }

        /// <summary>
        /// Holds the send time when the item has one, otherwise the creation time. It is
        /// DateTime.MinValue only if neither could be read or initialisation stopped first.
        /// </summary>
        public DateTime SentOn { get; private set; }

        /// <summary>
        /// Only non-embedded attachments are listed. It is null when the wrapper was built with a
        /// null item or initialisation failed before the list was created.
        /// </summary>
        public List<OutlookAttachment> Attachments { get; private set; }

        /// <summary>
        /// The Parent value as Outlook returns it for the item. It is not released by Dispose.
        /// </summary>
        public object Parent { get; private set; }

        /// <summary>
        /// Only ItemObject is released, and the property is not cleared afterwards. Attachment
        /// wrappers and Parent are not touched here.
        /// </summary>
        public void Dispose()
        {
            OutlookHelper.ReleaseComObject(ItemObject);
        }

        /// <summary>
        /// Saves the wrapped item by passing ItemObject to SaveAs.
        /// </summary>
        public void Save(string path)
        {
            SaveAs(ItemObject, path);
        }

        /// <summary>
        /// This accepts any item, not only ItemObject, and tries the same cast order as
        /// InitializeObject. Every typed branch saves in the olMSG format.
        /// </summary>
        public void SaveAs(object item, string path)
        {
            try
            {
                Microsoft.Office.Interop.Outlook.MailItem mailItem = item as Microsoft.Office.Interop.Outlook.MailItem;
                if (mailItem != null)
                {
                    // With olMSG, Outlook writes the item as a single .msg file at path.
                    mailItem.SaveAs(path, Microsoft.Office.Interop.Outlook.OlSaveAsType.olMSG);
                    return;
                }

                Microsoft.Office.Interop.Outlook.DocumentItem documentItem = item as Microsoft.Office.Interop.Outlook.DocumentItem;
                if (documentItem != null)
                {
                    documentItem.SaveAs(path, Microsoft.Office.Interop.Outlook.OlSaveAsType.olMSG);
                    return;
                }

                Microsoft.Office.Interop.Outlook.MeetingItem meetingRequestItem = item as Microsoft.Office.Interop.Outlook.MeetingItem;
                if (meetingRequestItem != null)
                {
                    meetingRequestItem.SaveAs(path, Microsoft.Office.Interop.Outlook.OlSaveAsType.olMSG);
                    return;
                }

                Microsoft.Office.Interop.Outlook.AppointmentItem appointmentItem = item as Microsoft.Office.Interop.Outlook.AppointmentItem;
                if (appointmentItem != null)
                {
                    appointmentItem.SaveAs(path, Microsoft.Office.Interop.Outlook.OlSaveAsType.olMSG);
                    return;
                }

                Microsoft.Office.Interop.Outlook.ContactItem contactItem = item as Microsoft.Office.Interop.Outlook.ContactItem;
                if (contactItem != null)
                {
                    contactItem.SaveAs(path, Microsoft.Office.Interop.Outlook.OlSaveAsType.olMSG);
                    return;
                }

                Microsoft.Office.Interop.Outlook.JournalItem journalItem = item as Microsoft.Office.Interop.Outlook.JournalItem;
                if (journalItem != null)
                {
                    journalItem.SaveAs(path, Microsoft.Office.Interop.Outlook.OlSaveAsType.olMSG);
                    return;
                }

                Microsoft.Office.Interop.Outlook.NoteItem noteItem = item as Microsoft.Office.Interop.Outlook.NoteItem;
                if (noteItem != null)
                {
                    noteItem.SaveAs(path, Microsoft.Office.Interop.Outlook.OlSaveAsType.olMSG);
                    return;
                }

                Microsoft.Office.Interop.Outlook.PostItem postItem = item as Microsoft.Office.Interop.Outlook.PostItem;
                if (postItem != null)
                {
                    postItem.SaveAs(path, Microsoft.Office.Interop.Outlook.OlSaveAsType.olMSG);
                    return;
                }

                Microsoft.Office.Interop.Outlook.RemoteItem remoteItem = item as Microsoft.Office.Interop.Outlook.RemoteItem;
                if (remoteItem != null)
                {
                    remoteItem.SaveAs(path, Microsoft.Office.Interop.Outlook.OlSaveAsType.olMSG);
                    return;
                }

                Microsoft.Office.Interop.Outlook.ReportItem reportItem = item as Microsoft.Office.Interop.Outlook.ReportItem;
                if (reportItem != null)
                {
                    reportItem.SaveAs(path, Microsoft.Office.Interop.Outlook.OlSaveAsType.olMSG);
                    return;
                }

                Microsoft.Office.Interop.Outlook.TaskItem taskItem = item as Microsoft.Office.Interop.Outlook.TaskItem;
                if (taskItem != null)
                {
                    taskItem.SaveAs(path, Microsoft.Office.Interop.Outlook.OlSaveAsType.olMSG);
                    return;
                }

                Microsoft.Office.Interop.Outlook.TaskRequestAcceptItem taskRequestAcceptItem = item as Microsoft.Office.Interop.Outlook.TaskRequestAcceptItem;
                if (taskRequestAcceptItem != null)
                {
                    taskRequestAcceptItem.SaveAs(path, Microsoft.Office.Interop.Outlook.OlSaveAsType.olMSG);
                    return;
                }

                Microsoft.Office.Interop.Outlook.TaskRequestDeclineItem taskRequestDeclineItem = item as Microsoft.Office.Interop.Outlook.TaskRequestDeclineItem;
                if (taskRequestDeclineItem != null)
                {
                    taskRequestDeclineItem.SaveAs(path, Microsoft.Office.Interop.Outlook.OlSaveAsType.olMSG);
                    return;
                }

                Microsoft.Office.Interop.Outlook.TaskRequestItem taskRequestItem = item as Microsoft.Office.Interop.Outlook.TaskRequestItem;
                if (taskRequestItem != null)
                {
                    taskRequestItem.SaveAs(path, Microsoft.Office.Interop.Outlook.OlSaveAsType.olMSG);
                    return;
                }

                Microsoft.Office.Interop.Outlook.TaskRequestUpdateItem taskRequestUpdateItem = item as Microsoft.Office.Interop.Outlook.TaskRequestUpdateItem;
                if (taskRequestUpdateItem != null)
                {
                    taskRequestUpdateItem.SaveAs(path, Microsoft.Office.Interop.Outlook.OlSaveAsType.olMSG);
                    return;
                }

                // This fallback invokes the item's SaveAs by name with only the path argument, so
                // no save type is passed, unlike in the typed branches.
                item.GetType().InvokeMember(SaveAsMethodName, BindingFlags.Public | BindingFlags.InvokeMethod, null, item, new object[] { path }, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                // On any failure, a file left at path is deleted so that no partial message
                // remains, and the exception goes on to the caller.
                if (File.Exists(path))
                {
                    // The file is deleted whether this call created it or it existed beforehand.
                    // The rethrow then passes the original exception on to the caller unchanged.
                    File.Delete(path);
                }
                throw;
            }
        }

        /// <summary>
        /// Defaults to false and becomes true only after initialisation succeeds. Callers can also
        /// set it themselves, for example to leave an item out of a vault upload.
        /// </summary>
        public bool IsSendToVault { get; set; } = false;

        /// <summary>
        /// Holds the raw COM item that was passed to the constructor. It may be null.
        /// </summary>
        public object ItemObject { get; private set; }
    }

    /// <summary>
    /// Orders OutlookItem values by SentOn alone; items with equal times compare as 0, and any
    /// other property is ignored.
    /// </summary>
    public class OutlookItemSentOnComparer : IComparer<OutlookItem>
    {
        /// <summary>
        /// When true, Compare reverses the sign of the result so that later items come first.
        /// </summary>
        private readonly bool m_descendingOrder;

        public OutlookItemSentOnComparer(bool descendingOrder)
        {
            this.m_descendingOrder = descendingOrder;
        }

        /// <summary>
        /// Neither argument may be null, because SentOn is read from both directly. For example, if
        /// x was sent on 1 March and y on 2 March, DateTime.Compare gives a negative result; in
        /// descending mode that becomes +1, so y sorts before x.
        /// </summary>
        public int Compare(OutlookItem x, OutlookItem y)
        {
            int compareData = DateTime.Compare(x.SentOn, y.SentOn);

            if (this.m_descendingOrder)
            {

                // Only the sign is flipped, and equal times stay 0. This means sorting is not
                // stable between items that share a SentOn.
                if (compareData < 0)

                {

                    compareData = +1;

                }

                else if (compareData > 0)

                {

                    compareData = -1;

                }

            }

            return compareData;
        }
    }
}
