/*
 * Builds a MIME message from an EmailMessageParam and sends it with MailKit's SmtpClient to the
 * server in SMTPServerParam, logging entry, client events and exit through LogOutput. The body is
 * multipart/mixed, with the plain-text part first and one Base64 attachment per file path. Port 25
 * is treated as plain, unauthenticated SMTP; any other port uses STARTTLS followed by username and
 * password authentication. Any exception is logged as critical and reported as false, and
 * attachment streams are disposed on both success and failure.
 */
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Log;
using MailKit;
using MailKit.Net.Smtp;
using MailKit.Security;
using MimeKit;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Security;
using System.Threading.Tasks;
using Elravo.Libraries.Common.Email;

namespace Elravo.Libraries.Shared.Email
{
    public class SMTPSend : ISMTPSend
    {
        /// <summary>
        /// Compared against serverParam.Port to choose both the socket security option and whether
        /// to authenticate.
        /// </summary>
        private const int wellKnownSMTPPort = 25;

        public async Task<bool> SendAsync(EmailMessageParam messageParam, SMTPServerParam serverParam)
        {
            await LogOutput.LogWriteAsync(LogOutput.Event.Entering, "SendAsync Start", LogOutput.TypeMethodTrace,null,LogOutput.oc(messageParam,serverParam)).ConfigureAwait(false);

            // Declared outside the try so the finally block can close every opened attachment file
            // even when building or sending throws partway.
            var openedStreams = new List<Stream>();
            try
            {
                // https://github.com/jstedfast/MailKit
                var message = new MimeMessage();

                message.From.Add(new MailboxAddress(messageParam.FromDisplay, messageParam.FromAddress));

                foreach (var address in messageParam.ToList)
                {
                    // Each recipient string is used as both display name and address.
                    message.To.Add(new MailboxAddress(address, address));
                }

                message.Subject = messageParam.Subject;

                // text part
                var textPart = new TextPart("plain")
                {
                    Text = messageParam.Textbody
                };

                // multi attached.
                var attachments = new List<MimePart>();

                foreach (var attachedFilePath in messageParam.AttachedFileList)
                {
                    // The file stays open until the send ends (closed in the finally below). The
                    // content type comes from the file name, e.g. "image/jpeg" from "scan.jpg".
                    var stream = File.OpenRead(attachedFilePath);
                    openedStreams.Add(stream);
                    var attachment = new MimePart(ContentType.Parse(MimeTypes.GetMimeType(attachedFilePath)))
                    {
                        // ContentEncoding.Default marks the file bytes as not yet encoded, so the
                        // Base64 transfer encoding set below is applied when the message is
                        // written.
                        Content = new MimeContent(stream, ContentEncoding.Default),
                        ContentDisposition = new ContentDisposition(ContentDisposition.Attachment),
                        ContentTransferEncoding = ContentEncoding.Base64,
                        FileName = Path.GetFileName(attachedFilePath)
                    };

                    attachments.Add(attachment);
                }





                // With no attached files the multipart still holds the text part on its own.
                var multipart = new Multipart("mixed");
                multipart.Add(textPart);
                foreach (var attachment in attachments)
                {
                    multipart.Add(attachment);
                }


                message.Body = multipart;

                // Send message
                using (var client = new SmtpClient(new ProtocolLogger("smtp.log")))
                {
                    // The client writes its SMTP conversation through a ProtocolLogger to a file
                    // named smtp.log; these handlers add trace entries for connect, send,
                    // authenticate and disconnect.
                    client.Connected += async (e, a) =>
                        await LogOutput.LogWriteAsync(LogOutput.Event.Trace, "Connected - [" + a.ToString() + "]", LogOutput.TypeMethodTrace, null, LogOutput.oc(messageParam,serverParam)).ConfigureAwait(false);

                    client.MessageSent += async (e, a) =>
                        await LogOutput.LogWriteAsync(LogOutput.Event.Trace, "Message was sent - [" + a.Message.Subject + "]", LogOutput.TypeMethodTrace, null, LogOutput.oc(messageParam, serverParam)).ConfigureAwait(false);

                    client.Authenticated += async (e, a) =>
                        await LogOutput.LogWriteAsync(LogOutput.Event.Trace, "Authenticated - [" + a.ToString() + "]", LogOutput.TypeMethodTrace, null, LogOutput.oc(messageParam, serverParam)).ConfigureAwait(false);

                    client.Disconnected += async (e, a) =>
                        await LogOutput.LogWriteAsync(LogOutput.Event.Trace, "Disconnected - [" + a.ToString() + "]", LogOutput.TypeMethodTrace, null, LogOutput.oc(messageParam, serverParam)).ConfigureAwait(false);


                    // Accepts the server certificate only when no SSL policy errors were reported
                    // for it.
                    client.ServerCertificateValidationCallback = (s, c, h, e) =>
                        {
                            return e == SslPolicyErrors.None;
                        };

                    // Removing XOAUTH2 keeps AuthenticateAsync from picking that mechanism for the
                    // plain username and password.
                    client.AuthenticationMechanisms.Remove("XOAUTH2");

                    await client.ConnectAsync(serverParam.Server, serverParam.Port,
                        serverParam.Port == wellKnownSMTPPort ? SecureSocketOptions.None : SecureSocketOptions.StartTls).ConfigureAwait(false);

                    // 25: anonymous
                    if (serverParam.Port != wellKnownSMTPPort)
                    {
                        await client.AuthenticateAsync(serverParam.Username, serverParam.Password).ConfigureAwait(false);
                    }

                    await client.SendAsync(message);
                    // Passing true sends QUIT to the server before the connection closes.
                    await client.DisconnectAsync(true);
                }
            }
            catch (Exception e)
            {
                await LogOutput.LogWriteAsync(LogOutput.Event.Error, e.ToString(), LogOutput.TypeCritical, null, LogOutput.oc(messageParam,serverParam)).ConfigureAwait(false);
                // The Exiting entry is written only on success, so a failed send leaves the Error
                // entry as the last log line for this call.
                return false;
            }
            finally
            {
                foreach (var openedStream in openedStreams)
                {
                    openedStream.Dispose();
                }
            }

            await LogOutput.LogWriteAsync(LogOutput.Event.Exiting, "SendAsync End", LogOutput.TypeMethodTrace, null, LogOutput.oc(messageParam,serverParam)).ConfigureAwait(false);
            return true;
        }
    }

}
