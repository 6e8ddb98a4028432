namespace Elravo.Libraries.Shared.Email
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Net.Security;
	using System.Threading.Tasks;
	using MailKit;
	using MailKit.Net.Smtp;
	using MailKit.Security;
	using MimeKit;
	using Elravo.Common.Descriptor.BaseFunc;
	using Elravo.Common.Log;
	using Elravo.Libraries.Common.Email;

	/// <summary>
	/// Sends one plain-text message with file attachments through SMTP, choosing encryption and
	/// authentication by port.
	/// </summary>
	public class SMTPSend : ISMTPSend
	{
		// SMTPで接続可能な場合は、本来ここでSTARTTLSか、SSL必要。
		// 案件でサーバー証明書の検証まで適切に設定できないと思われるので対策を保留したとのこと
		// の様子から、SMTPの25番ポート受けを根拠にしてみる。
		// 25番ポートは通常のSMTPだが、スパムメールの抑制のため留まっており事実上参照できないらしい
		private const int wellKnownSMTPPort = 25;
		// The standard submission port, where the server upgrades the connection with STARTTLS.
		private const int submissionSMTPPort = 587;

		/// <summary>
		/// connect smtp server and send email
		/// </summary>
		/// <param name="messageParam">email message setting</param>
		/// <param name="serverParam">smtp server setting</param>
		/// <returns>true: success false: fail</returns>
		public async Task<bool> SendAsync(EmailMessageParam messageParam, SMTPServerParam serverParam)
		{
			await LogOutput.LogWriteAsync(LogOutput.Event.ApiEntry, "SendAsync Start", 1, null, new object[] { messageParam, serverParam }).ConfigureAwait(false);

			var openedStreams = new List<Stream>();
			try
			{
				// create email message
				var message = new MimeMessage();
				// Each recipient string is used as both display name and address.
				message.From.Add(new MailboxAddress(messageParam.FromDisplay, messageParam.FromAddress));
				foreach (var to in messageParam.ToList)
				{
					message.To.Add(new MailboxAddress(to, to));
				}

				// create email note
				message.Subject = messageParam.Subject;

				var text = new TextPart("plain")
				{
					Text = messageParam.Textbody
				};

				// Create attachment files
				var attachments = new List<MimePart>();
				// Files are opened here and are closed when this method finishes; a missing or
				// unreadable path throws and the whole send returns false.
				foreach (var filePath in messageParam.AttachedFileList)
				{
					var stream = File.OpenRead(filePath);
					openedStreams.Add(stream);
					// The content type is derived from the file name, for example "image/png"
					// from "scan.png".
					var attachment = new MimePart(ContentType.Parse(MimeTypes.GetMimeType(filePath)))
					{
						ContentObject = new ContentObject(stream, ContentEncoding.Default),
						ContentDisposition = new ContentDisposition(ContentDisposition.Attachment),
						ContentTransferEncoding = ContentEncoding.Base64, // The documentation says it can be ignored, but it is set to base64.
						FileName = Path.GetFileName(filePath)
					};
					attachments.Add(attachment);
				}

				var multipart = new Multipart("mixed");
				multipart.Add(text);
				foreach (var attachment in attachments)
				{
					multipart.Add(attachment);
				}

				message.Body = multipart;

				// The protocol log is written to "smtp.log", relative to the current working
				// directory.
				using (var client = new SmtpClient(new ProtocolLogger("smtp.log")))
				{
					// These handlers are async void lambdas, so logging failures inside them are
					// not caught by the surrounding try.
					client.Connected += async (object e, EventArgs a) => await LogOutput.LogWriteAsync(LogOutput.Event.ApiExitSuccess, $"Connected - [{a.ToString()}]", 1, null, new object[] { messageParam, serverParam }).ConfigureAwait(false);

					client.MessageSent += async (object e, MessageSentEventArgs a) => await LogOutput.LogWriteAsync(LogOutput.Event.ApiExitSuccess, $"Message was sent - [{a.Message.Subject}]", 1, null, new object[] { messageParam, serverParam }).ConfigureAwait(false);

					client.Authenticated += async (object e, AuthenticatedEventArgs a) => await LogOutput.LogWriteAsync(LogOutput.Event.ApiExitSuccess, $"Authenticated - [{a.ToString()}]", 1, null, new object[] { messageParam, serverParam }).ConfigureAwait(false);

					client.Disconnected += async (object e, EventArgs a) => await LogOutput.LogWriteAsync(LogOutput.Event.ApiExitSuccess, $"Disconnected - [{a.ToString()}]", 1, null, new object[] { messageParam, serverParam }).ConfigureAwait(false);

					// The connection is accepted only when the certificate validates with no
					// policy errors.
					client.ServerCertificateValidationCallback = (object s, System.Security.Cryptography.X509Certificates.X509Certificate c, System.Security.Cryptography.X509Certificates.X509Chain h, SslPolicyErrors e) => e == SslPolicyErrors.None;

					// Note: since we don't have an OAuth2 token, disable
					// the XOAUTH2 authentication mechanism.
					client.AuthenticationMechanisms.Remove("XOAUTH2");

					// Port 25 connects with no encryption and port 587 upgrades with STARTTLS;
					// every other port expects TLS immediately on connect.
					await client.ConnectAsync(serverParam.Server, serverParam.Port, (serverParam.Port == wellKnownSMTPPort) ? SecureSocketOptions.None : (serverParam.Port == submissionSMTPPort) ? SecureSocketOptions.StartTls : SecureSocketOptions.SslOnConnect).ConfigureAwait(false);

					// ポート25ではデフォがTLS暗号化できないので認証スキップ
					if (serverParam.Port != wellKnownSMTPPort)
					{
						// Credentials are sent only over the TLS connection used on non-25 ports.
						await client.AuthenticateAsync(serverParam.Username, serverParam.Password).ConfigureAwait(false);
					}

					// These two calls lack ConfigureAwait(false), unlike the rest of the method,
					// so they resume on the captured context.
					await client.SendAsync(message);
					await client.DisconnectAsync(true);
				}
			}
			catch (Exception ex)
			{
				// Every exception, including bad attachment paths and connect or auth errors, is
				// logged and reported as false instead of propagating.
				await LogOutput.LogWriteAsync(LogOutput.Event.ApiSystemError, ex.ToString(), 8, null, new object[] { messageParam, serverParam }).ConfigureAwait(false);

				// バックグラウンド実行中の通信処理で例外が発生してアプリが落ちるのを防ぐために握りつぶす
				return false;
			}
			finally
			{
				foreach (var openedStream in openedStreams)
				{
					openedStream.Dispose();
				}
			}

			await LogOutput.LogWriteAsync(LogOutput.Event.ApiExit, "SendAsync End", 1, null, new object[] { messageParam, serverParam }).ConfigureAwait(false);

			return true;
		}
	}
}
