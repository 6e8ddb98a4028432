/*
 * Uploads local files to a SharePoint Online document library through the client object model,
 * after signing in and splitting a user-supplied SharePoint URL into a site URL and a folder path.
 * Upload awaits Signin and parses the URL with parseURL. It then stores the site URL, the folder
 * path and a token-carrying ClientContext in fields, and calls UpLoading. UpLoading makes sure the
 * library and each folder segment exist, renames files on name clashes when overwriting is off,
 * and sends each file either in one request or in 10 MiB slices, returning the target folder's
 * absolute URL from GetFullUrl on success. The private UrlDecode, UrlDecoder and AddCharacter
 * decode percent escapes, gathering byte runs so that multi-byte UTF-8 sequences decode as a
 * whole.
 */
using Microsoft.SharePoint.Client;
using Elravo.Common.Log;
using Elravo.Libraries.Common.Cloud;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Net;
using System.IO;
using Elravo.Libraries.WinDesktop.Util;
using Elravo.Common.Descriptor.Element;

namespace Elravo.Libraries.WinDesktop.Cloud
{
	/// <summary>
	/// Per-upload state lives in three fields that Upload fills and that UpLoading and GetFullUrl
	/// read, so Upload must run first; accessToken is not declared in this class and is used as an
	/// inherited field.
	/// </summary>
	public class SharePointOnlineServiceWrapper : MicrosoftGraphsServiceWrapperBase, ISharePointOnlineServiceWrapper
	{
		private string siteUrl;

		/// <summary>
		/// Slash-separated path whose first segment names the library and whose later segments name
		/// nested folders; UpLoading replaces an empty value with the default library title.
		/// </summary>
		private string remoteFilePath;

		/// <summary>
		/// Built anew by each Upload call, with a handler that adds the bearer token; while it is
		/// null, UpLoading skips all work and returns (false, "").
		/// </summary>
		private ClientContext clientContext;

        /// <summary>
        /// Returns the sign-in result unchanged when sign-in fails, and a failure result naming the
        /// empty site URL when parsing yields none. Otherwise it returns an OAuthResult built from
        /// UpLoading's success flag, paired with the target folder URL or an empty string. Only
        /// Signin is awaited; UpLoading runs synchronously on the same call.
        /// </summary>
        public async Task<(ResultBase, string)> Upload(string sharepointurl, List<string> filePathList, CancellationToken cancellationToken, IProgress<(long, int)> progress, bool overwrite, FileNameRule fileNameRule)
        {   
            var owsAuthResult = await Signin();

            if (owsAuthResult.IsSuccess == false)
            {
                return (owsAuthResult, string.Empty);
            }

            // The request handler below reads this inherited field on every request, so it must be
            // set before the context sends anything.
            accessToken = owsAuthResult.AccessToken;           
            
            // A null sharepointurl makes parseURL throw on Trim, and a percent escape with non-hex
            // digits makes its decoder throw; neither exception is caught here.
            var (siteUrl, remoteFilePath) = SharePointOnlineServiceWrapper.parseURL(sharepointurl);
            
            // parseURL returns the trimmed input as the site URL when no http or https prefix is
            // found, so only an empty or blank input reaches this failure branch.
            if (string.IsNullOrEmpty(siteUrl))
            {
                return (new OAuthResult(false, false, string.Empty, $"siteUrl : {siteUrl}  is Nullorempty"), string.Empty);                                        
            }
            else
            {
                this.siteUrl = siteUrl;
                this.remoteFilePath = remoteFilePath;                
            }                

            // Each call binds a fresh context to the parsed site URL, replacing the one stored by
            // any earlier call on this instance.
            this.clientContext = new ClientContext(this.siteUrl);
            // The delegate runs before every request the context sends and reads accessToken at
            // send time, not at registration, adding it as a bearer Authorization header.
            this.clientContext.ExecutingWebRequest += new EventHandler<WebRequestEventArgs>(delegate(object sender, WebRequestEventArgs e)
            {
                e.WebRequestExecutor.RequestHeaders["Authorization"] = "Bearer " + accessToken;
            });
            // Every ExecuteQuery inside UpLoading blocks the calling thread until the server
            // answers.
            var uploadResult = this.UpLoading(filePathList: filePathList, cancellationToken: cancellationToken, progress: progress, overwrite: overwrite, fileNameRule);
            return (new OAuthResult(uploadResult.Item1, false, string.Empty, string.Empty), uploadResult.Item2);
        }        
        
