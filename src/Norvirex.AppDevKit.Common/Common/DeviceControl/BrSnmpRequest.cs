// Device kit lower layer (written from the kit's calls): one SNMP message to send.
using System.Collections.Generic;

namespace Norvirex.Common.DeviceControl
{
    /// <summary>
    /// An SNMP message: version (0 = v1, 1 = v2c), community and one PDU.
    /// </summary>
    public class BrSnmpRequest
    {
        public BrSnmpRequest(BrAsn1ProtocolDataUnit.Function function, int requestId, int version, string community)
        {
            Version = version;
            Community = community;
            Pdu = new BrAsn1ProtocolDataUnit { Type = function, RequestID = requestId };
        }

        public int Version { get; }
        public string Community { get; }
        public BrAsn1ProtocolDataUnit Pdu { get; }

        public void AddVarbind(BrMIB mib, BrAsn1Object value)
        {
            Pdu.Varbinds.Add(new KeyValuePair<BrMIB, BrAsn1Object>(mib, value));
        }

        public byte[] Encode()
        {
            return new BrAsn1Sequence(new BrAsn1Integer(Version), new BrAsn1OctetString(Community), Pdu.ToAsn1()).Encode();
        }

        /// <summary>
        /// Reads a whole SNMP message: version, community and PDU.
        /// </summary>
        public static BrSnmpRequest Decode(byte[] data)
        {
            if (!(BrAsn1Object.Decode(data) is BrAsn1Sequence message) || message.Items.Count != 3
                || !(message.Items[0] is BrAsn1Integer version) || !(message.Items[1] is BrAsn1OctetString community)
                || !(message.Items[2] is BrAsn1Sequence pdu))
            {
                throw new BrAsn1Exception("not an SNMP message");
            }
            var parsed = BrAsn1ProtocolDataUnit.FromAsn1(pdu);
            var request = new BrSnmpRequest(parsed.Type, parsed.RequestID, (int)version.Value, community.ToString());
            request.Pdu.ErrorStatus = parsed.ErrorStatus;
            request.Pdu.ErrorIndex = parsed.ErrorIndex;
            request.Pdu.Varbinds.AddRange(parsed.Varbinds);
            return request;
        }
    }
}
