/*
 * Builds an Outlook mail item from receiver lists, a subject, a body and an optional attachment,
 * then shows it to the user instead of sending it.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Interop.Outlook;
using Elravo.Libraries.Common;
using Elravo.Libraries.Common.Mail;

namespace Elravo.Libraries.Windows.Office
{
    public partial class Outlook_Application
    {
        /// <summary>
        /// Send Mail
        /// </summary>
        /// <param name="i_receivers"></param>
        /// <param name="i_cc"></param>
        /// <param name="i_bcc"></param>
        /// <param name="i_subject"></param>
        /// <param name="i_body"></param>
        /// <param name="i_attachFilePath"></param>
        public void SendMail( List<Receiver> i_receivers , List<Receiver> i_cc , List<Receiver> i_bcc , string i_subject , string i_body , string i_attachFilePath)
        {
            MailItem mail = ( MailItem ) this.application.CreateItem(OlItemType.olMailItem);
            // i_receivers is required, since Select throws on a null list. Addresses are joined
            // with semicolons, the separator Outlook uses in recipient lines.
            mail.To = string.Join(";" , i_receivers.Select(_ => _.ReceiverMailAdress));
            mail.Subject = i_subject;
            mail.BodyFormat = OlBodyFormat.olFormatRichText;
            mail.HTMLBody = i_body;

            if ( i_cc != null )
            {
                mail.CC = string.Join(";" , i_cc.Select(_ => _.ReceiverMailAdress));
            }

            if ( i_bcc != null )
            {
                mail.BCC = string.Join(";" , i_bcc.Select(_ => _.ReceiverMailAdress));
            }

            // A blank or whitespace path skips the attachment; any other path embeds the file by
            // value.
            if ( !string.IsNullOrWhiteSpace(i_attachFilePath) )
            {
                mail.Attachments.Add(i_attachFilePath , OlAttachmentType.olByValue);
            }
            // Passing true shows the message modally, so the call returns only after the window is
            // closed.
            mail.Display(true);
        }
    }
}
