/*
 * Provides the shortcut information service on this platform; GetDocumentFolder returns a
 * ShortcutInfo built by its parameterless constructor.
 */
using Elravo.UI.Core.Services;
using System;
using System.Collections.Generic;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// ショートカット情報取得サービス
    /// </summary>
    public class ShortcutListService : IShortcutListService
    {
        public string GetDisplayDirectoryName(IDirectory path)
        {
            throw new NotImplementedException();
        }

        public string GetDisplayDirectoryNameWithoutShortcutConvert(IDirectory path)
        {
            throw new NotImplementedException();
        }

        public ShortcutInfo GetDocumentFolder()
        {
            // A new instance is returned on every call, so callers never share state through the
            // returned object.
            return new ShortcutInfo();
        }

        public List<ShortcutInfo> GetShortcutDriveList()
        {
            throw new NotImplementedException();
        }

        public List<ShortcutInfo> GetShortcutFolderList(PrintSource printSource)
        {
            throw new NotImplementedException();
        }

        public bool IsReady(ShortcutInfo shotrcutInfo)
        {
            throw new NotImplementedException();
        }
    }
}
