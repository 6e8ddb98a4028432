/*
 * Plain value types describe an image's pixel size, resolution and integer format code, and pair
 * that description with a file path.
 */
using System;

namespace Elravo.Libraries.Converter
{
    public struct ImageInfo
    {
        public uint Width { get; set; }
        public uint Height { get; set; }
        public uint ResolutionX { get; set; }
        public uint ResolutionY { get; set; }
        public int Format { get; set; }
    }

    public struct FileImage
    {
        public string Path { get; set; }
        public ImageInfo ImageInfo { get; set; }
    }

}
