/*
 * Encodes a packed 1-bit raster, with a set bit meaning black, into G3 code words. RawToG3 walks
 * each scan line, alternating white and black runs that begin with white. get_run_length measures
 * each run from the input bits. Encode splits the run into makeup and terminating lengths, and
 * WriteMem ORs the matching table codes into the output. putEOL marks each line end. The byte
 * position sizeP and the bit offset wbits are passed by ref through these helpers, so codes pack
 * back to back across byte boundaries.
 */
using System;
using System.Linq;
using System.IO;


namespace Norvirex.AppDevKit.FaxTx {
	/// <summary>
	/// NOTE: This is service to compress image data using MHMethod.
	/// </summary>
	internal class MHCompression {
		//NOTE : MAX_WIDTHは、内部実装依存のため、変更禁止（変更する場合は要検討）
		private const int MAX_WIDTH = 216;

		/// <summary>
		/// Used to get setting value.
		/// </summary>
		private int MaxWidth { get; set; }

		/// <summary>
		/// Used to get setting value.
		/// </summary>
		private bool AddEOL { get; set; }

		#region constant table
		// bit manupulation coefficient for looking up tables
		// row number : Number of run length

		// white run length table
		int[,] white_table = new int[,]{
		{0, 13568}, //0-0 
		 {-2, 1792},  {-4, 1792},	{-4, 2048},	//1-3
		 {-4, 2816},	{-4, 3072},	{-4, 3584},	//4-6
		 {-4, 3840},	{-3, 4864},	{-3, 5120},	//7-9
		 {-3, 1792},	{-3, 2048},	{-2, 2048},	//10-12
		 {-2, 768},	{-2, 13312},{-2, 13568},	//13-15
		 {-2, 10752},{-2, 11008},{-1, 9984},	//16-18
		 {-1, 3072},	{-1, 2048},	{-1, 5888},		//19-21
		 {-1, 768},	{-1, 1024},	{-1, 10240},	//22-24
		 {-1, 11008},{-1, 4864},	{-1, 9216},		//25-27
		 {-1, 6144},	{ 0, 512},	{ 0, 768}, 		//28-30
		 { 0, 6656},	{ 0, 6912},	{ 0, 4608}, 	//31-33
		 { 0, 4864},	{ 0, 5120},	{ 0,5376},  		//34-36
		 { 0, 5632},	{ 0, 5888},	{ 0, 10240},	//37-39
		 { 0, 10496},{ 0, 10752},{ 0, 11008}, 	//40-42
		 { 0, 11264},{ 0, 11520},{ 0, 1024},  	//43-45
		 { 0, 1280},	{ 0, 2560},	{ 0, 2816},		//46-48
		 { 0, 20992},{ 0, 21248},{ 0, 21504},	//49-51
		 { 0, 21760},{ 0, 9216},	{ 0, 9472},		//52-54
		 { 0, 22528},{ 0, 22784},{ 0, 23040},	//55-57
		 { 0, 23296},{ 0, 18944},{ 0, 19200},	//58-60
		 { 0, 12800},{ 0, 13056},{ 0, 13312} 	//61-63
		};

		// white run len table extended
		int[,] white_makeup_table = new int[,]{
		 {-3, 6912},	{-3, 4608},	{-2, 5888},		//0-2  
		 {-1, 14080},{ 0, 13824},{ 0, 14080},	//3-5
		 { 0, 25600},{ 0, 25856},{ 0, 26624},	//6-8 
		 { 0, 26368},{ 1, 52224},{ 1, 52480},	//9-11
		 { 1, 53760},{ 1, 54016},{ 1, 54272},	//12-14
		 { 1, 54528},{ 1, 54784},{ 1, 55040},	//15-17
		 { 1, 55296},{ 1, 55552},{ 1, 55808},	//18-20
		 { 1, 56064},{ 1, 38912},{ 1, 39168},	//21-23
		 { 1, 39424},{-2, 6144},{ 1, 39680},		//24-26
		 {3, 2048}, {3, 3072},{3, 3328},	  	//27-29
		 {4, 4608}, {4, 4864},{4, 5120},		  	//30-32
		 {4, 5376}, {4, 5632},{4, 5888},			  //33-35
		 {4, 7168}, {4, 7424},{4, 7680},		  	//36-38
		 {4, 7936},																		//39
		};

