/*
 * Wraps a web storage folder so a local file can be uploaded with a name and MIME type taken from
 * its path, and so the folder's page can be opened. Upload builds the metadata, opens the file
 * read-only and, when overwriting is off and a rename rule is given, first lists the folder's
 * children to pick a free name. Service results are turned into ElravoErrorInfo, and any exception
 * is wrapped as a WebStorageService_Error.
 */
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Libraries.Common.Cloud;
using Elravo.Libraries.WinDesktop.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using WebStorageService;

namespace Elravo.Libraries.Cloud
{
    public class WebStorageFolderWrapper : IWebStorageFolderWrapper
    {
        private readonly IWebStorageFolder webStorageFolder;
        /// <summary>
        /// Keys hold the leading dot because Path.GetExtension returns it, and they are lowercase
        /// because CreateMetaData lowercases the extension before lookup.
        /// </summary>
        private static readonly Dictionary<string, string> ExtensionToMimeTypeDic = new Dictionary<string, string>
        {
            {".jpeg","image/jpeg" },
            {".jpg","image/jpeg" },
            {".png","image/png" },
            {".pdf","application/pdf" },
            {".tif","image/tiff"  },
            {".tiff","image/tiff" },
            {".bmp","image/bmp"  },
            {".txt","text/plain" },
            {".rtf","application/rtf" },
        };

        public string Name => webStorageFolder.Name;

        public string ID => webStorageFolder.ID;

        internal WebStorageFolderWrapper(IWebStorageFolder webStorageFolder)
        {
            this.webStorageFolder = webStorageFolder;
        }

        public async Task<ElravoErrorInfo> Upload(string filePath, CancellationToken token, FileNameRule fileNameRule, bool overwrite = true)
        {
            try
            {
                var metaData = CreateMetaData(filePath);
                using (var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    var newFileName = metaData.FileName;

                    //上書きせず、リネームルールが指定されている場合
                    if (!overwrite && fileNameRule != null)
                    {
                        // The child count is fetched first so that one GetChildren call can
                        // request every child from index 0.
                        var counts = await webStorageFolder.GetChildCount(token);
                        var children = await webStorageFolder.GetChildren(0, counts.ResultObj, token);
                        // If listing fails, the upload still goes ahead under the original name.
                        if (children.ResultCode == ResultCode.Success)
                        {
                            var files = children.ResultObj.Files;
                            int count = 1;
                            // The name match ignores case. Each candidate comes from the original
                            // name with a rising counter, never from the previous candidate, and
                            // the loop runs until no existing file matches.
                            while (files.FirstOrDefault(x => x.Name.Equals(newFileName, StringComparison.OrdinalIgnoreCase)) != null)
                            {
                                newFileName = FileNameRuleService.GetFileNameByFileNameRule(metaData.FileName, fileNameRule, count);
                                count++;
                            }
                            metaData.FileName = newFileName;
                        }
                    }
                    var result = await webStorageFolder.UploadFrom(stream, metaData, token);
                    return result.ConvertToElravoErrorInfo();
                }
            }
            catch (Exception ex)
            {
                // This also catches failures from opening the local file, such as a missing path.
                return new ElravoErrorInfo(new ElravoCoreException(ex, ElravoCoreErrorCode.WebStorageService_Error));
            }
        }

        public static MetaData CreateMetaData(string filePath)
        {
            return new MetaData
            {
                FileName = Path.GetFileName(filePath),
                MimeType = ConvertToMimeType(Path.GetExtension(filePath).ToLower()),
            };
        }

        public async Task<ElravoErrorInfo> OpenPage()
        {
            var result = await webStorageFolder.OpenPage().ConfigureAwait(false);
            return result.ConvertToElravoErrorInfo();
        }


        private static string ConvertToMimeType(string extension)
        {
            // A missing or unlisted extension, including the empty string, falls back to
            // application/octet-stream.
            if (!ExtensionToMimeTypeDic.TryGetValue(extension, out var mimeType))
            {
                //不明な場合はこれ
                return "application/octet-stream";
            }
            return mimeType;
        }
    }
}
