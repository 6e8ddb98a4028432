// Device kit lower layer (written from the kit's calls): the outcome of one SNMP request.
using System.Collections.Generic;

namespace Norvirex.Common.DeviceControl
{
    public class BrSnmpResult
    {
        public enum SnmpState
        {
            Success,
            Timeout,
            NetworkError,
            NoSuchName,
            EncodeError,
            ErrorStatus,
            Error1,
            Error2
        }

        public BrSnmpResult(SnmpState state)
        {
            State = state;
        }

        public SnmpState State { get; }

        /// <summary>
        /// error-status of the response (0 when State is not ErrorStatus or NoSuchName).
        /// </summary>
        public int ErrorStatus { get; set; }

        /// <summary>
        /// error-index of the response: the 1-based varbind the error names.
        /// </summary>
        public int ErrorIndex { get; set; }

        public List<KeyValuePair<BrMIB, BrAsn1Object>> Varbinds { get; } = new List<KeyValuePair<BrMIB, BrAsn1Object>>();
    }
}
