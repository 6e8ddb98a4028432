/*
 * Sends mail for the signed-in user through the Microsoft Graph sendMail endpoint. SendEmail first
 * calls the inherited Signin without an owner window. It then builds a JSON message with subject,
 * plain-text body, recipients and base64 file attachments, and posts it with the access token as a
 * bearer header. A success status maps to SUCCESS and any other status to ERROR_FIRST.
 */
using Microsoft.Identity.Client;
using Newtonsoft.Json.Linq;
using Elravo.Libraries.Common.Cloud;
using Elravo.Libraries.Common.Email;
using Elravo.Libraries.WinDesktop.Cloud;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Elravo.Libraries.WinDesktop.Email
{
    /// <summary>
    /// Office365を使用する場合に使用されるクラス
    /// </summary>
    public class OutLookServiceWrapper : MicrosoftGraphsServiceWrapperBase, IOutLookServiceWrapper
    {
        /// <summary>
        /// Maps a file-type display name to the MIME type used for every attachment. Lookups ignore
        /// case, so "pdf/a" finds application/pdf.
        /// </summary>
        private readonly Dictionary<string, string> ContentTypeWithFileType = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "JPEG","image/jpeg"},
                { "PDF","application/pdf"},
                { "PDF/A","application/pdf"},
                { "Bitmap","application/x-bmp"},
                {"PNG","image/png"},
                {"TIFF","image/tiff"},
                {"RTF","application/msword" },
                {"Text","text/plain" }
                };
        internal readonly string emailEndpoint = "https://graph.microsoft.com/v1.0/me/sendMail";
        #region MyRegion
        public async Task<ResultBase> SendEmail(string sendfrom,string[] sendtoArray,string sub,string content,List<string> filePathList,string displaynameoffiletype,CancellationToken cancellationToken)
        {
            // Signin uses the client app built by Initialize, so Initialize must have been called
            // on this instance first.
            OAuthResult res = await Signin();
            using (HttpClient client = new HttpClient())
            {
                try
                {
                    // When sign-in failed, the result carries no authentication result. The
                    // exception raised here is swallowed, and the request goes out without an
                    // Authorization header.
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("bearer", res.authenticationResult.AccessToken);
                }
                catch (Exception ex)
                {

                }


                // The payload takes the shape
                // {"message":{"subject":…,"body":{"contentType":"Text","content":…},"toRecipients":[{"emailAddress":{"address":…}}],"attachments":[…]}}.
                JObject message = new JObject();

                JObject email = new JObject();
                //メッセージ
                email.Add(new JProperty("subject", sub));
                //本文
                email.Add("body", new JObject(new JProperty("contentType", "Text"), new JProperty("content", content)));
                List<JObject> toList = new List<JObject>();

                foreach (string sendto in sendtoArray)
                {
                    // Null or empty entries are skipped, so an array holding only empty strings
                    // yields an empty toRecipients list.
                    if (!string.IsNullOrEmpty(sendto))
                    {
                        //アドレス記載リスト
                        JObject emailAddress = new JObject();
                        //アドレス
                        emailAddress.Add("address", sendto);

                        //emailAddress配列
                        JObject eadd = new JObject();
                        eadd.Add("emailAddress", emailAddress);
                        toList.Add(eadd);
                    }
                }
                //toアドレスリスト
                email.Add("toRecipients", JArray.FromObject(toList));
                List<JObject> fileList = new List<JObject>();
                foreach (var path in filePathList)
                {
                    // All attachments share the content type chosen from displaynameoffiletype,
                    // whatever each file's own extension is.
                    string filetype = GetFileType(displaynameoffiletype);

                    // The whole file is read into memory and base64-encoded. Read errors are not
                    // caught here and propagate to the caller.
                    byte[] fileData = System.IO.File.ReadAllBytes(path);
                    string fileEncoded = Convert.ToBase64String(fileData);
                    var k = new JObject();
                    k.Add("@odata.type", "#microsoft.graph.fileAttachment");
                    k.Add("contentBytes", fileEncoded);
                    k.Add("contentType", filetype);
                    k.Add("name", System.IO.Path.GetFileName(path));
                    fileList.Add(k);
                }

                email.Add("attachments", JArray.FromObject(fileList));

                message.Add("message", email);

                using (HttpRequestMessage req = new HttpRequestMessage(HttpMethod.Post, emailEndpoint))
                {
                    req.Content = new StringContent(message.ToString(), Encoding.UTF8, "application/json");
                    using (HttpResponseMessage response = await client.SendAsync(req))
                    {
                        if (response.IsSuccessStatusCode)
                        {
                            return new ResultBase(Elravo.Common.Error.ElravoCoreErrorCode.SUCCESS);
                        }
                        else
                        {
                            // Any status outside 200–299, including an authorization rejection,
                            // returns ERROR_FIRST without reading the response body.
                            return new ResultBase(Elravo.Common.Error.ElravoCoreErrorCode.ERROR_FIRST);
                        }
                    }
                }
            }
        }

        internal string GetFileType(string displaynameoffiletype)
        {
            // A null name makes ContainsKey throw ArgumentNullException.
            if (ContentTypeWithFileType.ContainsKey(displaynameoffiletype))
            {
                return ContentTypeWithFileType[displaynameoffiletype];
            }
            // Unlisted names, such as "Word", fall back to application/x-msdownload.
            return "application/x-msdownload";
        }
        
        #endregion
    }
}