		// black run length table
		#region black run length table
		int[,] black_table = new int[,] {
		{ 2, 14080}, //0
		  {-5, 512},  {-6, 768},  			//1-2		
		 { -6, 512},  {-5, 768}, { -4, 768}, //3-5
		 { -4, 512},  {-3, 768}, { -2, 1280},//6-8
		 { -2, 1024}, {-1, 1024}, {-1, 1280}, //9-11
		 {-1, 1792},	 { 0, 1024}, { 0, 1792},	//12-14
		 { 1, 6144},	 { 2, 5888}, { 2, 6144},	//15-17
		 { 2, 2048},	 { 3, 26368}, { 3, 26624},	//18-20
		 { 3, 27648}, { 3, 14080}, { 3, 10240},	//21-23
		 { 3, 5888},  { 3, 6144},	 { 4, 51712},	//24-26
		 {4, 51968},{4, 52224}, {4, 52480},	//27-29
		 { 4, 26624}, {4, 26880}, {4, 27136},	//30-32
		 { 4, 27392}, {4, 53760}, {4, 54016},	//33-35
		 { 4, 54272}, {4, 54528}, {4, 54784},	//36-38
		 {4, 55040},{4, 27648},{4, 27904},	//39-41
		 { 4, 55808}, { 4, 56064}, { 4, 21504},	//42-44
		 { 4, 21760}, {4, 22016}, { 4, 22272},	//45-47
		 { 4, 25600}, { 4, 25856}, { 4, 20992},   //48-50
		 {4, 21248},{4, 9216}, {4, 14080},	//51-53
		 {4, 14336}, { 4, 9984}, {4, 10240},	//54-56
		 { 4, 22528}, {4, 22784}, {4, 11008},	//57-59
		 {4, 11264},  {4, 23040}, {4, 26112},	//60-62
		 {4, 26368}													//63
		};
		#endregion

		// black run length table extended
		#region black run length table extended
		int[,] black_makeup_table = new int[,] {
		 {2, 3840},   {4, 51200}, {4, 51456},	//0-2
		 {4, 23296},  {4, 13056}, {4, 13312},	//3-5
		 {4, 13568},  { 5, 27648}, {5, 27904},	//6-8
		 { 5, 18944}, { 5, 19200}, { 5, 19456},	//9-11 
		 { 5, 19712}, { 5, 29184}, { 5, 29440},	//12-14
		 { 5, 29696}, { 5, 29952}, { 5, 30208}, 	//15-17
		 { 5, 30464}, { 5, 20992}, { 5, 21248},	//18-20
		 {5, 21504}, { 5, 21760}, { 5, 23040},	//21-23
		 { 5, 23296}, { 5, 25600}, { 5, 25856},	//24-26
		 { 3, 2048},  { 3, 3072}, { 3, 3328},	//27-29
		 { 4, 4608},  {4, 4864}, { 4, 5120},	//30-32  
		 { 4, 5376}, {4, 5632}, { 4, 5888},		//33-35
		 { 4, 7168}, {4, 7424}, { 4, 7680},		//36-38
		 { 4, 7936}												//39
		};
		#endregion

		#endregion

		//コンストラクタ
		public MHCompression(int maxWidth = MAX_WIDTH, bool addEOL = true) {
			// When true, RawToG3 writes five extra EOL codes after the last line.
			AddEOL = addEOL;
			MaxWidth = maxWidth;
		}