        /// <summary>
        /// Returns (true, folder URL) once any file has been uploaded. It returns (false, "") when
        /// the context is null, when cancellation was requested before the folder step, when the
        /// folder step failed before the library root was reached, or when the first file actually
        /// sent fails. It resolves the target folder from remoteFilePath first, then uploads the
        /// files in list order.
        /// </summary>
        public (bool, string) UpLoading(List<string> filePathList, CancellationToken cancellationToken, IProgress<(long, int)> progress, bool overwrite, FileNameRule fileNameRule)
		{
            // Never set back to false, so once one file succeeds, later failures leave it true and
            // no longer end the loop.
            var result = (false, string.Empty);
            // Used when remoteFilePath is empty: a single segment naming the library, with no
            // subfolders.
            string[] docLibNameArray = new string[1] { "Contoso" };

            if (this.clientContext != null)
			{
                List docLibrary = null;
                Microsoft.SharePoint.Client.Folder uploadFolder = null;
                // When cancellation is already requested, uploadFolder stays null and the whole
                // upload loop below is skipped.
                if (!cancellationToken.IsCancellationRequested)
                {
                    if (!string.IsNullOrEmpty(this.remoteFilePath))
                    {
                        // Example: "Shared Documents/A/B" gives ["Shared Documents", "A", "B"];
                        // element 0 is the library title and the rest are folders created on
                        // demand under the library root.
                        docLibNameArray = this.remoteFilePath.Split('/');
                    }
                    else
                    {
                        // The field takes the default library title, so the log lines below show
                        // it.
                        this.remoteFilePath = docLibNameArray[docLibNameArray.Length - 1];
                    }

                    LogOutput.LogWriteAsync(LogOutput.Event.Request, "Get Library name: " + remoteFilePath);

                    try
                    {
                        LogOutput.LogWriteAsync(LogOutput.Event.Request, "Before: Check whether the " + remoteFilePath + " library exists.");

                        var lists = clientContext.Web.Lists;                      
                        // The library is found by an exact title match on the first segment only;
                        // the whole path is used only in log text.
                        var query = from list in lists
                            where list.Title == docLibNameArray[0]
                            select list;
                       
                        // LoadQuery only queues the query; ExecuteQuery sends it, and
                        // existingLists can be enumerated only after that round trip.
                        var existingLists = clientContext.LoadQuery(query);
                        clientContext.ExecuteQuery();

                        LogOutput.LogWriteAsync(LogOutput.Event.Request, "After: Check whether the " + docLibNameArray[0] + " library exists.");

                        // When no list has that title, a document library is created with the first
                        // segment as its title, and then it is fetched by that same title.
                        if (!existingLists.Any())
                        {
                            LogOutput.LogWriteAsync(LogOutput.Event.Request, "Before: create the " + docLibNameArray[0] + " library.");

                            var creationInfo = new ListCreationInformation
                            {
                                Description = "Create By Contoso",
                                Title = docLibNameArray[0],
                                TemplateType = (int)ListTemplateType.DocumentLibrary,
                                QuickLaunchOption = QuickLaunchOptions.DefaultValue
                            };

                            // Update queues the new list, and this ExecuteQuery creates it on the
                            // server before it is fetched by title below.
                            clientContext.Web.Lists.Add(creationInfo).Update();
                            clientContext.ExecuteQuery();

                            docLibrary = clientContext.Web.Lists.GetByTitle(docLibNameArray[0]);
                            clientContext.Load(docLibrary);
                            clientContext.ExecuteQuery();

                            LogOutput.LogWriteAsync(LogOutput.Event.Request, "After: create the " + docLibNameArray[0] + " library.");
                        }

                        // Covers a library that already existed, since docLibrary is only assigned
                        // in the creation branch above.
                        if (docLibrary == null)
                        {
                            docLibrary = clientContext.Web.Lists.GetByTitle(docLibNameArray[0]);
                            clientContext.Load(docLibrary);
                            clientContext.ExecuteQuery();
                        }

                        LogOutput.LogWriteAsync(LogOutput.Event.Request, "After: Check whether the " + docLibNameArray[docLibNameArray.Length - 1] + " library exists.");

                        //確保 主要Library 存在才執行並把資料夾URL連結接起來
                        uploadFolder = docLibrary.RootFolder;
                        // Index 0 is the library, so the loop starts at 1; blank segments from
                        // doubled or trailing slashes are skipped, so "Lib/A//B/" still ends at
                        // folder B.
                        var segments = docLibNameArray.ToList();
                        for (var n = 1; n < segments.Count; n++) // Skip "Shared Documents"
                        {
                            var segment = segments[n];
                            if (!string.IsNullOrWhiteSpace(segment))
                            {
                                // Check child folder existence
                                IEnumerable<Microsoft.SharePoint.Client.Folder> uploadfolders = clientContext.LoadQuery(uploadFolder.Folders.Include(f => f.ServerRelativeUrl, f => f.Name).Where(f => f.Name == segment));
                                // The name filter runs on the server, and Include restricts the
                                // loaded fields to the server-relative URL and the name.
                                clientContext.ExecuteQuery();

                                if (!uploadfolders.Any())
                                {
                                    // The parent is loaded before Folders.Add and the new folder
                                    // after it, each in its own round trip, so the next segment is
                                    // looked up under a folder that now exists on the server.
                                    clientContext.Load(uploadFolder);
                                    clientContext.ExecuteQuery();
                                    uploadFolder = uploadFolder.Folders.Add(segment);
                                    clientContext.Load(uploadFolder);
                                    clientContext.ExecuteQuery();

                                    // 只有中間層級的 folder 才需要載入 Folders 屬性
                                    if (n < segments.Count - 1)
                                    {
                                        clientContext.Load(uploadFolder, f => f.Folders);
                                        clientContext.ExecuteQuery();
                                    }
                                }
                                else
                                {
                                    // The first folder whose Name matches exactly becomes the
                                    // parent for the next segment.
                                    uploadFolder = uploadfolders.First();
                                }
                            }
                        }                        
                    }
                    catch (Exception ex)
					{
						// The exception is only logged: uploadFolder keeps the last folder
						// reached, or null if the library step failed, and files go into that
						// folder whenever it is not null.
						LogOutput.LogWriteAsync(LogOutput.Event.Request, $"Exception in make sure the library exists: {ex.Message}");
					}
				}

				if (uploadFolder != null)
				{
                    foreach (var filePath in filePathList)
                    {
                        // Checked before each file, so a cancel between files stops the loop
                        // without touching the remaining files.
                        if (cancellationToken.IsCancellationRequested)
                        {
                            break;
                        }
                        
						long length = 0L;                       

                        try
						{
							// A missing or unreadable file gives -1 and is skipped without ending
							// the loop or changing the result.
							length = new FileInfo(filePath).Length;
							LogOutput.LogWriteAsync(LogOutput.Event.Request, $"Get the size of the file: {length:N0} bytes");
						}
						catch (Exception ex)
						{
							LogOutput.LogWriteAsync(LogOutput.Event.Request, "Get the size of the file in Exception:" + ex.Message);
							length = -1L;
						}

						if (length >= 0L)
						{
                            LogOutput.LogWriteAsync(LogOutput.Event.Request, "Local file path: " + filePath);

                            var strFileName = Path.GetFileName(filePath);
                            var newFileName = strFileName;

                            // 10485760 bytes is 10 MiB; it is both the largest size sent in one
                            // request and the slice size of the sliced upload.
                            const int BUFFER_SIZE = 10485760;
                            var counter = 1;

                            #region FileName改 主要為了能取代掉FileName之後遇到同名檔的邏輯
                            try
                            {
                                // The folder's file list is reloaded for each file, so names added
                                // by earlier iterations count as clashes.
                                clientContext.Load(uploadFolder, f => f.Files);
                                clientContext.ExecuteQuery();

                                // With overwrite off, each candidate comes from
                                // FileNameRuleService using the unchanged original name and
                                // counters 1, 2, 3 and so on, until no existing name matches,
                                // ignoring case. For example, if "a.txt" and its counter-1 name
                                // both exist, the counter-2 name is used. With overwrite on, the
                                // loop never runs.
                                while (!overwrite && uploadFolder.Files.Any(x => x.Name.Equals(newFileName, StringComparison.OrdinalIgnoreCase)))
                                {
                                    newFileName = FileNameRuleService.GetFileNameByFileNameRule(strFileName, fileNameRule, counter);
                                    counter++;
                                }

                                strFileName = newFileName;
                            }
                            catch (Exception ex)
                            {
                                // On failure the original local file name is used.
                                LogOutput.LogWriteAsync(LogOutput.Event.Request, "FileName Change Failed" + ex.Message);
                            }
                            #endregion

                            // A file of exactly 10485760 bytes still goes in one request; only
                            // larger files are sliced, so the sliced path needs at least two
                            // reads.
                            if (length <= BUFFER_SIZE)
                            {
                                LogOutput.LogWriteAsync(LogOutput.Event.Request, "Use regular approach.");

                                try
                                {
                                    // FileShare.ReadWrite lets the file be read while another
                                    // process holds it open for writing.
                                    using var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                                    LogOutput.LogWriteAsync(LogOutput.Event.Request, "Before: var fileParames = new FileCreationInformation()~clientContext.ExecuteQueryAsync().");
                                    // Create the file info                                    
                                    var fileParames = new FileCreationInformation
                                    {
                                        ContentStream = stream,
                                        Url = strFileName,
                                        Overwrite = overwrite,
                                    };
                                    // Upload the file to the specified folder                                    
                                    var uploadFile = uploadFolder.Files.Add(fileParames);
                                    // This ExecuteQuery sends the queued Add with the stream
                                    // content and loads the created file; the stream must still be
                                    // open then, which the using declaration ensures until the end
                                    // of this try block.
                                    clientContext.Load(uploadFile);
                                    clientContext.ExecuteQuery();
                                    // Progress is (bytes sent so far for this file, position of
                                    // the file in the list); IndexOf returns the first match, so a
                                    // path listed twice reports its first position.
                                    progress.Report((length, filePathList.IndexOf(filePath)));

                                    clientContext.ExecuteQuery();
                                    // The returned URL names the folder, not the uploaded file.
                                    result = (true, GetFullUrl(uploadFolder));

                                    LogOutput.LogWriteAsync(LogOutput.Event.Request, "BAfter: var fileParames = new FileCreationInformation()~clientContext.ExecuteQueryAsync().");
                                }
                                catch (Exception ex)
                                {
                                    LogOutput.LogWriteAsync(LogOutput.Event.Request, $"SharePoint Online onece Upload Result in Exception:{ex.Message}");
                                }
                            }
                            else
                            {
                                LogOutput.LogWriteAsync(LogOutput.Event.Request, "Use large file upload approach.");

                                // One upload id ties together the StartUpload, ContinueUpload,
                                // FinishUpload and CancelUpload calls for this file.
                                var id = Guid.NewGuid();
                                Microsoft.SharePoint.Client.File largeFile = null;
                                FileStream fs = null;
                                try
                                {
                                    fs = System.IO.File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                                    using (var br = new BinaryReader(fs))
                                    {
                                        var buffer = new byte[BUFFER_SIZE];
                                        byte[] lastBuffer = null;
                                        long fileoffset = 0;
                                        long totalBytesRead = 0;
                                        var startUpload = true;
                                        var last = false;
                                        int bytesRead = 0;

                                        // Worked example for a 26214400-byte file: read 1 gives
                                        // 10485760 bytes and starts the upload, and read 2 brings
                                        // the total to 20971520 and continues it. Read 3 gives
                                        // 5242880 bytes, which makes the total equal length, and
                                        // those bytes finish the upload. The next read returns 0
                                        // and ends the loop.
                                        while ((bytesRead = br.Read(buffer, 0, buffer.Length)) > 0)
                                        {
                                            // This running total for the current file is compared
                                            // with the length measured earlier to spot the last
                                            // slice.
                                            totalBytesRead += bytesRead; //(長檔案需要塞迴圈中)
                                            // Reported as soon as a slice has been read, before it
                                            // is sent.
                                            progress.Report((totalBytesRead, filePathList.IndexOf(filePath)));

                                            LogOutput.LogWriteAsync(LogOutput.Event.Request, $"totalBytesRead= {totalBytesRead:N0} bytes");

                                            // Only an exact match with the earlier length marks
                                            // the last slice; if the file's size changed since it
                                            // was measured, FinishUpload is never reached and this
                                            // file does not set result.
                                            if (totalBytesRead == length)
                                            {
                                                last = true;
                                                // Copy to a new buffer that has the correct size.
                                                lastBuffer = new byte[bytesRead];
                                                // FinishUpload must receive only the bytes actually
                                                // read, not the whole reused 10 MiB buffer.
                                                Array.Copy(buffer, 0, lastBuffer, 0, bytesRead);

                                                LogOutput.LogWriteAsync(LogOutput.Event.Request, "last = true: You've reached the end of the file.");
                                            }

                                            // startUpload is tested before last, so the first
                                            // slice always starts the upload; because sliced files
                                            // are larger than the buffer, the first slice is never
                                            // the last.
                                            if (startUpload)
                                            {
                                                using (var contentStream = new MemoryStream())
                                                {
                                                    // Create the file info                                    
                                                    var fileinfo = new FileCreationInformation
                                                    {
                                                        ContentStream = contentStream,
                                                        Url = strFileName,
                                                        Overwrite = overwrite,
                                                    };
                                                    // Upload the file to the specified folder
                                                    largeFile = uploadFolder.Files.Add(fileinfo);
                                                    // Start upload by uploading the first slice.                                    
                                                    LogOutput.LogWriteAsync(LogOutput.Event.Request, "Start upload by uploading the first slice.");
                                                    // The whole buffer is wrapped; for the first slice
                                                    // it is full because the file is larger than the
                                                    // buffer.
                                                    using (var s = new MemoryStream(buffer))
                                                    {
                                                        // StartUpload returns a ClientResult whose Value is
                                                        // filled only by the ExecuteQuery below; that value
                                                        // is the offset at which the next slice must start.
                                                        var bytesUploaded = largeFile.StartUpload(id, s);
                                                        LogOutput.LogWriteAsync(LogOutput.Event.Request, $"uploadFile.StartUpload({id}, s)");
                                                        clientContext.ExecuteQuery();                                                       
                                                        fileoffset = bytesUploaded.Value;
                                                    }
                                                    // You can only start the upload once.
                                                    LogOutput.LogWriteAsync(LogOutput.Event.Request, "You can only start the upload once.");
                                                    startUpload = false;
                                                }
                                            }
                                            else if (last)
                                            {
                                                LogOutput.LogWriteAsync(LogOutput.Event.Request, "Is this the last slice of data.");
                                                // Is this the last slice of data?
                                                using (var s = new MemoryStream(lastBuffer))
                                                {
                                                    // End sliced upload by calling FinishUpload
                                                    largeFile = largeFile.FinishUpload(id, fileoffset, s);
                                                    LogOutput.LogWriteAsync(LogOutput.Event.Request, $"uploadFile.FinishUpload({id}, {fileoffset}, {s})");
                                                    // ExecuteQuery commits the file, using the offset
                                                    // reached so far and the final bytes, and only after
                                                    // it returns is success recorded.
                                                    clientContext.ExecuteQuery();
                                                    result = (true, GetFullUrl(uploadFolder));                                                    
                                                }
                                            }
                                            else
                                            {
                                                // Middle slices pass the offset returned by the
                                                // previous call, and the value this call returns
                                                // becomes the offset for the next slice.
                                                LogOutput.LogWriteAsync(LogOutput.Event.Request, "Continue sliced upload.");
                                                // Continue sliced upload.
                                                using (var s = new MemoryStream(buffer))
                                                {
                                                    // Continue sliced upload
                                                    var bytesUploaded= largeFile.ContinueUpload(id, fileoffset, s);
                                                    LogOutput.LogWriteAsync(LogOutput.Event.Request, $"uploadFile.ContinueUpload({id}, {fileoffset}, {s}).");
                                                    // Execute ClientContext
                                                    clientContext.ExecuteQuery();
                                                    // Update fileoffset for the next slice
                                                    fileoffset = bytesUploaded.Value;
                                                    LogOutput.LogWriteAsync(LogOutput.Event.Request, $"Update fileoffset for the next slice;fileoffset= {fileoffset:N0} bytes.");                                                                                              
                                                }
                                            }

                                            // Checked after each slice is sent. CancelUpload and
                                            // DeleteObject are queued and sent in one
                                            // ExecuteQuery, and the slice loop stops without this
                                            // file setting result; the outer loop then ends at its
                                            // next cancellation check.
                                            if (cancellationToken.IsCancellationRequested)
                                            {
                                                LogOutput.LogWriteAsync(LogOutput.Event.Request, "backgroundWorker.CancellationPending");
                                                largeFile.CancelUpload(id);
                                                LogOutput.LogWriteAsync(LogOutput.Event.Request, $"uploadFile.CancelUpload({id}).");
                                                largeFile.DeleteObject();
                                                clientContext.ExecuteQuery();
                                                LogOutput.LogWriteAsync(LogOutput.Event.Request, "Cancel sliced upload by calling CancelUpload.");
                                                break;
                                            }                                            
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Any failure while reading or sending is only logged; result
                                    // keeps its earlier value.
                                    LogOutput.LogWriteAsync(LogOutput.Event.Request, "SharePoint Online sliced upload Result in Exception: " + ex.Message);
                                }
                                finally
                                {
                                    if (fs != null)
                                    {
                                        fs.Dispose();
                                    }
                                }
                            }

                            if (cancellationToken.IsCancellationRequested)
                            {
                                LogOutput.LogWriteAsync(LogOutput.Event.Request, "cancellationToken.IsCancellationRequested");
                            }
                            // Ends the batch when this file failed and no earlier file succeeded;
                            // after any success it no longer triggers.
                            if (!result.Item1)
                            {
                                break;
                            }                            
                        }
                    }
                }
			}
			LogOutput.LogWriteAsync(LogOutput.Event.Request, "End: public bool UpLoading().\r\n");

            return result;
		}

        private string GetFullUrl(Microsoft.SharePoint.Client.Folder currentFolder)
        {
            // Refresh currentFolder;
            this.clientContext.Load(currentFolder, f => f.ServerRelativeUrl);
            this.clientContext.ExecuteQuery();

            var uri = new Uri(this.siteUrl);
            var baseUrl = this.siteUrl.StartsWith("https://") ? "https://" + uri.Authority : "http://" + uri.Authority;
            return baseUrl + currentFolder.ServerRelativeUrl;            
        }

        public static (string, string) parseURL(string originalURL)
        {
            var workUrl = originalURL.Trim();
            var folderPath = string.Empty;

            // get url protocol -- http://  or https://
            var urlHeadText = "";
            var urlPath = "";

            var protocalMatch = System.Text.RegularExpressions.Regex.Match(workUrl, @"^(https?://)");
            if (protocalMatch.Success)
            {
                var protocol = protocalMatch.Value;
                workUrl = workUrl.Substring(protocol.Length);
                LogOutput.LogWriteAsync(LogOutput.Event.Request, "WorkURL.Starts With :http://or https:// Url:" + workUrl);

                // Example: "Shared%20Documents" becomes "Shared Documents", so the folder path
                // carries the real library and folder names.
                workUrl = UrlDecode(workUrl);
                LogOutput.LogWriteAsync(LogOutput.Event.Request, "UrlDecode:" + workUrl);

                // The trailing empty alternative lets this regex match any string, so Success
                // alone tells nothing; group 1 succeeds only when the text starts with a host
                // part, meaning everything up to the first '/', '?' or '#'.
                var aspxMatch = System.Text.RegularExpressions.Regex.Match(workUrl, @"^([^/?#]+)(\?|#|/|$)|");
                if (aspxMatch.Success && aspxMatch.Groups[1].Success)
                {
                    // Example: "host/sites/team/Shared Documents/Forms/AllItems.aspx" gives
                    // urlHeadText "host" and leaves "/sites/team/Shared
                    // Documents/Forms/AllItems.aspx".
                    urlHeadText = aspxMatch.Groups[1].Value;
                    workUrl = workUrl.Substring(urlHeadText.Length);
                    LogOutput.LogWriteAsync(LogOutput.Event.Request, "aspxMatchURL :" + workUrl);

                    // Only a /sites/<name>/ prefix including its trailing slash is recognized; it
                    // joins the site URL and is cut from workUrl, while other paths leave urlPath
                    // empty.
                    var pathMatch = System.Text.RegularExpressions.Regex.Match(workUrl, @"^(\/sites\/[^\/]+\/)");
                    if (pathMatch.Success)
                    {
                        urlPath = pathMatch.Groups[1].Value;
                        workUrl = workUrl.Substring(urlPath.Length);
                    }

                    // Parameter names are matched case-sensitively, the first RootFolder or id
                    // occurrence wins, and its value ends at the next '&' or '#'.
                    var queryMatch = System.Text.RegularExpressions.Regex.Match(workUrl, @"[?&](RootFolder|id)=([^&#]*)");
                    if (queryMatch.Success)
                    {
                        // The query value repeats the "/sites/<name>/" prefix, so that prefix is
                        // cut from its front when present, along with any leading '/'. Example: with
                        // urlPath "/sites/team/", the value "/sites/team/Shared Documents/A" gives
                        // "Shared Documents/A".
                        var queryValue = queryMatch.Groups[2].Value;
                        folderPath = (queryValue.StartsWith(urlPath, StringComparison.OrdinalIgnoreCase) ? queryValue.Substring(urlPath.Length) : queryValue).TrimStart('/');
                        LogOutput.LogWriteAsync(LogOutput.Event.Request, "queryMatchUrl :" + workUrl);
                    }

                    if (queryMatch.Success == false)
                    {
                        var formsMatch = System.Text.RegularExpressions.Regex.Match(workUrl, @"^(.*?)(/Forms)([^/#?]*)(#.*)?");
                        if (formsMatch.Success)
                        {
                            folderPath = formsMatch.Groups[1].Value;
                        }

                        // This applies only when workUrl starts with "_layouts/" with no leading
                        // slash, as after a /sites/<name>/ prefix was cut; group 2 stops at the
                        // next '/', '?' or '#', and group 3 needs a '#' right after it.
                        var layoutsMatch = System.Text.RegularExpressions.Regex.Match(workUrl, @"^(_layouts/)([^/#?]*)(#.*)?");
                        if (layoutsMatch.Success)
                        {
                            var layoutsPath = layoutsMatch.Groups[1].Value;
                            var layoutsQueryText = layoutsMatch.Groups[2].Value;
                            var layoutsAppendText = layoutsMatch.Groups[3].Success ? layoutsMatch.Groups[3].Value : string.Empty;

                            if (!string.IsNullOrEmpty(layoutsPath))
                            {
                                // Example: "_layouts/page.aspx#Docs" sets workUrl to "page.aspx"
                                // and folderPath to "Docs"; without a fragment there the folder
                                // path becomes empty, replacing anything taken from /Forms.
                                workUrl = layoutsQueryText;
                                folderPath = layoutsAppendText.Length > 0 ? layoutsAppendText.Substring(1) : string.Empty;
                            }
                            else if (layoutsQueryText.Contains("/"))
                            {
                                var lastSlashIndex = layoutsQueryText.LastIndexOf('/');
                                folderPath = lastSlashIndex > 0 ? layoutsQueryText.Substring(lastSlashIndex + 1) : layoutsQueryText;
                            }
                            LogOutput.LogWriteAsync(LogOutput.Event.Request, "pathMatchUrl :" + workUrl);

                            // A fragment that begins with the host text has that host text cut
                            // off.
                            if (!string.IsNullOrEmpty(folderPath) && folderPath.StartsWith(urlHeadText))
                            {
                                folderPath = folderPath.Substring(urlHeadText.Length);
                                LogOutput.LogWriteAsync(LogOutput.Event.Request, "folderURL :" + workUrl);
                            }
                        }
                    }
                }

                else
                {
                    // Reached when nothing follows the protocol or the text after it starts with
                    // '/', '?' or '#'. Every group is optional, so the match always succeeds. A
                    // fragment gives the folder path without its '#', a query replaces it without
                    // its '?', and a path with neither gives "/".
                    var generalMatch = System.Text.RegularExpressions.Regex.Match(workUrl, @"^(/[^?#]*)?(\?[^#]*)?(#.*)?");
                    if (generalMatch.Success)
                    {
                        LogOutput.LogWriteAsync(LogOutput.Event.Request, "generalMatchURL :" + workUrl);
                        urlHeadText = generalMatch.Groups[1].Success ? generalMatch.Groups[1].Value : string.Empty;
                        workUrl = generalMatch.Groups[2].Success ? generalMatch.Groups[2].Value : string.Empty;
                        folderPath = generalMatch.Groups[3].Success ? generalMatch.Groups[3].Value.Substring(1) : (urlHeadText.Length > 0 ? (workUrl.Length > 0 ? workUrl.Substring(1) : "/") : string.Empty);

                        if (!string.IsNullOrEmpty(workUrl) && workUrl.StartsWith("?"))
                        {
                            folderPath = workUrl.Substring(1);
                            LogOutput.LogWriteAsync(LogOutput.Event.Request, "folderURL :" + workUrl);
                        }
                    }
                }

                // The site URL keeps the original protocol, and urlPath is empty unless a
                // /sites/<name>/ prefix was found.
                return (protocol + urlHeadText + urlPath, folderPath);
            }

            // Without a recognized protocol, the trimmed input becomes the site URL and no folder
            // path is derived.
            return (workUrl, string.Empty);
        }

        /// <summary>
        /// UTF-8 is used so that runs of %XX bytes are read as UTF-8 sequences.
        /// </summary>
        private static string UrlDecode(string value)
        {
            return UrlDecode(value, Encoding.UTF8);
        }
        
        /// <summary>
        /// Returns null for null. Each input char yields at most one output char or byte, so
        /// buffers sized to the input length cannot overflow. '+' becomes a space, "%XX" a byte and
        /// "%uXXXX" a UTF-16 char.
        /// </summary>
        private static string UrlDecode(string value, Encoding encoding)
        {
            if (value == null)
            {
                return null;
            }

            var length = value.Length;
            var decoder = new UrlDecoder(length, encoding);

            for (var i = 0; i < length; ++i)
            {
                var ch = value[i];
                if (ch == '+')
                {
                    ch = ' ';
                    AddCharacter(decoder, ch);
                    continue;
                }

                // A '%' among the last two characters has no room for two hex digits and is kept
                // as a literal, e.g. "a%4" stays "a%4".
                if (ch != '%' || i >= length - 2)
                {
                    AddCharacter(decoder, ch);
                    continue;
                }

                // For "%uXXXX" the four digits start two places past '%' and i later moves five
                // places; for "%XX" the two digits start one place past it and i moves two; the i
                // < length - 5 test ensures all four %u digits exist.
                var index = i;
                int startIndex;
                int endIndex;

                //if is \u00XX
                if (value[i + 1] == 'u' && i < length - 5)
                {
                    index += 2;
                    startIndex = 4;
                    endIndex = 5;
                }
                else
                {
                    index += 1;
                    startIndex = 2;
                    endIndex = 2;
                }

                // Convert.ToInt32 with base 16 throws FormatException on non-hex digits such as
                // "%zz", and UrlDecode does not catch it.
                var codePoint = Convert.ToInt32(value.Substring(index, startIndex), 16);

                // A zero value such as "%00" is not decoded: the '%' is kept and its digits are
                // copied as ordinary characters on the following passes.
                if (codePoint > 0)
                {
                    i += endIndex;
                    if (startIndex == 2)
                    {
                        // Bytes wait in the byte buffer so that the escapes of one multi-byte
                        // UTF-8 sequence, e.g. "%C3%A9", are decoded together at the next flush.
                        decoder.AddByte((byte)codePoint);
                    }
                    else
                    {
                        // A %u value is one UTF-16 unit; AddChar flushes pending bytes first so
                        // that output order matches input order.
                        decoder.AddChar((char)codePoint);
                    }
                }
                else
                {
                    AddCharacter(decoder, ch);
                }
            }

            // Passing true makes ValidateString return the decoded text unchanged.
            return ValidateString(decoder.GetString(), true);
        }

        /// <summary>
        /// Returns input unchanged when the flag is set or the input is empty. Otherwise, from the
        /// first surrogate on, a lone low surrogate and a high surrogate not followed by a low one
        /// become U+FFFD, and valid pairs are kept.
        /// </summary>
        private static string ValidateString(string input, bool skipUtf16Validation)
        {
            if (skipUtf16Validation || string.IsNullOrEmpty(input))
            {
                return input;
            }

            var invalidCharIndex = -1;

            for (var i = 0; i < input.Length; i++)
            {
                if (char.IsSurrogate(input[i]))
                {
                    invalidCharIndex = i;
                    break;
                }
            }

            if (invalidCharIndex < 0)
            {
                return input;
            }

            var chArray = input.ToCharArray();

            for (var i = invalidCharIndex; i < chArray.Length; i++)
            {
                char ch = chArray[i];
                if (char.IsLowSurrogate(ch))
                {
                    chArray[i] = '\xfffd';
                }
                else if (char.IsHighSurrogate(ch))
                {
                    if (i + 1 < chArray.Length && char.IsLowSurrogate(chArray[i + 1]))
                    {
                        i += 1;
                    }
                    else
                    {
                        chArray[i] = '\xfffd';
                    }
                }
            }

            return new string(chArray);
        }

        /// <summary>
        /// Collects UrlDecode output in input order: ASCII chars and %XX bytes pile up in the byte
        /// buffer and are turned into chars with the given encoding whenever a char is added or the
        /// string is requested.
        /// </summary>
        private class UrlDecoder
        {
            private int _bufferSize;

            /// <summary>
            /// Count of chars written so far, and also the next write position in _charBuffer.
            /// </summary>
            private int _numChars;
            private char[] _charBuffer;

            /// <summary>
            /// Bytes waiting to be decoded; FlushBytes resets it to zero.
            /// </summary>
            private int _numBytes;
            private byte[] _byteBuffer;

            private Encoding _encoding;

            private void FlushBytes()
            {
                if (_numBytes > 0)
                {
                    // Decoded chars are appended at _numChars; the decoder yields no more chars
                    // than bytes, so the char buffer, sized to the input, keeps room.
                    _numChars += _encoding.GetChars(_byteBuffer, 0, _numBytes, _charBuffer, _numChars);
                    _numBytes = 0;
                }
            }

            internal UrlDecoder(int bufferSize, Encoding encoding)
            {
                _bufferSize = bufferSize;
                _encoding = encoding;

                _charBuffer = new char[bufferSize];
                // byte buffer created on demand
            }

            internal void AddChar(char ch)
            {
                if (_numBytes > 0)
                {
                    FlushBytes();
                }

                _charBuffer[_numChars++] = ch;
            }

            internal void AddByte(byte b)
            {
                if (_byteBuffer == null)
                {
                    // Allocated at the first byte, with the same size as the input, since every
                    // input char can end up as one byte.
                    _byteBuffer = new byte[_bufferSize];
                }

                _byteBuffer[_numBytes++] = b;
            }

            internal string GetString()
            {
                if (_numBytes > 0)
                {
                    FlushBytes();
                }

                if (_numChars > 0)
                {
                    return new string(_charBuffer, 0, _numChars);
                }

                // Empty input, or input that decodes to nothing, gives the empty string.
                return string.Empty;
            }
        }

        /// <summary>
        /// Chars below 0x80 go through the byte buffer so that plain ASCII between escapes joins
        /// the same decoding run; any other char is appended directly after pending bytes are
        /// flushed.
        /// </summary>
        private static void AddCharacter(UrlDecoder decoder, char c)
        {
            // Masking with 0xff80 leaves zero only for values 0 through 0x7F, e.g. 'A' (0x41)
            // gives 0 while 0xE9 gives 0x80.
            if ((c & 0xff80) == 0) //1000 0000
            {
                decoder.AddByte((byte)c);
            }
            else
            {
                decoder.AddChar(c);
            }
        }

        /// <summary>
        /// 開啟URL
        /// </summary>
        /// <param name="url"></param>
        public bool OpenPage(string url)
        {
            // Any exception from Process.Start becomes false, so true means only that the call
            // threw nothing.
            try
            {
                System.Diagnostics.Process.Start(url);
            }
            catch
            {
                return false;
            }

            return true;
        }
    }
}
