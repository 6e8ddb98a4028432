/*
 * Adds two ICC profiles, a mono one and a color one, to a TIFF file and reads either back. Insert
 * appends two 12-byte entries (tags 0xCB20 and 0xCB21, each counting its profile's bytes) to the
 * first image directory, copies everything after that directory unchanged, and appends the mono
 * and then the color profile at the end. The directory grows by 24 bytes, so the offsets that
 * point past it are raised by 24 before the rebuilt image is written over the file. Extract finds
 * the requested tag in the first directory and returns the bytes its count and offset describe.
 * The path overloads only load or save files around the byte-array ones.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Elravo.Libraries.Converter
{
    // Color, Mono 2가지에 한해서만 처리를 하고 있음
    internal class ICCProfileHandlerForTiFF
    {
        /* Character coding Method, Big/Little Endian like architecture */
        private static byte[] TiFFIdentify_BigEndian = { 0x4D, 0x4D };
        private static byte[] TiFFIdentify_LittleEndian = { 0x49, 0x49 };

        /// <summary>
        /// Tag numbers in big-endian byte order (reversed for a little-endian file). Extract compares
        /// these against the first two bytes of each entry.
        /// </summary>
        private static byte[] ColorExifSubIFDIdentify = { 0xcb, 0x21 };
        private static byte[] MonoExifSubIFDIdentify = { 0xcb, 0x20 };

        private static byte[] EndofLinkData = new byte[4];
        /// <summary>
        /// Each directory entry is 12 bytes: a 2-byte tag, a 2-byte type, a 4-byte value count and
        /// 4 bytes holding either the value itself or its offset.
        /// </summary>
        private static int IFDBlockSize = 12;
        /// <summary>
        /// Width of a directory's entry count; doubled elsewhere to size the 4-byte count and
        /// offset buffers.
        /// </summary>
        private static int SegmentLengthSize = 2;
        /// <summary>
        /// Header layout: 2 bytes of byte-order mark, 2 bytes of magic number, 4 bytes of
        /// first-directory offset.
        /// </summary>
        private static int TiFFHeaderSize = 8;

        /// <summary>
        /// Bytes per value for each entry type; an entry's data sits inline when bytes per value
        /// times count is at most 4 (for example LONG x1 = 4 is inline, SHORT x3 = 6 is not).
        /// </summary>
        public static readonly Dictionary<TiFFIFDDataType, int> DataTypeByteTable = new Dictionary<TiFFIFDDataType, int>()
            {
                {TiFFIFDDataType.BYTE, 1}
                ,{TiFFIFDDataType.ASCII, 1}
                ,{TiFFIFDDataType.SHORT, 2}
                ,{TiFFIFDDataType.LONG, 4}
                ,{TiFFIFDDataType.RATIONAL, 8}
                ,{TiFFIFDDataType.SBYTE, 1}
                ,{TiFFIFDDataType.UNDEFINED, 1}
                ,{TiFFIFDDataType.SSHORT, 2}
                ,{TiFFIFDDataType.SLONG, 4}
                ,{TiFFIFDDataType.SRATIONAL, 8}
                ,{TiFFIFDDataType.FLOAT, 4}
                ,{TiFFIFDDataType.DOUBLE, 8}
            };

        /// <summary>
        /// Loads both profile files whole into memory and hands them to the byte-array overload,
        /// returning its result; both files stay open until that call returns, and a missing file
        /// throws before the TIFF is touched.
        /// </summary>
        internal static bool Insert(string srcPath, string ColorICCProfilePath, string MonoICCProfilePath)
        {
            bool result = false;
            //B/W profile load
            using (FileStream ICCProfilefileStreamForMono = new FileStream(MonoICCProfilePath, FileMode.Open, FileAccess.Read))
            {
                //Color profile load
                using (FileStream ICCProfilefileStreamForColor = new FileStream(ColorICCProfilePath, FileMode.Open, FileAccess.Read))
                {
                    //B/W profile to Byte buffer
                    byte[] MonoICCProfileFileBuffer = new byte[ICCProfilefileStreamForMono.Length];

                    //Color profile to Byte buffer
                    byte[] ColorICCProfileFileBuffer = new byte[ICCProfilefileStreamForColor.Length];

                    //Color profile  to Memory
                    ICCProfilefileStreamForColor.Read(ColorICCProfileFileBuffer, 0, ColorICCProfileFileBuffer.Length);

                    //B/W profile  to Memory
                    ICCProfilefileStreamForMono.Read(MonoICCProfileFileBuffer, 0, MonoICCProfileFileBuffer.Length);

                    result = ICCProfileHandlerForTiFF.Insert(srcPath
                        , ColorICCProfileFileBuffer
                        , MonoICCProfileFileBuffer
                        );
                }
            }

            return result;
        }

        /// <summary>
        /// Rebuilds the whole TIFF in memory as header, enlarged first directory, the rest of the
        /// file, mono profile and color profile, then writes it back from position 0.
        /// </summary>
        internal static bool Insert(string srcPath, byte[] ColorICCProfileBuffer, byte[] MonoICCProfileBuffer)
        {
            bool result = false;
            // Null profiles return false before the TIFF is opened.
            if (ColorICCProfileBuffer == null || MonoICCProfileBuffer == null)
            {
                return false;
            }

            //TiFF Image File Stream Open, Read & Write.
            using (FileStream fileStream = new FileStream(srcPath, FileMode.Open, FileAccess.Read | FileAccess.Write))
            {
                using (MemoryStream updatedData = new MemoryStream())
                {
                    // Each profile is limited to 65,535 bytes; the check throws after the TIFF is
                    // opened but before anything is read or written.
                    if (ColorICCProfileBuffer.Length > UInt16.MaxValue || MonoICCProfileBuffer.Length > UInt16.MaxValue)
                    {
                        throw new InvalidDataException("ICCProfile is too large, this is not supported size right now.");
                    }

                    /* TiFF File Header Start */
                    fileStream.Seek(0, SeekOrigin.Begin);
                    var headerBuffer = new byte[TiFFHeaderSize];
                    fileStream.Read(headerBuffer, 0, headerBuffer.Length);

                    // Bytes 4-7 of the header hold the first directory's offset. All multi-byte
                    // fields here are read and written in the byte order the header declares
                    // ("II" little-endian, else big-endian), reversed where the host's differs.
                    bool littleEndianFile = headerBuffer.Take(2).SequenceEqual(TiFFIdentify_LittleEndian);
                    // True only when file and host byte orders differ, e.g. an "MM" file on a
                    // little-endian host; an "II" file there needs no reversal.
                    bool swapBytes = BitConverter.IsLittleEndian != littleEndianFile;
                    var offsetBuffer = headerBuffer.Skip(4).Take(4).ToArray();
                    var offset = 0;

                    if (swapBytes)
                    {
                        offset = BitConverter.ToInt32(offsetBuffer.Reverse().ToArray());
                    }
                    else
                    {
                        offset = BitConverter.ToInt32(offsetBuffer);
                    }

                    // A first-directory offset beyond the file's end is rejected before any
                    // seeking.
                    if (offset < 0 || offset > fileStream.Length)
                    {
                        throw new InvalidDataException("Wrong Data");
                    }

                    fileStream.Seek(offset, SeekOrigin.Begin);

                    /* IFD GROUPS */

                    /* ExifSubIFDTAG Part */
                    var ifdCountBuffer = new byte[SegmentLengthSize];
                    fileStream.Read(ifdCountBuffer, 0, ifdCountBuffer.Length);

                    int ifdCount = 0;

                    if (swapBytes)
                    {
                        ifdCount = BitConverter.ToInt16(ifdCountBuffer.Reverse().ToArray(), 0);
                    }
                    else
                    {
                        ifdCount = BitConverter.ToInt16(ifdCountBuffer, 0);
                    }

                    // Two more entries: the mono and the color profile tags.
                    int ifdCountNew = ifdCount + 2;

                    var ifdCountBufferNew = new byte[SegmentLengthSize];
                    if (swapBytes)
                    {
                        // Takes bytes 1 and 0 of the host-order int, so on a little-endian host a
                        // count of 12 (0x000C) becomes 00 0C.
                        ifdCountBufferNew[0] = BitConverter.GetBytes(ifdCountNew)[1];
                        ifdCountBufferNew[1] = BitConverter.GetBytes(ifdCountNew)[0];
                    }
                    else
                    {
                        ifdCountBufferNew = BitConverter.GetBytes((short)ifdCountNew);
                    }

                    /* IFDGROUPS에 있는 IFDItem들을 텍스트 수정 */

                    List<byte> currentIFDGroupBuffer = new List<byte>();
                    List<byte[]> IFDItemBufferList = new List<byte[]>();

                    // The entries follow the count directly, so the stream is read in 12-byte
                    // steps from offset + 2.
                    for (int i = 0; i < ifdCount; i++)
                    {
                        var IFDItemBuffer = new byte[IFDBlockSize];
                        fileStream.Read(IFDItemBuffer, 0, IFDBlockSize);

                        IFDItemBufferList.Add(IFDItemBuffer);
                    }

                    IFDItemBufferList.ForEach((item) =>
                     {
                        var typeBuffer = item.Skip(2).Take(2).ToArray();
                        // Bytes 4-7 of the entry are the value count and bytes 8-11 the inline
                        // value or its offset.
                        var countBuffer = item.Skip(2).Skip(2).Take(4).ToArray();
                        var valueOffsetBuffer = item.Skip(2).Skip(2).Skip(4).Take(4).ToArray();

                        int IFDType = 0;
                        int IFDCount = 0;
                        // Convert to Int16 on little endian based byte array
                        if (swapBytes)
                        {
                            IFDType = BitConverter.ToInt16(typeBuffer.ToArray().Reverse().ToArray(), 0);

                            // Convert to Int32 on little endian based byte array
                            IFDCount = BitConverter.ToInt32(countBuffer.ToArray().Reverse().ToArray(), 0);
                        }
                        else
                        {
                            IFDType = BitConverter.ToInt16(typeBuffer, 0);
                            IFDCount = BitConverter.ToInt32(countBuffer, 0);
                        }

                        // Values wider than the 4-byte field live elsewhere, and the field holds
                        // their offset. The two new entries push everything after the directory 24
                        // bytes further on, so an offset past the directory is raised by
                        // 2 * IFDBlockSize; values stored before the directory stay where they are.
                        // For example, a SHORT entry with count 3 needs 6 bytes, so an offset of 500
                        // past the directory becomes 524. Inline values are copied unchanged here (inline
                        // strip offsets are raised below). A type code missing from the table throws
                        // KeyNotFoundException.
                        if (DataTypeByteTable[(TiFFIFDDataType)IFDType] * IFDCount > 4)
                        {
                            /* 값 수정이 필요한 TAG */
                            int tempValueOffset = (swapBytes ? BitConverter.ToInt32(valueOffsetBuffer.ToArray().Reverse().ToArray(), 0) : BitConverter.ToInt32(valueOffsetBuffer, 0));
                            tempValueOffset += tempValueOffset > offset ? 2 * IFDBlockSize : 0;

                            byte[] tempValueOffsetBuffer = swapBytes ? BitConverter.GetBytes(tempValueOffset).Reverse().ToArray() : BitConverter.GetBytes(tempValueOffset);


                            /* Box에 담아 주기 */
                            List<byte> IFDBoxBuffer = new List<byte>();
                            // Keeps the tag, type and count (the first 8 bytes) and replaces only
                            // the 4-byte offset.
                            IFDBoxBuffer.AddRange(item.Take(8));
                            IFDBoxBuffer.AddRange(tempValueOffsetBuffer);

                            currentIFDGroupBuffer.AddRange(IFDBoxBuffer);
                        }
                        else
                        {
                            currentIFDGroupBuffer.AddRange(item);
                        }
                    });





                    // Mono entry, in the file's byte order: tag, type code 1 (BYTE in TIFF), count
                    // = profile length, offset = where the profile will start.
                    List<byte> lstExifSubIFDTAGBuffer = new List<byte>();
                    lstExifSubIFDTAGBuffer.AddRange(littleEndianFile ? MonoExifSubIFDIdentify.Reverse() : MonoExifSubIFDIdentify);
                    lstExifSubIFDTAGBuffer.AddRange(littleEndianFile ? new byte[] { 0x01, 0x00 } : new byte[] { 0x00, 0x01 });

                    byte[] monoICCProfileSizeBuffer = new byte[SegmentLengthSize * 2];
                    if (swapBytes)
                    {
                        monoICCProfileSizeBuffer = BitConverter.GetBytes(MonoICCProfileBuffer.Length).Reverse().ToArray();
                        lstExifSubIFDTAGBuffer.AddRange(monoICCProfileSizeBuffer);
                    }
                    else
                    {
                        monoICCProfileSizeBuffer = BitConverter.GetBytes(MonoICCProfileBuffer.Length);
                        lstExifSubIFDTAGBuffer.AddRange(monoICCProfileSizeBuffer);
                    }

                    byte[] monoICCProfileOffsetBuffer = new byte[SegmentLengthSize * 2];
                    if (swapBytes)
                    {
                        // The profile is appended after the old content, which moves 24 bytes
                        // later; e.g. a 10,000-byte file places the mono profile at 10,024.
                        monoICCProfileOffsetBuffer = BitConverter.GetBytes((int)(fileStream.Length + 2 * IFDBlockSize)).Reverse().ToArray();
                        lstExifSubIFDTAGBuffer.AddRange(monoICCProfileOffsetBuffer);
                    }
                    else
                    {
                        monoICCProfileOffsetBuffer = BitConverter.GetBytes((int)(fileStream.Length + 2 * IFDBlockSize));
                        lstExifSubIFDTAGBuffer.AddRange(monoICCProfileOffsetBuffer);
                    }



                    List<byte> lstColorExifSubIFDTAGBuffer = new List<byte>();
                    lstColorExifSubIFDTAGBuffer.AddRange(littleEndianFile ? ColorExifSubIFDIdentify.Reverse() : ColorExifSubIFDIdentify);
                    lstColorExifSubIFDTAGBuffer.AddRange(littleEndianFile ? new byte[] { 0x01, 0x00 } : new byte[] { 0x00, 0x01 });

                    byte[] colorICCProfileSizeBuffer = new byte[SegmentLengthSize * 2];
                    if (swapBytes)
                    {
                        colorICCProfileSizeBuffer = BitConverter.GetBytes(ColorICCProfileBuffer.Length).Reverse().ToArray();
                        lstColorExifSubIFDTAGBuffer.AddRange(colorICCProfileSizeBuffer);
                    }
                    else
                    {
                        colorICCProfileSizeBuffer = BitConverter.GetBytes(ColorICCProfileBuffer.Length);
                        lstColorExifSubIFDTAGBuffer.AddRange(colorICCProfileSizeBuffer);
                    }

                    byte[] colorICCProfileOffsetBuffer = new byte[SegmentLengthSize * 2];
                    if (swapBytes)
                    {
                        // The color profile follows the mono one; with a 3,000-byte mono profile
                        // in the example above it starts at 13,024.
                        colorICCProfileOffsetBuffer = BitConverter.GetBytes((int)(fileStream.Length + 2 * IFDBlockSize + MonoICCProfileBuffer.Length)).Reverse().ToArray();
                        lstColorExifSubIFDTAGBuffer.AddRange(colorICCProfileOffsetBuffer);
                    }
                    else
                    {
                        colorICCProfileOffsetBuffer = BitConverter.GetBytes((int)(fileStream.Length + 2 * IFDBlockSize + MonoICCProfileBuffer.Length));
                        lstColorExifSubIFDTAGBuffer.AddRange(colorICCProfileOffsetBuffer);
                    }



                    // Everything before the first directory, header included, is copied unchanged;
                    // the header's directory offset stays valid because the directory does not
                    // move.
                    byte[] baseHeader = new byte[offset];
                    fileStream.Seek(0, SeekOrigin.Begin);
                    fileStream.Read(baseHeader, 0, offset);

                    // New directory image: count, shifted existing entries, then the mono and
                    // color entries, 24 bytes longer than before.
                    List<byte> lstTempIFDS = new List<byte>();
                    lstTempIFDS.AddRange(ifdCountBufferNew);
                    lstTempIFDS.AddRange(currentIFDGroupBuffer.ToArray());
                    lstTempIFDS.AddRange(lstExifSubIFDTAGBuffer);
                    lstTempIFDS.AddRange(lstColorExifSubIFDTAGBuffer);

                    byte[] tempIFDS = lstTempIFDS.ToArray();



                    // Reading baseHeader left the stream at offset; skipping the count and old
                    // entries lands on the next-directory link, e.g. offset 8 with 10 entries
                    // gives 130, and everything from there onward is copied as is.
                    fileStream.Seek(currentIFDGroupBuffer.Count + SegmentLengthSize, SeekOrigin.Current);
                    var tiffFileStreamValuePartBefore = new byte[fileStream.Length - (fileStream.Position)];
                    fileStream.Read(tiffFileStreamValuePartBefore, 0, tiffFileStreamValuePartBefore.Length);

                    List<byte> lstExifSubIFDTAGValuePartBuffer = new List<byte>();
                    lstExifSubIFDTAGValuePartBuffer.AddRange(tiffFileStreamValuePartBefore);
                    // Mono before color, matching the offsets written into the two new entries.
                    lstExifSubIFDTAGValuePartBuffer.AddRange(MonoICCProfileBuffer);
                    lstExifSubIFDTAGValuePartBuffer.AddRange(ColorICCProfileBuffer);

                    var exifSubIFDTAGBuffer = lstExifSubIFDTAGValuePartBuffer.ToArray();

                    List<byte> lstTotalData = new List<byte>();

                    // Every byte past the old directory now sits 24 bytes later than in the file,
                    // which is what the raises below assume.
                    lstTotalData.AddRange(baseHeader);
                    lstTotalData.AddRange(tempIFDS);
                    lstTotalData.AddRange(exifSubIFDTAGBuffer);

                    // The offsets that point past the first directory are raised by the 24 bytes as well:
                    // each directory's strip (or tile) offsets, inline or in their array, the link to each
                    // later directory, and a later directory's value offsets (the first's are raised above).
                    // Values are 2 or 4 bytes, in the file's byte order.
                    byte[] totalData = lstTotalData.ToArray();
                    // Reads a 2- or 4-byte value at a position in totalData in host order; when
                    // asked to raise and the value is past the first directory, writes back value
                    // + 24 and returns the raised value, so a caller following it lands at the
                    // data's new position. For example, an inline strip offset of 1000 with offset
                    // 8 becomes 1024.
                    int ValueAt(int position, int size, bool raise)
                    {
                        byte[] valueBuffer = totalData.AsSpan(position, size).ToArray();
                        byte[] hostOrder = swapBytes ? valueBuffer.Reverse().ToArray() : valueBuffer;
                        int value = size == 2 ? BitConverter.ToUInt16(hostOrder, 0) : BitConverter.ToInt32(hostOrder, 0);
                        if (raise && value > offset)
                        {
                            value += 2 * IFDBlockSize;
                            valueBuffer = size == 2 ? BitConverter.GetBytes((ushort)value) : BitConverter.GetBytes(value);
                            Array.Copy(swapBytes ? valueBuffer.Reverse().ToArray() : valueBuffer, 0, totalData, position, size);
                        }
                        return value;
                    }

                    var visitedDirectories = new HashSet<int>();
                    // Follows directory links from the first directory; the walk ends at a link of
                    // 0 or at a directory already visited, so a link loop cannot repeat it.
                    for (int directory = offset; directory > 0 && visitedDirectories.Add(directory);)
                    {
                        // The first directory's count is already the enlarged one, so its two new
                        // entries are walked too; their profile offsets are not raised because
                        // raising is off for the first directory.
                        int entryCount = ValueAt(directory, SegmentLengthSize, false);
                        for (int i = 0; i < entryCount; i++)
                        {
                            int entry = directory + SegmentLengthSize + i * IFDBlockSize;
                            int tag = ValueAt(entry, 2, false);
                            int typeSize = DataTypeByteTable[(TiFFIFDDataType)ValueAt(entry + 2, 2, false)];
                            int valueCount = ValueAt(entry + 4, 4, false);
                            // For inline data the values start at the entry's own 4-byte field
                            // (entry + 8); otherwise the returned, possibly raised, offset locates
                            // them inside totalData.
                            int values = typeSize * valueCount > 4 ? ValueAt(entry + 8, 4, directory != offset) : entry + 8;
                            // Only StripOffsets (273) and TileOffsets (324) values are positions
                            // in the file; every other tag's data is left as it is.
                            for (int v = 0; (tag == 273 || tag == 324) && v < valueCount; v++)
                            {
                                ValueAt(values + v * typeSize, typeSize, true);
                            }
                        }
                        // The link sits right after the entries; raising it both fixes it in
                        // totalData and gives the next directory's new position for the next pass.
                        directory = ValueAt(directory + SegmentLengthSize + entryCount * IFDBlockSize, 4, true);
                    }

                    // The new entry count goes into the file only once nothing more can throw, so a
                    // failure above (such as an entry type missing from the table) leaves the file as it was.
                    fileStream.Seek(offset, SeekOrigin.Begin);
                    fileStream.Write(ifdCountBufferNew, 0, ifdCountBufferNew.Length);
                    fileStream.Seek(0, SeekOrigin.Begin);

                    // totalData is longer than the original file, so this write extends the file
                    // and leaves no old tail behind.
                    fileStream.Write(totalData, 0, totalData.Length);
                    result = true;
                }
            }

            return result;
        }


        /// <summary>
        /// The output file is created or truncated before the profile is looked up, so an exception
        /// from the lookup leaves it empty; otherwise the method returns true.
        /// </summary>
        internal static bool Extract(string srcPath, string ICCProfilePath, ICCProfileType profileType = ICCProfileType.Mono)
        {
            using (FileStream fileStream = new FileStream(ICCProfilePath, FileMode.Create, FileAccess.Write))
            {
                var buffer = Extract(srcPath, profileType);
                fileStream.Write(buffer, 0, buffer.Length);
            }

            return true;
        }

        /// <summary>
        /// Searches only the first directory for the requested tag and returns the count bytes
        /// found at its offset; the source is opened with read and write access though it is only
        /// read.
        /// </summary>
        internal static byte[] Extract(string srcPath, ICCProfileType profileType = ICCProfileType.Mono)
        {
            using (FileStream fileStream = new FileStream(srcPath, FileMode.Open, FileAccess.Read | FileAccess.Write))
            {
                byte[] identifyBytes;
                // Any type other than Color falls back to the mono tag.
                switch (profileType)
                {
                    case ICCProfileType.Color:
                        identifyBytes = ColorExifSubIFDIdentify;
                        break;
                    case ICCProfileType.Mono:
                        identifyBytes = MonoExifSubIFDIdentify;
                        break;
                    default:
                        identifyBytes = MonoExifSubIFDIdentify;
                        break;

                }

                fileStream.Seek(0, SeekOrigin.Begin);
                var headerBuffer = new byte[TiFFHeaderSize];
                fileStream.Read(headerBuffer, 0, headerBuffer.Length);

                // Read in the byte order the header declares, as Insert writes it.
                bool littleEndianFile = headerBuffer.Take(2).SequenceEqual(TiFFIdentify_LittleEndian);
                bool swapBytes = BitConverter.IsLittleEndian != littleEndianFile;
                var offsetBuffer = headerBuffer.Skip(4).Take(4).ToArray();
                var offset = 0;

                if (swapBytes)
                {
                    offset = BitConverter.ToInt32(offsetBuffer.Reverse().ToArray());
                }
                else
                {
                    offset = BitConverter.ToInt32(offsetBuffer);
                }

                // Same bounds check as Insert, applied before seeking to the directory.
                if (offset < 0 || offset > fileStream.Length)
                {
                    throw new InvalidDataException("Wrong Data");
                }

                fileStream.Seek(offset, SeekOrigin.Begin);

                /* ExifSubIFDTAG Part */
                var ifdCountBuffer = new byte[SegmentLengthSize];
                fileStream.Read(ifdCountBuffer, 0, ifdCountBuffer.Length);

                int ifdCount = 0;

                if (swapBytes)
                {
                    ifdCount = BitConverter.ToInt16(ifdCountBuffer.Reverse().ToArray(), 0);
                }
                else
                {
                    ifdCount = BitConverter.ToInt16(ifdCountBuffer, 0);
                }

                List<byte[]> IFDItemBufferList = new List<byte[]>();

                // Entries are read in sequence right after the 2-byte count, as Insert lays them
                // out.
                for (int i = 0; i < ifdCount; i++)
                {
                    var IFDItemBuffer = new byte[IFDBlockSize];
                    fileStream.Read(IFDItemBuffer, 0, IFDBlockSize);

                    IFDItemBufferList.Add(IFDItemBuffer);
                }

                int count = 0;
                int offsetOfProfiles = 0;

                for (int i = 0; i < IFDItemBufferList.Count; i++)
                {
                    var item = IFDItemBufferList[i];
                    var tagBuffer = item.Take(2).ToArray();
                    var countBuffer = item.Skip(2).Skip(2).Take(4).ToArray();
                    var valueOffsetBuffer = item.Skip(2).Skip(2).Skip(4).Take(4).ToArray();

                    // Count and offset are read before the tag test, so on a match the loop breaks
                    // with that entry's values in place.
                    count = swapBytes ? BitConverter.ToInt32(countBuffer.ToArray().Reverse().ToArray(), 0) : BitConverter.ToInt32(countBuffer, 0);
                    offsetOfProfiles = swapBytes ? BitConverter.ToInt32(valueOffsetBuffer.ToArray().Reverse().ToArray(), 0) : BitConverter.ToInt32(valueOffsetBuffer, 0);

                    // The stored keys are in big-endian order, so a little-endian tag is reversed
                    // before comparing.
                    if ((identifyBytes.SequenceEqual(littleEndianFile ? tagBuffer.Reverse() : tagBuffer) == true))
                        break;

                    // Not the requested tag: cleared, so a file that lacks it is rejected below.
                    count = 0;
                }


                // Rejects a missing tag, a zero offset, and a range running past the file's end;
                // the long cast keeps offset + count from overflowing.
                if (count <= 0 || offsetOfProfiles <= 0 || (long)offsetOfProfiles + count > fileStream.Length)
                {
                    throw new InvalidDataException("Wrong Data");
                }

                byte[] result = new byte[count];
                fileStream.Seek(offsetOfProfiles, SeekOrigin.Begin);
                // The profile is returned exactly as stored, count bytes from its offset.
                fileStream.Read(result, 0, result.Length);

                return result;
            }
        }
    }
}
