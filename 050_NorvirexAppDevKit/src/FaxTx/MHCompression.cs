/*
 * Converts a one-bit-per-pixel bitmap into a run-length coded bit stream, row by row. RawToG3
 * walks each row as alternating runs starting with white. It uses get_run_length to measure a run
 * from the input and Encode to emit it. Encode splits long runs, and WriteMem looks up each piece
 * in the static code tables and ORs it into the output. putEOL writes a marker before the first
 * row, after every row and, when AddEOL is set, five more at the end. All of them share the output
 * position as a byte index plus wbits, the count of bits already used in the current byte.
 */
using System;
using System.IO;

namespace Norvirex.AppDevKit.FaxTx
{
    internal class MHCompression
    {
        /// <summary>
        /// Default for MaxWidth; 216 bytes hold 1728 pixels.
        /// </summary>
        const int MAX_WIDTH = 216;
        /// <summary>
        /// Input row length in bytes. get_run_length treats byte index i as the last byte of a row
        /// when i % MaxWidth == MaxWidth - 1.
        /// </summary>
        private int MaxWidth { get; set; }
        /// <summary>
        /// When true, RawToG3 appends five extra markers after the last row.
        /// </summary>
        private bool AddEOL { get; set; }
        public MHCompression(int maxWidth = MAX_WIDTH, bool addEOL = true)
        {
            AddEOL = addEOL;
            MaxWidth = maxWidth;
        }
        /// <summary>
        /// width is in pixels and bounds the runs of each row. input must hold height rows of
        /// MaxWidth bytes each, with set bits read as black. Only the bytes actually written are
        /// returned.
        /// </summary>
        public Byte[] RawToG3(int width, int height, byte[] input)
        {
            // The buffer allows five bytes per input byte plus one row width rounded up to 32-bit
            // words. With MaxWidth 216, height 10 and width 1728 that is 216*10*5 + 1759/32*4 =
            // 10800 + 216 = 11016 bytes.
            byte[] work_area = new byte[MaxWidth * height * 5 + (width + 31) / 32 * 4];

            long run_len = 0;       /* Preparation of G3 conversion */
            long pos = 0;
            long ptr = 1;
            long posinput = 0;
            bool col = false;
            short bits = 0;
            short wbits = 0;
            long size = 0;

            // WriteMem and putEOL OR codes into bytes at and after the current one, so the buffer
            // must start all zero.
            Array.Clear(work_area, 0, work_area.Length);

            putEOL(work_area, ref size, ref wbits);  // Put EOL when conversion starts

            for (ptr = 1; ptr <= height; ptr++)
            {
                // Each row restarts with white at bit 0. posinput is not reset, so it carries over
                // from the previous row.
                pos = 0;       /* Prepare each line */
                col = false;
                bits = 0;
                // Runs alternate colour, so a row that begins with black first emits a white run
                // of length 0. The loop stops once the summed run lengths reach width.
                while (pos < width)
                {
                    run_len = get_run_length(input, col, ref posinput, ref bits);

                    Encode(work_area, ref size, col, run_len, ref wbits);	/* Encode raw to G3 */

                    pos += run_len;  /* Prepare next run data */
                    col = !col;
                }

                putEOL(work_area, ref size, ref wbits);  // Put EOL when 1 line is converted

                // get_run_length stops on the row's last byte rather than past it, so this step
                // moves posinput to the first byte of the next row.
                posinput++;  /*  1 line is converted */
            }

            if (AddEOL)
            {
                ptr = 0;
                for (; ptr < 5; ptr++)
                {
                    putEOL(work_area, ref size, ref wbits);  // Put EOL when conversion ends
                }
            }

            // A partly filled final byte still counts toward the output length.
            if (wbits != 0)   // Fill wbits
            {
                size++;
            }
            // Only the first size bytes of the work buffer are returned.
            using (var ms = new MemoryStream())
            {
                ms.Write(work_area, 0, (int)size);
                ms.Flush();
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Counts consecutive pixels of color (true for black, i.e. set bits), starting at bit bits
        /// of byte bytes and scanning from the most significant bit. Whole bytes of that colour are
        /// skipped eight pixels at a time. Inside a mixed byte the scan stops at the first bit of
        /// the other colour. The count is bytes moved * 8 plus the end bit minus the start bit.
        /// bytes and bits are left pointing at the first pixel of the next run.
        /// </summary>
        long get_run_length(byte[] input, bool color, ref long bytes, ref short bits)
        {
            long mem_bytes = bytes;
            long mem_bits = bits;
            long size = 0;
            bool done = true;
            Int16 model_bits = 0;

            while (done)
            {
                // Mask for the current bit; bit 0 is 0x80.
                byte work_byte = (byte)((byte)(0x80) >> bits);

                if (color)  // color is Black
                {
                    if (input[bytes] == 0xFF)  // All near 8bit are black
                    {
                        // On a row's last byte filled with the run's colour, bytes is not
                        // advanced. Instead, decrementing mem_bytes and zeroing model_bits add the
                        // rest of the byte to the count. For example, starting at bit 3 of that
                        // byte gives 1 * 8 + (0 - 3) = 5 pixels.
                        if (bytes % MaxWidth == MaxWidth - 1)  // Check if the end of the line is reached
                        {
                            mem_bytes--;
                            model_bits = 0;
                            break;
                        }
                        bytes++;
                        bits = 0;

                        continue;
                    }

                    for (model_bits = bits; model_bits < 8; model_bits++)  /* White from MSB */
                    {
                        if ((input[bytes] & work_byte) == 0x00)
                        {
                            break;
                        }
                        else
                        {
                            work_byte = (byte)((byte)work_byte >> 1);
                        }
                    }

                    // All remaining bits of this byte matched. On the row's last byte the run ends
                    // there, with model_bits 8 counting through the end of the byte. Otherwise the
                    // scan moves to the next byte at bit 0.
                    if (model_bits >= 8)  // Black
                    {
                        if (bytes % MaxWidth == MaxWidth - 1) // Check if the end of the line is reached
                        {
                            model_bits = 8;
                            size = (bytes - mem_bytes) * 8 + (model_bits - mem_bits);
                            bits = 0;
                            return size;
                        }
                        bytes++;
                        bits = 0;
                        continue;
                    }
                    else
                    {
                        break;
                    }
                }
                else  // color is White
                {
                    // Same logic as the black branch, with the byte test and the bit test
                    // inverted.
                    if (input[bytes] == 0x00)
                    {
                        if (bytes % MaxWidth == MaxWidth - 1)
                        {
                            mem_bytes--;
                            model_bits = 0;
                            break;
                        }
                        bytes++;
                        bits = 0;

                        continue;
                    }

                    for (model_bits = bits; model_bits < 8; model_bits++)  /* Black from MSB */
                    {
                        if ((input[bytes] & work_byte) != 0x00)
                        {
                            break;
                        }
                        else
                        {
                            work_byte = (byte)((byte)work_byte >> 1);
                        }
                    }

                    if (model_bits >= 8)  // White
                    {
                        if (bytes % MaxWidth == MaxWidth - 1)
                        {
                            model_bits = 8;
                            size = (bytes - mem_bytes) * 8 + (model_bits - mem_bits);
                            bits = 0;
                            return size;
                        }
                        bytes++;
                        bits = 0;
                        continue;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            // Reached when a bit of the other colour was found at model_bits; that bit starts the
            // next run and becomes the returned bit position. For example, from bit 2 of one byte
            // to bit 5 of the next gives 1 * 8 + (5 - 2) = 11 pixels.
            size = (bytes - mem_bytes) * 8 + (model_bits - mem_bits);
            bits = model_bits;
            return size;
        }

        /*	Encode a run of MH encoded data with White and Black */

        private void Encode(byte[] output, ref long sizeP, bool color, long length, ref short wbits)
        {
            short rest = 0;
            bool done = false;

            // Splits a run into codes. First comes at most one chunk of 0x0A00 (2560) pixels, then
            // the largest multiple of 64 left, then the remainder below 64, which is written even
            // when it is 0. For example, 130 becomes 128 and 2; 3000 becomes 2560, 384 and 56; 64
            // becomes 64 and 0. Each WriteMem return is added to sizeP.
            while (!done)
            {
                if (length >= 0x0A00)
                {
                    length -= 0x0A00;
                    sizeP += WriteMem(output, sizeP, color, 0x0A00, ref wbits);
                }
                if (length >= 0x40)  // 64 dots or more
                {
                    rest = (short)(length % 0x40);
                    sizeP += WriteMem(output, sizeP, color, length - rest, ref wbits);
                    length = rest;
                }
                if (length < 0x40)  // Under 64 dots
                {
                    sizeP += WriteMem(output, sizeP, color, length, ref wbits);
                    done = true;
                }
            }
        }

        /*	Write the code of a run into the output buffer */

        private long WriteMem(byte[] output, long outputStart, bool color, long length, ref short wbits)
        {
            int code = 0;
            int codeBits = 0;
            int index;
            byte outByte = 0;
            short byteCount = 0;

            // Runs below 64 index the first tables directly by length. Longer runs, which Encode
            // makes multiples of 64, index the second tables at length / 64 - 1, so 128 uses row 1
            // and 2560 uses row 39, the last of 40. Column 0 feeds the bit arithmetic below and
            // column 1 is the code value.
            if (!color)  // White
            {
                if (length < 0x40)
                {
                    codeBits = white_table[length, 0];
                    code = white_table[length, 1];
                }
                else
                {
                    length = length / 0x40 - 1;
                    codeBits = white_tablee[length, 0];
                    code = white_tablee[length, 1];
                }
            }
            else  // Black
            {
                if (length < 0x40)
                {
                    codeBits = black_table[length, 0];
                    code = black_table[length, 1];
                }
                else
                {
                    length = length / 0x40 - 1;
                    codeBits = black_tablee[length, 0];
                    code = black_tablee[length, 1];
                }
            }

            // byteCount is the number of bytes spanned by codeBits plus the wbits already used,
            // rounded up.
            byteCount = (short)((codeBits + wbits) / 8);
            if ((codeBits + wbits) % 8 > 0)
            {
                byteCount++;
            }

            // shift aligns the code so its first bit follows the wbits used bits. The loop then
            // ORs byteCount + 1 bytes starting at the current byte, taking the shifted code eight
            // bits at a time from high to low, so earlier bits in that byte are kept.
            int shift = (8 - wbits - codeBits) & 7;
            for (index = 0; index <= byteCount; index++)
            {
                outByte = (byte)((code << shift) >> ((byteCount - index + 1) * 8));
                output[index + outputStart] |= outByte;
            }

            // The new wbits is the used-bit count in the last byte touched. When it is 0, the
            // returned count grows by one so sizeP moves on to a byte with no bits used yet.
            wbits = (short)((8 - shift) & 7);
            if (wbits == 0)
            {
                byteCount++;
            }
            return byteCount;
        }

        /*	Put EOL code into the output buffer */

        private void putEOL(byte[] output, ref long sizeP, ref short bits)
        {
            // eol is shifted across two or three bytes depending on bits, the count already used
            // in output[sizeP].
            byte eol = 0x10;

            // With no bits used, this writes a zero byte (0x10 >> 8 is 0), then 0x10 into the next
            // byte. sizeP is left on that byte with 4 bits used.
            if (bits == 0)
            {
                output[sizeP++] = (byte)(eol >> 8);
                output[sizeP] = eol;
                bits = 4;
                return;
            }
            // For example, with bits 4 the current byte gets 0 ORed in and the next gets 0x10 >> 4
            // = 0x01. The one after is set to 0x10 << 4 truncated to a byte, which is 0, and bits
            // drops to 0, so sizeP advances by two.
            if (bits >= 4)
            {
                output[sizeP++] |= (byte)(eol >> (8 + bits));
                output[sizeP++] |= (byte)(eol >> bits);
                output[sizeP] = (byte)(eol << (8 - bits));
                bits = (short)(bits - 4);
                return;
            }
            // For 1 to 3 used bits, the current byte keeps its value, the next is set to 0x10 >>
            // bits, and bits grows by 4. For example, bits 2 gives 0x04 and 6 used bits.
            output[sizeP++] |= (byte)(eol >> (8 + bits));
            output[sizeP] = (byte)(eol >> bits);
            bits = (short)(bits + 4);
        }

        /// <summary>
        /// Indexed by white run length 0 to 63; WriteMem reads both columns.
        /// </summary>
        static int[,] white_table = new int[,] {
                          {0x0000 , 0x3500 }, {-0x0002 , 0x0700 }, {-0x0004 , 0x0700 }, {-0x0004 , 0x0800 },
                          {-0x0004 , 0x0B00 }, {-0x0004 , 0x0C00 }, {-0x0004 , 0x0E00 }, {-0x0004 , 0x0F00 },
                          {-0x0003 , 0x1300 }, {-0x0003 , 0x1400 }, {-0x0003 , 0x0700 }, {-0x0003 , 0x0800 },
                          {-0x0002 , 0x0800 }, {-0x0002 , 0x0300 }, {-0x0002 , 0x3400 }, {-0x0002 , 0x3500 },
                          {-0x0002 , 0x2A00 }, {-0x0002 , 0x2B00 }, {-0x0001 , 0x2700 }, {-0x0001 , 0x0C00 },
                          {-0x0001 , 0x0800 }, {-0x0001 , 0x1700 }, {-0x0001 , 0x0300 }, {-0x0001 , 0x0400 },
                          {-0x0001 , 0x2800 }, {-0x0001 , 0x2B00 }, {-0x0001 , 0x1300 }, {-0x0001 , 0x2400 },
                          {-0x0001 , 0x1800 }, {0x0000 , 0x0200 }, {0x0000 , 0x0300 }, {0x0000 , 0x1A00 },
                          {0x0000 , 0x1B00 }, {0x0000 , 0x1200 }, {0x0000 , 0x1300 }, {0x0000 , 0x1400 },
                          {0x0000 , 0x1500 }, {0x0000 , 0x1600 }, {0x0000 , 0x1700 }, {0x0000 , 0x2800 },
                          {0x0000 , 0x2900 }, {0x0000 , 0x2A00 }, {0x0000 , 0x2B00 }, {0x0000 , 0x2C00 },
                          {0x0000 , 0x2D00 }, {0x0000 , 0x0400 }, {0x0000 , 0x0500 }, {0x0000 , 0x0A00 },
                          {0x0000 , 0x0B00 }, {0x0000 , 0x5200 }, {0x0000 , 0x5300 }, {0x0000 , 0x5400 },
                          {0x0000 , 0x5500 }, {0x0000 , 0x2400 }, {0x0000 , 0x2500 }, {0x0000 , 0x5800 },
                          {0x0000 , 0x5900 }, {0x0000 , 0x5A00 }, {0x0000 , 0x5B00 }, {0x0000 , 0x4A00 },
                          {0x0000 , 0x4B00 }, {0x0000 , 0x3200 }, {0x0000 , 0x3300 }, {0x0000 , 0x3400 }
        };

        /// <summary>
        /// 40 rows for white runs that are multiples of 64; row n serves length (n + 1) * 64.
        /// </summary>
        static int[,] white_tablee = new int[,] {
                           {-0x0003 , 0x1B00 }, {-0x0003 , 0x1200 }, {-0x0002 , 0x1700 }, {-0x0001 , 0x3700 },
                           {0x0000 , 0x3600 }, {0x0000 , 0x3700 }, {0x0000 , 0x6400 }, {0x0000 , 0x6500 },
                           {0x0000 , 0x6800 }, {0x0000 , 0x6700 }, {0x0001 , 0xCC00 }, {0x0001 , 0xCD00 },
                           {0x0001 , 0xD200 }, {0x0001 , 0xD300 }, {0x0001 , 0xD400 }, {0x0001 , 0xD500 },
                           {0x0001 , 0xD600 }, {0x0001 , 0xD700 }, {0x0001 , 0xD800 }, {0x0001 , 0xD900 },
                           {0x0001 , 0xDA00 }, {0x0001 , 0xDB00 }, {0x0001 , 0x9800 }, {0x0001 , 0x9900 },
                           {0x0001 , 0x9A00 }, {-0x0002 , 0x1800 }, {0x0001 , 0x9B00 }, {0x0003 , 0x0800 },
                           {0x0003 , 0x0C00 }, {0x0003 , 0x0D00 }, {0x0004 , 0x1200 }, {0x0004 , 0x1300 },
                           {0x0004 , 0x1400 }, {0x0004 , 0x1500 }, {0x0004 , 0x1600 }, {0x0004 , 0x1700 },
                           {0x0004 , 0x1C00 }, {0x0004 , 0x1D00 }, {0x0004 , 0x1E00 }, {0x0004 , 0x1F00 }
        };
        /// <summary>
        /// Indexed by black run length 0 to 63; WriteMem reads both columns.
        /// </summary>
        static int[,] black_table = new int[,] {
                           {0x0002 , 0x3700 }, {-0x0005 , 0x0200 }, {-0x0006 , 0x0300 }, {-0x0006 , 0x0200 },
                           {-0x0005 , 0x0300 }, {-0x0004 , 0x0300 }, {-0x0004 , 0x0200 }, {-0x0003 , 0x0300 },
                           {-0x0002 , 0x0500 }, {-0x0002 , 0x0400 }, {-0x0001 , 0x0400 }, {-0x0001 , 0x0500 },
                           {-0x0001 , 0x0700 }, {0x0000 , 0x0400 }, {0x0000 , 0x0700 }, {0x0001 , 0x1800 },
                           {0x0002 , 0x1700 }, {0x0002 , 0x1800 }, {0x0002 , 0x0800 }, {0x0003 , 0x6700 },
                           {0x0003 , 0x6800 }, {0x0003 , 0x6C00 }, {0x0003 , 0x3700 }, {0x0003 , 0x2800 },
                           {0x0003 , 0x1700 }, {0x0003 , 0x1800 }, {0x0004 , 0xCA00 }, {0x0004 , 0xCB00 },
                           {0x0004 , 0xCC00 }, {0x0004 , 0xCD00 }, {0x0004 , 0x6800 }, {0x0004 , 0x6900 },
                           {0x0004 , 0x6A00 }, {0x0004 , 0x6B00 }, {0x0004 , 0xD200 }, {0x0004 , 0xD300 },
                           {0x0004 , 0xD400 }, {0x0004 , 0xD500 }, {0x0004 , 0xD600 }, {0x0004 , 0xD700 },
                           {0x0004 , 0x6C00 }, {0x0004 , 0x6D00 }, {0x0004 , 0xDA00 }, {0x0004 , 0xDB00 },
                           {0x0004 , 0x5400 }, {0x0004 , 0x5500 }, {0x0004 , 0x5600 }, {0x0004 , 0x5700 },
                           {0x0004 , 0x6400 }, {0x0004 , 0x6500 }, {0x0004 , 0x5200 }, {0x0004 , 0x5300 },
                           {0x0004 , 0x2400 }, {0x0004 , 0x3700 }, {0x0004 , 0x3800 }, {0x0004 , 0x2700 },
                           {0x0004 , 0x2800 }, {0x0004 , 0x5800 }, {0x0004 , 0x5900 }, {0x0004 , 0x2B00 },
                           {0x0004 , 0x2C00 }, {0x0004 , 0x5A00 }, {0x0004 , 0x6600 }, {0x0004 , 0x6700 }
        };
        /// <summary>
        /// 40 rows for black runs that are multiples of 64; row n serves length (n + 1) * 64.
        /// </summary>
        static int[,] black_tablee = new int[,] {
                           {0x0002 , 0x0F00 }, {0x0004 , 0xC800 }, {0x0004 , 0xC900 }, {0x0004 , 0x5B00 },
                           {0x0004 , 0x3300 }, {0x0004 , 0x3400 }, {0x0004 , 0x3500 }, {0x0005 , 0x6C00 },
                           {0x0005 , 0x6D00 }, {0x0005 , 0x4A00 }, {0x0005 , 0x4B00 }, {0x0005 , 0x4C00 },
                           {0x0005 , 0x4D00 }, {0x0005 , 0x7200 }, {0x0005 , 0x7300 }, {0x0005 , 0x7400 },
                           {0x0005 , 0x7500 }, {0x0005 , 0x7600 }, {0x0005 , 0x7700 }, {0x0005 , 0x5200 },
                           {0x0005 , 0x5300 }, {0x0005 , 0x5400 }, {0x0005 , 0x5500 }, {0x0005 , 0x5A00 },
                           {0x0005 , 0x5B00 }, {0x0005 , 0x6400 }, {0x0005 , 0x6500 }, {0x0003 , 0x0800 },
                           {0x0003 , 0x0C00 }, {0x0003 , 0x0D00 }, {0x0004 , 0x1200 }, {0x0004 , 0x1300 },
                           {0x0004 , 0x1400 }, {0x0004 , 0x1500 }, {0x0004 , 0x1600 }, {0x0004 , 0x1700 },
                           {0x0004 , 0x1C00 }, {0x0004 , 0x1D00 }, {0x0004 , 0x1E00 }, {0x0004 , 0x1F00 }
        };
    }
}
