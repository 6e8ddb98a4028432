/*
 * Declares what SharePointService needs from a server connection: read the version string, verify
 * a URL, upload local files into an optional folder with progress and log callbacks, and cancel an
 * upload.
 */
using System;
using System.Collections.Generic;
using Microsoft.SharePoint.Client;

namespace SharePointService
{
    public interface ISharePointServerConnection
    {
        string CheckVersion(string sharePointUrl, System.Action<string, LogLevel> logger);

        void VerifyConnection(string sharePointURL, Action<string, LogLevel> logger);

        void Upload(string sharePointURL, List<string> filePathList, Action<int, int> progressCallback, Action<string, LogLevel> logger, string SpecifiedFolderName = "", bool isOverwrite = false);

        void CancelUpload();

    }
}
