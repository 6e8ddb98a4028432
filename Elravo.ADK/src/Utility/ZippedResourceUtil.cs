using System.IO;
using System.Reflection;
using Norvirex.Common.Util;

using Norvirex.Common;

namespace Elravo.ADK.Utility
{
    /// <summary>
    /// Forwards to the kit's zipped resource handler.
    /// </summary>
    public static class ZippedResourceUtil
    {
        /// <summary>
        /// Get the memory stream of the first file in the zipped resource.
        /// </summary>
        /// <param name="zippedResourceName">The resource name of the zipped resource.</param>
        /// <param name="assembly">The assembly which contains the resource.</param>
        /// <returns>If succeeded, the memory stream of a file contained in the zipped resource will be returned. Otherwise, null will be returned.</returns>
        public static MemoryStream GetMemoryStreamOfFirstFile(string zippedResourceName, Assembly assembly)
        {
            return BrZippedResourceHandler.GetMemoryStreamOfFirstFile(zippedResourceName, assembly);
        }
    }
}
