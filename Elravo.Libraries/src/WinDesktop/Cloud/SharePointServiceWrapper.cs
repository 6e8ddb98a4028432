/*
 * Adapts a lazily created SharePointService to ISharePointServiceWrapper. Cancel, Upload and
 * VerifyConnection each forward to that instance and rethrow failures: library exceptions keep
 * their error code via the Convert extension, and anything else gets the
 * S00/SharePointConnect/Undefined codes. The service is constructed with whatever logger and
 * server connection are set at first use, so SetLogger and InjectServerConnection only affect it
 * if they are called before then. When overwriting is off, Upload renames local files so they
 * don't clash with names already on the server.
 */
using Elravo.Libraries.Common.Cloud;

using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Libraries.WinDesktop.Util;

using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;


namespace Elravo.Libraries.WinDesktop.Cloud
{
	/// <summary>
	/// Adapts SharePointService to ISharePointServiceWrapper, rethrowing every failure as
	/// ElravoCoreException so callers see only the app's own error codes.
	/// </summary>
	public class SharePointServiceWrapper : ISharePointServiceWrapper
    {
        /// <summary>
        /// Guards only the lazy creation in the getter; the setter and InjectServerConnection do
        /// not take it.
        /// </summary>
        private readonly object _lockobj = new object();
        private Action<string, SharePointService.LogLevel> _logger;
        private SharePointService.ISharePointServerConnection _serverConnection;
        private SharePointService.SharePointService _serviceInstance;

        private SharePointService.SharePointService ServiceInstance
        {
            get
            {
                // The first access captures the current _logger and _serverConnection values;
                // later changes to those fields don't reach an instance that already exists.
                lock (_lockobj)
                    return _serviceInstance ?? (_serviceInstance = new SharePointService.SharePointService(_logger, _serverConnection));
            }
            // Setting null makes the next get build a new instance from the current field values.
            set { _serviceInstance = value; }
        }


        public void Cancel()
        {
            try
            {
                // If no upload has run yet, this call creates a service just to cancel it, after
                // which InjectServerConnection returns false.
                ServiceInstance.Cancel();
            }
            catch (SharePointService.SharePointServiceException se)
            {
                throw new ElravoCoreException( se,se.ErrorCode.Convert(),null);
            }
            catch (Exception e)
            {
                throw ElravoCoreException.ConvertToElravoCoreException(e,
                    FunctionCode.S00,
                    MajorCode.SharePointConnect,
                    MinorCode.Undefined);
            }
        }

        public bool OpenPage(string url)
        {
            try
            {
                // Any exception from starting the URL yields false; true only means Process.Start
                // did not throw.
                Process.Start(url);
                
            }
            catch
            {
                return false;
            }
            return true;
        }

        public void SetLogger(Action<string, LogLevelForSharePointService> logger)
        {
            try
            {
                // The lambda captures the caller's logger, so a null logger drops messages
                // silently; each level is converted before it is passed on.
                _logger = (s, ll) => { logger?.Invoke(s, ll.Convert()); };
            }
            catch
            {
                // ignored
            }
        }

        public void Upload(
            string sharePointURL,
            List<string> filePathList, 
            bool shouldOverwrite ,
            Action<int, int> progressCallback,
            FileNameRule fileNameRule)
        {
            try
            {
                ServiceInstance.Upload(
                    sharePointURL,
                    filePathList,
                    progressCallback: progressCallback,
                    isOverwrite: shouldOverwrite,
                    checkFileListFunc: (filelistOnServer, orignalfilePathList) =>
                    {
                        // With overwrite on, the server listing is ignored and the paths are
                        // returned unchanged.
                        if (shouldOverwrite)
                        {
                            return orignalfilePathList;
                        }
                           
                        var newFilePaths = new List<string>();
                        // Shared across all files rather than reset for each one: if a.pdf and
                        // b.pdf both clash, b.pdf's first attempt already uses count 2.
                        var renameCount = 1;
                        for (var i = 0; i < orignalfilePathList.Count; i++)
                        {
                            var fullpath = orignalfilePathList[i];
                            var newfileName = Path.GetFileName(fullpath);
                            var dirName = Path.GetDirectoryName(fullpath);

                            // The second test is a substring match on names already chosen in this
                            // pass: if xa.pdf was chosen earlier, a.pdf is renamed even though no
                            // name is the same.
                            while (filelistOnServer.Contains(newfileName) ||
                                newFilePaths.FindIndex(x => Path.GetFileName(x).Contains(newfileName)) > -1)
                            {
                                // Each attempt starts from the original file name, not the
                                // previous attempt, with a higher count; the loop ends only once
                                // the rule produces a name that passes both checks.
                                newfileName = FileNameRuleService.GetFileNameByFileNameRule(
                                    Path.GetFileName(orignalfilePathList[i]), fileNameRule, renameCount);
                                renameCount++;
                            }
                            // Only the file name changes: the original directory is kept, and the
                            // output has the same order and length as the input.
                            newFilePaths.Add(Path.Combine(dirName, newfileName));
                        }

                        LogOutput.LogWriteAsync(LogOutput.Event.DEV_ERROR_STOP, $"CheckFileListFunc", LogOutput.TypeDebug, null,
                            objects: new object[] { filelistOnServer, orignalfilePathList, newFilePaths });
                        return newFilePaths;
                    });
            }
            catch (SharePointService.SharePointServiceException se)
            {
                // This catch comes before the general one so that library errors keep their own
                // mapped code instead of Undefined.
                throw new ElravoCoreException(se, se.ErrorCode.Convert(),null);
            }
            catch (Exception e)
            {
                throw ElravoCoreException.ConvertToElravoCoreException(e,
                    FunctionCode.S00,
                    MajorCode.SharePointConnect,
                    MinorCode.Undefined);
            }
        }

        public void VerifyConnection(string url)
        {
            try
            {
                ServiceInstance.VerifyConnection(url);
            }
            catch (SharePointService.SharePointServiceException se)
            {
                throw new ElravoCoreException( se,se.ErrorCode.Convert(), null);
            }
            catch (Exception e)
            {
                throw ElravoCoreException.ConvertToElravoCoreException(e,
                    FunctionCode.S00,
                    MajorCode.SharePointConnect,
                    MinorCode.Undefined);
            }
        }

        /// <summary>
        /// Takes effect only while no service instance exists and reports whether it did; it does
        /// not take the lock used by the getter.
        /// </summary>
        internal bool InjectServerConnection(SharePointService.ISharePointServerConnection connection)
        {
            if (_serviceInstance == null)
            {
                _serverConnection = connection;
                return true;
            }

            return false;
        }
    }
}
