// Norvirex.Print (written from 007's calls): PJL status queries and PML requests carried in PJL DMINFO.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Norvirex.Common.DeviceControl;

namespace Norvirex.Print
{
    public enum BrPJLState
    {
        Success,
        NotSupported,
        IOError,
    }

    public class BrPJLResult<T>
    {
        public BrPJLState State { get; set; }
        public T Value { get; set; }
    }

    /// <summary>
    /// One PJL query: the command line sent and how its answer lines are read.
    /// </summary>
    public abstract class BrPJLCommand
    {
        public abstract string Command { get; }

        internal abstract object ToResult(BrPJLState state, List<string> lines);

        /// <summary>
        /// The values listed under "KEY [n ENUMERATED]" (tab-indented lines) in an INFO answer.
        /// </summary>
        protected static List<string> Enumerated(List<string> lines, string key)
        {
            var values = new List<string>();
            int i = lines.FindIndex(l => l.TrimStart().StartsWith(key, StringComparison.OrdinalIgnoreCase));
            if (i < 0)
            {
                return values;
            }

            for (i++; i < lines.Count && (lines[i].StartsWith("\t") || lines[i].StartsWith(" ")); i++)
            {
                values.Add(lines[i].Trim());
            }

            return values;
        }

        /// <summary>
        /// The value of a "KEY=VALUE" answer line.
        /// </summary>
        protected static string Value(List<string> lines, string key)
        {
            var line = lines.FirstOrDefault(l => l.Trim().StartsWith(key + "=", StringComparison.OrdinalIgnoreCase));
            return line?.Trim().Substring(key.Length + 1).Trim('"');
        }
    }

    public class ConfigInfo
    {
        public List<string> Papers { get; set; } = new List<string>();
        public List<string> Languages { get; set; } = new List<string>();
    }

    public class ConfigPJL : BrPJLCommand
    {
        public override string Command => "@PJL INFO CONFIG";

        internal override object ToResult(BrPJLState state, List<string> lines)
        {
            return new BrPJLResult<ConfigInfo>
            {
                State = state,
                Value = state != BrPJLState.Success ? null : new ConfigInfo { Papers = Enumerated(lines, "PAPERS"), Languages = Enumerated(lines, "LANGUAGES") },
            };
        }
    }

    public class BrModelInfo
    {
        public int NumberOfColors { get; set; }
        public string EngineType { get; set; } = string.Empty;
    }

    public class BrModelInfoPJL : BrPJLCommand
    {
        public override string Command => "@PJL INFO BRMODELINFO";

        internal override object ToResult(BrPJLState state, List<string> lines)
        {
            BrModelInfo info = null;
            if (state == BrPJLState.Success)
            {
                int.TryParse(Value(lines, "NUMBEROFCOLORS"), out int colors);
                info = new BrModelInfo { NumberOfColors = colors, EngineType = Value(lines, "ENGINETYPE") ?? string.Empty };
            }

            return new BrPJLResult<BrModelInfo> { State = state, Value = info };
        }
    }

    public class DuplexConfigInfo
    {
        /// <summary>
        /// The duplex kinds the printer lists; empty when it has no duplex unit.
        /// </summary>
        public string[] Type { get; set; } = new string[0];
    }

    public class DuplexConfigPJL : BrPJLCommand
    {
        public override string Command => "@PJL INFO DUPLEXCONFIG";

        internal override object ToResult(BrPJLState state, List<string> lines)
        {
            return new BrPJLResult<DuplexConfigInfo>
            {
                State = state,
                Value = state != BrPJLState.Success ? null : new DuplexConfigInfo { Type = Enumerated(lines, "TYPE").ToArray() },
            };
        }
    }

    /// <summary>
    /// Asks PJL queries over a connection to the printer.
    /// </summary>
    public class BrPJLClient : IDisposable
    {
        private const string UEL = "\x1b%-12345X";
        private readonly IBrConnection _connection;

        public BrPJLClient(IBrConnection connection)
        {
            _connection = connection;
        }

        /// <summary>
        /// Sends the query and reads the answer up to its form feed; the result is the command's BrPJLResult.
        /// An answer that is only "?" means the printer does not know the query.
        /// </summary>
        public object GetInfo(BrPJLCommand command)
        {
            var request = Encoding.ASCII.GetBytes(UEL + "@PJL\r\n" + command.Command + "\r\n" + UEL);
            if (_connection.Write(request, 0, request.Length) != request.Length)
            {
                return command.ToResult(BrPJLState.IOError, null);
            }

