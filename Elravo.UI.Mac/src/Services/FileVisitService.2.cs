/*
 * Lists the visible files directly inside a folder, without recursing into subfolders, as IFile
 * objects. EnumerateFiles opens the folder through EnumerateFileInfo, which turns exceptions into
 * a FileSystemError. On success it wraps the listing with GetIFileEnumerable, which drops hidden
 * files lazily. On any error the caller gets an empty sequence together with the error code.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AppKit;
using Foundation;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Services
{
    public partial class FileVisitService : IFileVisitService
    {
        public FileSystemResult<IEnumerable<IFile>> EnumerateFiles(IDirectory targetDirectory)
        {
            var directoryInfo = new DirectoryInfo(targetDirectory.Path);
            var fileInfoResult = EnumerateFileInfo(directoryInfo);
            if (fileInfoResult.Error == FileSystemError.None)
            {
                return new FileSystemResult<IEnumerable<IFile>>(GetIFileEnumerable(fileInfoResult.Value), FileSystemError.None);
            }

            return new FileSystemResult<IEnumerable<IFile>>(Enumerable.Empty<IFile>(), fileInfoResult.Error);
        }

        FileSystemResult<IEnumerable<FileInfo>> EnumerateFileInfo(DirectoryInfo info)
        {
            FileSystemError errorType;
            IEnumerable<FileInfo> fileInfos;
            try
            {
                // An IOException on the first call triggers one more attempt. A second failure,
                // like any other inner exception, is rethrown to the outer handlers, where
                // UnauthorizedAccessException maps to NoPermission and everything else to
                // UnknownError.
                try
                {
                    fileInfos = info.EnumerateFiles();
                }
                catch (IOException)
                {
                    fileInfos = info.EnumerateFiles();
                }
                catch (Exception e)
                {
                    throw e;
                }
                errorType = FileSystemError.None;
            }
            catch (UnauthorizedAccessException)
            {
                fileInfos = Enumerable.Empty<FileInfo>();
                errorType = FileSystemError.NoPermission;
            }
            catch (Exception)
            {
                fileInfos = Enumerable.Empty<FileInfo>();
                errorType = FileSystemError.UnknownError;
            }

            return new FileSystemResult<IEnumerable<FileInfo>>(
                   fileInfos,
                   errorType);
        }

        /// <summary>
        /// Runs only as the caller enumerates. A file whose attributes cannot be read is skipped
        /// rather than ending the sequence.
        /// </summary>
        IEnumerable<IFile> GetIFileEnumerable(IEnumerable<FileInfo> files)
        {
            foreach (var file in files)
            {
                bool isHidden;
                try
                {
                    isHidden = IsHidden(file);
                }
                catch
                {
                    continue;
                }

                if (!isHidden)
                {
                    yield return new FileImpl(file);
                }
            }
        }

        /// <summary>
        /// Reads the attributes from disk by path rather than from the cached FileInfo.
        /// </summary>
        bool IsHidden(FileSystemInfo fileInfo)
        {
            var attributes = File.GetAttributes(fileInfo.FullName);
            return (attributes & FileAttributes.Hidden) == FileAttributes.Hidden;
        }
    }
}
