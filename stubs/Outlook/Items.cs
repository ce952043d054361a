// Stand-in for the mail program's interop types: the other kinds of item, which the add-in only
// recognizes (the stand-in creates mail alone).
using System;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// Outlook's interop has no shared base interface: each item type declares its own members, so
    /// this common base exists only in this stub.
    /// </summary>
    public interface OutlookItemBase
    {
        string Subject { get; }
        string ConversationTopic { get; }
        DateTime CreationTime { get; }
        Attachments Attachments { get; }
        object Parent { get; }
        void SaveAs(string Path, object Type);
    }

    public interface DocumentItem : OutlookItemBase { }
    public interface MeetingItem : OutlookItemBase { bool Sent { get; } DateTime SentOn { get; } }
    public interface AppointmentItem : OutlookItemBase { }
    public interface ContactItem : OutlookItemBase { }
    public interface JournalItem : OutlookItemBase { }
    public interface NoteItem { string Subject { get; } DateTime CreationTime { get; } object Parent { get; } void SaveAs(string Path, object Type); }
    public interface PostItem : OutlookItemBase { DateTime SentOn { get; } }
    public interface RemoteItem : OutlookItemBase { }
    public interface ReportItem : OutlookItemBase { }
    public interface TaskItem : OutlookItemBase { }
    public interface TaskRequestAcceptItem : OutlookItemBase { }
    public interface TaskRequestDeclineItem : OutlookItemBase { }
    public interface TaskRequestItem : OutlookItemBase { }
    public interface TaskRequestUpdateItem : OutlookItemBase { }
}