            var answer = new StringBuilder();
            var buffer = new byte[4096];
            while (true)
            {
                int n = _connection.Read(buffer, 0, buffer.Length);
                if (n <= 0)
                {
                    return command.ToResult(BrPJLState.IOError, null);
                }

                answer.Append(Encoding.ASCII.GetString(buffer, 0, n));
                int ff = answer.ToString().IndexOf('\f');
                if (ff >= 0)
                {
                    var lines = answer.ToString(0, ff).Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                    int echo = lines.FindIndex(l => l.Trim().Equals(command.Command, StringComparison.OrdinalIgnoreCase));
                    if (echo < 0)
                    {
                        return command.ToResult(BrPJLState.IOError, null);
                    }

                    lines = lines.Skip(echo + 1).ToList();
                    bool unknown = lines.Count == 0 || (lines.Count == 1 && lines[0].Trim() == "?");
                    return command.ToResult(unknown ? BrPJLState.NotSupported : BrPJLState.Success, lines);
                }
            }
        }

        public void Dispose()
        {
            _connection?.Close();
        }
    }

    /// <summary>
    /// A PML request or reply as carried hex-coded in "@PJL DMINFO ASCIIHEX": command byte, status byte (replies),
    /// OID length and the OID in ASCII, then for replies the value type (0 integer, 1 string, 2 bytes), a
    /// two-byte length and the value.
    /// </summary>
    public class DmInfoParam
    {
        public enum PMLCommandType : byte
        {
            Get = 0x00,
            GetNext = 0x01,
            Set = 0x04,
            Reply = 0x80,
        }

        public PMLCommandType Command { get; }
        public string Oid { get; set; }
        public object Value { get; set; }

        public DmInfoParam(PMLCommandType command)
        {
            Command = command;
        }

        public string ToAsciiHex()
        {
            var oid = Encoding.ASCII.GetBytes(Oid ?? string.Empty);
            var bytes = new List<byte> { (byte)Command, (byte)oid.Length };
            bytes.AddRange(oid);
            return string.Concat(bytes.Select(b => b.ToString("X2")));
        }

        /// <summary>
        /// Reads a reply line (optionally still wrapped in "@PJL DMINFO ASCIIHEX=\"...\""); null when it is none.
        /// </summary>
        public static DmInfoParam FromAsciiHex(string text)
        {
            try
            {
                int q = text.IndexOf('"');
                var hex = q >= 0 ? text.Substring(q + 1, text.IndexOf('"', q + 1) - q - 1) : text;
                var b = Enumerable.Range(0, hex.Length / 2).Select(i => byte.Parse(hex.Substring(i * 2, 2), NumberStyles.HexNumber)).ToArray();
                if (b.Length < 3 || (b[0] & 0x80) == 0 || b[1] != 0)
                {
                    return null;
                }

                int oidLen = b[2];
                var p = new DmInfoParam((PMLCommandType)b[0]) { Oid = Encoding.ASCII.GetString(b, 3, oidLen) };
                int pos = 3 + oidLen;
                int type = b[pos];
                int len = (b[pos + 1] << 8) | b[pos + 2];
                var value = b.Skip(pos + 3).Take(len).ToArray();
                switch (type)
                {
                    case 0: p.Value = value.Aggregate(0, (acc, x) => (acc << 8) | x); break;
                    case 1: p.Value = Encoding.ASCII.GetString(value); break;
                    default: p.Value = value; break;
                }

                return p;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    /// <summary>
    /// Firmware versions of listed models that mishandle a print data format.
    /// </summary>
    public static class SpecialDeviceList
    {
        /// <summary>
        /// Model name to the firmware sub-versions (inclusive upper bound) that cannot take JPEG data.
        /// </summary>
        public static readonly Dictionary<string, string> DL_NG_FIRM_LIST = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    }

    public static class NGFirmInfoUtil
    {
        public static bool ContainsModelName(Dictionary<string, string> list, string modelName)
        {
            return modelName != null && list.ContainsKey(modelName);
        }

        /// <summary>
        /// Whether the device's firmware sub-version is at or below the listed last bad version.
        /// </summary>
        public static bool IsNGFirm(Dictionary<string, string> list, string modelName, string subVersion)
        {
            if (!ContainsModelName(list, modelName) || string.IsNullOrEmpty(subVersion))
            {
                return false;
            }

            return string.Compare(subVersion.Trim(), list[modelName], StringComparison.OrdinalIgnoreCase) <= 0;
        }
    }
}
