/*
 * Passes a zipped resource name and assembly straight to
 * BrZippedResourceHandler.GetMemoryStreamOfFirstFile and returns its MemoryStream unchanged.
 */
using System.IO;
using Norvirex.Common;
using System.Reflection;

namespace Elravo.ADK.Utility
{
    public static class ZippedResourceUtil
    {
		public static MemoryStream GetMemoryStreamOfFirstFile(string zippedResourceName, Assembly assembly)
		{
            return BrZippedResourceHandler.GetMemoryStreamOfFirstFile(zippedResourceName, assembly);
        }
    }
}
