/*
 * Sends plain-text mail with file attachments over SMTP using MailKit and MimeKit, and checks
 * whether a server can be reached. Initialize stores the server, port, credentials and two flags
 * that the later calls read. usecert decides whether certificate validation errors stop the
 * connection, and useAuth decides whether to log in. SendEmail builds a multipart/mixed message,
 * then connects, sends and disconnects on a thread-pool thread, turning any failure into an error
 * result. ConnectTest connects and optionally authenticates, returning true only when nothing
 * throws.
 */
using MailKit.Net.Smtp;
using MimeKit;
using Elravo.Common.Log;
using Elravo.Libraries.Common.Cloud;
using Elravo.Libraries.Common.Email;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Elravo.Libraries.WinDesktop.Email
{
    public class SMTPServiceWrapper : ISMTPServiceWrapper
    {
        private string _smtpServer;
        private int _smtpPort;
        private string _username;
        private string _password;
        private bool _usecert;
        private bool _useAuth;
        public void Initialize(string smtpServer,int smtpPort,string username,string password,bool? usecert,bool? useAuth)
        {
            _smtpServer = smtpServer;
            _smtpPort = smtpPort;
            _username = username;
            _password = password;
            // Null flags count as false, so certificate checking and authentication stay off
            // unless explicitly requested.
            _usecert = usecert??false;
            _useAuth = useAuth??false;
        }

        public async Task<ResultBase> SendEmail(string sendfrom,string[] sendtos,string subject,string content,List<string> filePathList,string displaynameoffiletype, CancellationToken cancellationToken)
        {
            // The MailKit calls inside are synchronous; Task.Run keeps them off the caller's
            // thread.
            return await Task.Run(() =>
            {
                var openedStreams = new List<Stream>();
                try
                {
                    // The password itself is not written to the log: "********" appears when one
                    // is set, and an empty value appears otherwise.
                    LogOutput.LogWriteAsync(LogOutput.Event.DEBUG, "Smtp serversettings Start :"
                        + "\n  smtpServer:" + _smtpServer
                        + $"\n  smtpPort:{_smtpPort}"
                        + "\n  username:" + _username
                        + "\n  password:" + (string.IsNullOrEmpty(_password) ? "" : "********")
                        + $"\n  usecert:{_usecert}"
                        + $"\n  useAuth:{_useAuth}"
                        );
                    LogOutput.LogWriteAsync(LogOutput.Event.DEBUG, "Smtp serversettings End");
                    LogOutput.LogWriteAsync(LogOutput.Event.DEBUG, "Smtp SendParamters Start:");
                    string loginfo = "\n sendfrom : " + sendfrom;
                    var message = new MimeMessage();
                    // The sender's display name is the SMTP user name, and each recipient gets the
                    // fixed display name "Recipient".
                    message.From.Add(new MailboxAddress(_username, sendfrom));
                    foreach (string sendto in sendtos)
                    {
                        if (!string.IsNullOrEmpty(sendto))
                        {
                            loginfo += "\n sendto : " + sendto;
                            message.To.Add(new MailboxAddress("Recipient", sendto));
                        }
                    }
                    message.Subject = subject;
                    loginfo += "\n subject : " + subject;
                    var multipart = new Multipart("mixed");
                    var body = new TextPart("plain") { Text = content };
                    loginfo += "\n Content : " + content;
                    multipart.Add(body);
                    foreach (var path in filePathList)
                    {
                        // Attachment streams are opened now but read only during Send, so they are
                        // collected and closed in the finally block afterwards rather than right
                        // away.
                        var attachmentStream = File.OpenRead(path);
                        openedStreams.Add(attachmentStream);
                        // The MIME type comes from the file extension through MimeTypes; for
                        // example, report.pdf gives application/pdf.
                        MimePart imagePart = new MimePart(ContentType.Parse(MimeTypes.GetMimeType(path)))
                        {
                            Content = new MimeContent(attachmentStream, ContentEncoding.Default),
                            ContentDisposition = new ContentDisposition(ContentDisposition.Attachment),
                            ContentTransferEncoding = ContentEncoding.Base64,
                            FileName = Path.GetFileName(path)
                        };
                        multipart.Add(imagePart);
                    }          
                    message.Body = multipart;
                    LogOutput.LogWriteAsync(LogOutput.Event.INFO, loginfo);
                    LogOutput.LogWriteAsync(LogOutput.Event.DEBUG, "Smtp SendParamters End:");

                    using (SmtpClient client = new SmtpClient())
                    {
                        // With _usecert set, the connection proceeds only when validation reported
                        // SslPolicyErrors.None. With it clear, the callback returns true for every
                        // certificate.
                        client.ServerCertificateValidationCallback = (s, c, h, e) =>
                        {
                            return _usecert ? e == System.Net.Security.SslPolicyErrors.None : true;
                        };
                        // SecureSocketOptions.Auto lets MailKit choose between implicit TLS and
                        // STARTTLS from the port and the server's capabilities. cancellationToken
                        // applies only to this connect call.
                        client.Connect(_smtpServer, _smtpPort, MailKit.Security.SecureSocketOptions.Auto, cancellationToken);
                        if (_useAuth)
                        {
                            client.Authenticate(_username, _password);
                        }

                        client.Send(message);
                        // Passing true sends QUIT before closing the connection.
                        client.Disconnect(true);

                        return new ResultBase(Elravo.Common.Error.ElravoCoreErrorCode.SUCCESS);
                    }
                }
                catch (Exception ex)
                {
                    LogOutput.LogWriteAsync(LogOutput.Event.ERROR, "Smtp SendEmailFaile : " + ex.Message);
                    // Every exception, whether from opening a file, connecting, authenticating or
                    // sending, is reported as ERROR_AUTHENTICATION; only the log message tells
                    // them apart.
                    return new ResultBase(Elravo.Common.Error.ElravoCoreErrorCode.ERROR_AUTHENTICATION);
                }
                finally
                {
                    foreach (var stream in openedStreams)
                    {
                        stream.Dispose();
                    }
                }
            });
        }
        public bool ConnectTest(CancellationToken cancellationToken)
        {
            bool result = false;
            try
            {
                using (SmtpClient client = new SmtpClient())
                {
                    // Unlike SendEmail, this callback logs the policy-error value whenever
                    // _usecert is set. It logs under ERROR even when the value is None.
                    client.ServerCertificateValidationCallback = (s, c, h, e) =>
                    {
                        if (_usecert)
                        {
                            LogOutput.LogWriteAsync(LogOutput.Event.ERROR, "SMTP ConnectTest Result : " + e.ToString(), LogOutput.TypeCritical);
                            return e == System.Net.Security.SslPolicyErrors.None;
                        }
                        else
                        {
                            return true;
                        }

                    };
                    client.Connect(_smtpServer, _smtpPort, MailKit.Security.SecureSocketOptions.Auto, cancellationToken);
                    if (_useAuth)
                    {
                        client.Authenticate(_username, _password);
                    }
                }
                // Reached only when connecting and any authentication succeed. The client is
                // disposed without an explicit Disconnect.
                result = true;
            }
            catch (Exception ex)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.ERROR, "ConnectTest : " + ex.Message);
                // Any connect or authentication exception, including cancellation through
                // cancellationToken, yields false after logging.
                return false;
            }
            return result;
        }
    }
}