		public byte[] RawToG3(int width, int height, byte[] input) {
			// Holds MaxWidth * 5 bytes per line plus the width rounded up to whole 32-bit words.
			// For width 1728, height 2 and MaxWidth 216, that is 2160 + 216 = 2376 bytes.
			byte[] output = new byte[MaxWidth * height * 5 + (width + 31) / 32 * 4];

			// WriteMem and putEOL OR bits into existing bytes, so every byte must start at zero.
			Array.Clear(output, 0, output.Length);

			long runLength = 0;
			long lineLength = 0;
			long line = 1;
			long bytes = 0;
			bool color = false;
			short bits = 0;
			short wbits = 0;
			long sizeP = 0;

			// A leading EOL precedes the first line.
			putEOL(output, ref sizeP, ref wbits);
			for (; line <= height; line++) {
				lineLength = 0;
				// Each line starts with a white run. If the line begins black, get_run_length
				// returns 0 and a zero-length white code is written first.
				color = false;
				// Each input row is scanned from bit 0 of its first byte.
				bits = 0;
				while (lineLength < width) {
					runLength = get_run_length(input, color, ref bytes, ref bits);
					Encode(output, ref sizeP, color, runLength, ref wbits);
					lineLength += runLength;
					color = !color;
				}
				putEOL(output, ref sizeP, ref wbits);
				// get_run_length leaves bytes on a row's last byte when it stops there, so this
				// step moves to the next row.
				bytes++;
			}

			if (AddEOL) {
				for (line = 0; line < 5; line++) {
					putEOL(output, ref sizeP, ref wbits);
				}
			}

			// A partly filled final byte still counts toward the returned length.
			if (wbits != 0) {
				sizeP++;
			}

			using (var stream = new MemoryStream()) {
				stream.Write(output, 0, (int)sizeP);
				stream.Flush();
				return stream.ToArray();
			}
		}

		/// <summary>
		/// Counts bits of one color starting at (bytes, bits) and leaves both pointing at the first
		/// bit of the other color. Bytes wholly of that color are skipped in one step, and a mixed
		/// byte is scanned bit by bit. For example, white from byte 0, bit 0 over the bytes 0x00
		/// and 0x0F skips byte 0, stops at bit 4 of byte 1, and returns 8 + 4 = 12 with bits set to
		/// 4.
		/// </summary>
		private long get_run_length(byte[] input, bool color, ref long bytes, ref short bits) {
			long start = bytes;
			long start_bit = bits;
			long ui_len = 0;
			bool FoundEnd = true;
			short i = 0;

			while (FoundEnd) {
				byte mask = (byte)(0x80 >> bits);
				if (color == true)	// black
				{
					if (input[bytes] == 0xFF)
					{
						if ((short)(bytes % MaxWidth) == MaxWidth - 1) {
							// bytes stays on the row's last byte and i is 0, so decrementing start
							// lets the length formula still count that byte as 8 bits.
							start--;
							i = 0; break;
						}
						bytes++;
						bits = (short)0;
						continue;
					} else
					{
						for (i = bits; i < 8; i++) {
							if ((input[bytes] & mask) == 0)
								break;

							mask >>= 1;
						}

						// Every bit from the offset matched the run color, so the run continues
						// into the next byte.
						if (i >= 8) {
							if ((short)(bytes % MaxWidth) == MaxWidth - 1) {
								// At the row end, a fully matched byte counts through its last
								// bit, and the next call restarts at bit 0.
								i = 8;
								ui_len += ((bytes - start) * 8) + i - start_bit;
								bits = (short)0;
								return ui_len;
							}

							bytes++;
							bits = (short)0;
							continue;
						}
					}
				} else	// white
				{
					if (input[bytes] == 0x00)
						
					{
						if ((short)(bytes % MaxWidth) == MaxWidth - 1) {
							start--;
							i = 0; break;
						}

						bytes++;
						bits = (short)0;
						continue;
					} else
					{
						for (i = bits; i < 8; i++) {
							if ((input[bytes] & mask) != 0) {
								break;
							}

							mask >>= 1;
						}

						if (i >= 8) {
							if ((short)(bytes % MaxWidth) == MaxWidth - 1) {
								i = 8;
								ui_len += ((bytes - start) * 8) + i - start_bit;
								bits = (short)0;
								return ui_len;
							}

							bytes++;
							bits = (short)0;
							continue;
						}
					}
				}

				break;
			}

			// Whole bytes passed times 8, plus the stop bit, minus the bit where the run began.
			ui_len += ((bytes - start) * 8) + i - start_bit;
			bits = i;

			return ui_len;
		}

