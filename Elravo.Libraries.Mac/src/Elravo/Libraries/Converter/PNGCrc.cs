/*
 * Computes the CRC-32 used in PNG chunks with the reflected polynomial 0xEDB88320, through a
 * 256-entry table built on first use and released by Dispose; Caliculate starts the register at
 * all ones and inverts the result.
 */
using System;

namespace Elravo.Libraries.Converter
{
	public class PNGCrc : IDisposable
	{
		private uint[] crc_table;

		private bool crc_table_computed;

		private bool disposedValue;

		public PNGCrc()
		{
			crc_table = new uint[256];
		}

		private void make_crc_table()
		{
			for (int i = 0; i < 256; i++)
			{
				uint num = (uint)i;
				for (int j = 0; j < 8; j++)
				{
					// Each round shifts one bit right and XORs in the polynomial when the dropped
					// low bit was 1.
					num = ((((int)num & 1) == 0) ? (num >> 1) : (0xEDB88320 ^ (num >> 1)));
				}
				crc_table[i] = num;
			}
			crc_table_computed = true;
		}

		private uint update_crc(uint crc, byte[] buf, int len)
		{
			uint num = crc;
			if (!crc_table_computed)
			{
				make_crc_table();
			}
			for (int i = 0; i < len; i++)
			{
				// The table is indexed by the low 8 bits of register XOR byte, so one lookup does
				// eight bit-steps.
				num = crc_table[(num ^ buf[i]) & 0xFF] ^ (num >> 8);
			}
			return num;
		}

		public uint Caliculate(byte[] buf)
		{
			return update_crc(uint.MaxValue, buf, buf.Length) ^ 0xFFFFFFFFu;
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!disposedValue)
			{
				if (disposing)
				{
					crc_table_computed = false;
					crc_table = null;
				}
				disposedValue = true;
			}
		}

		public void Dispose()
		{
			Dispose(disposing: true);
		}
	}
}
