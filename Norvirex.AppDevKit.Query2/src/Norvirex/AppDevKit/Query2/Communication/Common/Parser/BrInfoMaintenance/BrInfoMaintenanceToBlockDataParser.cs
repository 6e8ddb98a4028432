// Query2 (written from its callers): splits the device's maintenance-information value into (ID, value) blocks.
using System.Collections.Generic;

namespace Norvirex.AppDevKit.Query2.Communication.Common.Parser.BrInfoMaintenance
{
    public class BlockData
    {
        public int ID { get; set; }
        public int? Value { get; set; }
    }

    public static class BrInfoMaintenanceToBlockDataParser
    {
        /// <summary>
        /// Each block is an ID byte, a length byte and that many bytes of big-endian value; an ID
        /// of 0xFF ends the data. A block that runs past the end is not returned.
        /// </summary>
        public static IEnumerable<BlockData> Parse(byte[] rawData)
        {
            var blocks = new List<BlockData>();
            if (rawData == null) return blocks;
            int position = 0;
            while (position + 2 <= rawData.Length && rawData[position] != 0xFF)
            {
                int id = rawData[position], length = rawData[position + 1];
                position += 2;
                if (position + length > rawData.Length) break;
                int? value = null;
                if (length > 0)
                {
                    int number = 0;
                    for (int i = 0; i < length && i < 4; i++) number = (number << 8) | rawData[position + i];
                    value = number;
                }
                blocks.Add(new BlockData { ID = id, Value = value });
                position += length;
            }
            return blocks;
        }
    }
}