		/// <summary>
		/// Splits a run into a 2560 chunk if needed, then one multiple of 64, then a terminating
		/// code below 64, which is written even when it is zero. For example, 3000 is written as
		/// 2560, then 384, then 56.
		/// </summary>
		private void Encode(byte[] output, ref long sizeP, bool color, long length, ref short wbits) {
			short area = 0;

			bool bFinish = false;
			while (!bFinish) {
				if (length >= 2560) {
					length -= 2560;

					sizeP += this.WriteMem(output, sizeP, color, 2560, ref wbits);
				}

				if (length >= 64) {
					area = (short)(length % 64);

					sizeP += this.WriteMem(output, sizeP, color, length - area, ref wbits);

					length = area;
				}

				if (length < 64) {
					sizeP += this.WriteMem(output, sizeP, color, length, ref wbits);

					bFinish = true;
				}
			}
		}

		/// <summary>
		/// Looks up the code for a length in the terminating table when it is below 64, and
		/// otherwise in the makeup table. It then ORs the code into output at outputStart, shifted
		/// by the current bit offset wbits. It returns how many bytes sizeP should advance and
		/// updates wbits.
		/// </summary>
		private long WriteMem(byte[] output, long outputStart, bool color, long length, ref short wbits) {
			int tempS;
			int tempI = 0;

			byte temp = 0;
			short j = 0;

			if (color != true)	    // white
			{
				if (length < 64) {
					tempI = this.white_table[length, 0];
					tempS = this.white_table[length, 1];
				} else {
					// The makeup row index is length / 64 - 1: 64 maps to 0, 128 to 1 and 2560 to
					// 39, the last row.
					length = (length / 64) - 1;
					tempI = this.white_makeup_table[length, 0];
					tempS = this.white_makeup_table[length, 1];
				}
			} else		    // black
			{
				if (length < 64) {
					tempI = this.black_table[length, 0];
					tempS = this.black_table[length, 1];
				} else {
					length = (length / 64) - 1;
					tempI = this.black_makeup_table[length, 0];
					tempS = this.black_makeup_table[length, 1];
				}
			}

			// The table's first column plus wbits, divided by 8 and rounded up. For example, 4 + 6
			// = 10 gives j = 2.
			j = (short)((tempI + wbits) >> 3);

			if (((tempI + wbits) & 7) > 0) {
				j++;
			}

			tempI = (0x08 - wbits - tempI) & 0x07;

			for (var i = 0; i <= j; i++) {
				if (tempI >= 0) {
					temp = (byte)(tempS << tempI >> ((j - i + 1) * 8));
				} else
				{
					temp = (byte)(tempS >> -tempI >> ((j - i) * 8));
				}

				// OR keeps the bits already written into the byte shared with the previous code.
				output[i + outputStart] |= temp;
			}

			wbits = (short)((0x08 - tempI) & 0x07);

			// When the code ends exactly on a byte boundary, the count grows by one so sizeP moves
			// past the filled byte.
			if (wbits == 0)
			{
				j++;
			}

			return j;
		}

		/// <summary>
		/// Writes the fixed EOL pattern at bit offset bits in output[sizeP]. At offset 0 it fills
		/// two fresh bytes and leaves the offset at 4. Otherwise it ORs across two or three bytes
		/// and moves the offset by 4.
		/// </summary>
		private void putEOL(byte[] output, ref long sizeP, ref short bits) {
			byte temp = 0x10;

			if (bits == 0) {
				output[sizeP++] = (byte)(temp >> (8 + bits));
				output[sizeP] = temp;

				bits = 4;

				return;
			} else {
				if (bits >= 4) {
					output[sizeP] = (byte)(output[sizeP] | (byte)(temp >> (8 + bits)));
					// C# evaluates the left index ++sizeP first, so the right side reads the same,
					// newly reached byte.
					output[++sizeP] = (byte)(output[sizeP] | (byte)(temp >> bits));

					output[++sizeP] = (byte)(temp << (8 - bits));

					bits -= 4;
				} else {
					output[sizeP] = (byte)(output[sizeP] | (byte)(temp >> 8 + bits));
					output[++sizeP] = (byte)(temp >> bits);

					bits += 4;
				}
			}
		}
	}
}
