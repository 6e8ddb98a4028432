using System;
using System.IO;
using System.Reflection;
using Elravo.Libraries.Util;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using Xunit;

namespace Elravo.Libraries.Mac.Tests
{
    public class ICCProfileHandlerForTiFFTests : IDisposable
    {
        readonly string path = Path.Combine(Path.GetTempPath(), "icc-" + Guid.NewGuid().ToString("N") + ".tif");
        readonly byte[] mono = { 1, 2, 3, 4, 5 }, color = { 6, 7, 8, 9, 10, 11 };

        public void Dispose() => File.Delete(path);

        /// <summary>A 2 x 2 grey little-endian TIFF: rows after the header, one strip or two (whose offsets are then
        /// stored before the directory), the directory, and its resolution value after it. Profiles are then inserted.</summary>
        byte[] InsertIntoTiff(int strips)
        {
            var s = new MemoryStream();
            var w = new BinaryWriter(s);
            w.Write("II*\0"u8);
            w.Write(strips == 1 ? 12 : 20);
            w.Write(new byte[] { 10, 20, 30, 40 });
            if (strips == 2) { w.Write(8); w.Write(10); }
            void Entry(ushort tag, ushort type, int count, int value) { w.Write(tag); w.Write(type); w.Write(count); w.Write(value); }
            w.Write((ushort)10);
            Entry(256, 3, 1, 2); Entry(257, 3, 1, 2); Entry(258, 3, 1, 8); Entry(259, 3, 1, 1); Entry(262, 3, 1, 1);
            Entry(273, 4, strips, strips == 1 ? 8 : 12); Entry(277, 3, 1, 1); Entry(278, 3, 1, 2 / strips);
            Entry(279, 3, strips, strips == 1 ? 4 : 2 | 2 << 16);
            Entry(282, 5, 1, (int)s.Length + 16);
            w.Write(0);
            w.Write(72); w.Write(1);
            File.WriteAllBytes(path, s.ToArray());
            Insert();
            return Pixels(0);
        }

        /// <summary>A little-endian TIFF of 2 x 2 grey pages, each directory (with an entry of type extraType when that
        /// is not 0) ahead of its rows, so its single strip offset is stored inline and points past the directory.</summary>
        void WriteTiff(ushort extraType, params byte[][] pages)
        {
            using var w = new BinaryWriter(File.Create(path));
            void Entry(ushort tag, ushort type, int count, int value) { w.Write(tag); w.Write(type); w.Write(count); w.Write(value); }
            w.Write("II*\0"u8);
            w.Write(8);
            int size = extraType == 0 ? 114 : 126;
            for (int p = 0; p < pages.Length; p++)
            {
                int at = 8 + p * (size + 4);
                w.Write((ushort)(extraType == 0 ? 9 : 10));
                Entry(256, 3, 1, 2); Entry(257, 3, 1, 2); Entry(258, 3, 1, 8); Entry(259, 3, 1, 1); Entry(262, 3, 1, 1);
                Entry(273, 4, 1, at + size); Entry(277, 3, 1, 1); Entry(278, 3, 1, 2); Entry(279, 3, 1, 4);
                if (extraType != 0) Entry(34665, extraType, 1, 0);
                w.Write(p + 1 < pages.Length ? at + size + 4 : 0);
                w.Write(pages[p]);
            }
        }

        void Insert() => typeof(ExtraColorProfileService).Assembly.GetType("Elravo.Libraries.Converter.ICCProfileHandlerForTiFF")
            .GetMethod("Insert", BindingFlags.Static | BindingFlags.NonPublic, new[] { typeof(string), typeof(byte[]), typeof(byte[]) })
            .Invoke(null, new object[] { path, color, mono });

        byte[] Pixels(int page)
        {
            using var image = Image.Load<L8>(path);
            var pixels = new byte[4];
            image.Frames[page].CopyPixelDataTo(pixels);
            return pixels;
        }

        /// <summary>The profiles go into an ordinary little-endian TIFF: the image stays as it was and both read back.</summary>
        [Fact]
        public void InsertKeepsALittleEndianTiffAndItsProfilesReadBack()
        {
            Assert.Equal(new byte[] { 10, 20, 30, 40 }, InsertIntoTiff(1));
            var profile = new ExtraColorProfileService().Get(path);
            Assert.Equal(mono, profile.monoColorProfile);
            Assert.Equal(color, profile.colorColorProfile);
        }

        /// <summary>Values stored before the directory do not move, so their offsets stay as they were.</summary>
        [Fact]
        public void InsertKeepsValuesStoredBeforeTheDirectory()
        {
            Assert.Equal(new byte[] { 10, 20, 30, 40 }, InsertIntoTiff(2));
        }

        /// <summary>Two pages whose rows and second directory follow the first directory move with it, so the inline
        /// strip offsets and the link to the second page are raised and both pages stay as they were.</summary>
        [Fact]
        public void InsertKeepsPagesThatFollowTheDirectory()
        {
            WriteTiff(0, new byte[] { 10, 20, 30, 40 }, new byte[] { 50, 60, 70, 80 });
            Insert();
            Assert.Equal(new byte[] { 10, 20, 30, 40 }, Pixels(0));
            Assert.Equal(new byte[] { 50, 60, 70, 80 }, Pixels(1));
        }

        /// <summary>A TIFF without the profile tags gives no profiles.</summary>
        [Fact]
        public void GetFindsNoProfilesInATiffWithoutThem()
        {
            WriteTiff(0, new byte[] { 10, 20, 30, 40 });
            Assert.Null(new ExtraColorProfileService().Get(path));
        }

        /// <summary>An entry whose type the table lacks (13, a directory) makes the insert throw with the file as it was.</summary>
        [Fact]
        public void InsertThatThrowsLeavesTheFileUnchanged()
        {
            WriteTiff(13, new byte[] { 10, 20, 30, 40 });
            var before = File.ReadAllBytes(path);
            Assert.Throws<TargetInvocationException>(Insert);
            Assert.Equal(before, File.ReadAllBytes(path));
        }
    }
}
