// Stand-in for the Outlook interop types (Microsoft.Office.Interop.Outlook): only the members the Outlook mailer names; Outlook is not installed here, so no object implements them.
namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType
    {
        olMailItem = 0
    }

    public enum OlBodyFormat
    {
        olFormatPlain = 1
    }

    public enum OlAttachmentType
    {
        olByValue = 1
    }

    /// <summary>Outlook's application object (COM).</summary>
    public interface Application
    {
        object CreateItem(OlItemType ItemType);
    }

    /// <summary>The methods of an Outlook mail message (COM); MailItem's Send is only reachable through it.</summary>
    public interface _MailItem
    {
        void Send();
    }

    /// <summary>An Outlook mail message (COM).</summary>
    public interface MailItem : _MailItem
    {
        OlBodyFormat BodyFormat { get; set; }
        string To { get; set; }
        string CC { get; set; }
        string BCC { get; set; }
        string Subject { get; set; }
        string HTMLBody { get; set; }
        Attachments Attachments { get; }
        void Display(object Modal);
    }

    /// <summary>The attachments of a mail message (COM).</summary>
    public interface Attachments
    {
        object Add(object Source, object Type, object Position, object DisplayName);
    }
}
