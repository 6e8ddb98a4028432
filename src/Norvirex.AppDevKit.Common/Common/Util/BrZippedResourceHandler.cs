// Device kit lower layer (written from the kit's calls): reads a file packed as a zip in an assembly's embedded resources.
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;

namespace Norvirex.Common.Util
{
    public static class BrZippedResourceHandler
    {
        /// <summary>
        /// The first file of the zip embedded in assembly under zipResourceName, positioned at its
        /// start. A missing resource or an empty zip throws FileNotFoundException.
        /// </summary>
        public static MemoryStream GetMemoryStreamOfFirstFile(string zipResourceName, Assembly assembly)
        {
            using (var resource = assembly.GetManifestResourceStream(zipResourceName))
            {
                if (resource == null) throw new FileNotFoundException($"No resource {zipResourceName} in {assembly.GetName().Name}.");
                using (var zip = new ZipArchive(resource, ZipArchiveMode.Read))
                {
                    var first = zip.Entries.FirstOrDefault() ?? throw new FileNotFoundException($"The resource {zipResourceName} holds no file.");
                    var memory = new MemoryStream();
                    using (var entry = first.Open())
                    {
                        entry.CopyTo(memory);
                    }
                    memory.Position = 0;
                    return memory;
                }
            }
        }
    }
}
