using System;
using System.Security.Permissions;

namespace Elravo.Libraries.Windows.ShortcutLink
{
    using IPersistFile = System.Runtime.InteropServices.ComTypes.IPersistFile;

    /// <summary>
    /// Provides a static method to create an Internet Shortcut or standard Windows shortcut.
    /// </summary>
    public static class LinkCreator
    {
        /// ----------------------------------------------------------------------------------
        /// <summary>
        /// Creates a Shortcut onto an Internet URL or a standard shortcut onto a file.
        /// </summary>
        /// <param name="fileName">The file name of the shortcut object to create - may or 
        /// may not end in .url.</param>
        /// <param name="url">The URL that the shortcut should refer to. This may be of the forms:
        /// <list type="bullet">
        ///		<item>
        ///			<description>An absolute Internet URL</description>
        ///			<description>A local file - drivespec, UNC syntax, etc.</description>
        ///		</item>
        /// </list></param>
        /// <param name="reverseSlashes">If True, all forward slashes will be reversed to backslashes prior
        /// to creating the shortcut.</param>
        /// ----------------------------------------------------------------------------------
        [SecurityPermission(SecurityAction.LinkDemand , Flags = SecurityPermissionFlag.UnmanagedCode)]
        public static void Create(string fileName , string url , bool reverseSlashes)
        {
        }
    }
}
