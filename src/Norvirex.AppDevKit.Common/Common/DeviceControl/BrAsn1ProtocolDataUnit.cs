// Device kit lower layer (written from the kit's calls): an SNMP PDU (RFC 1157 / RFC 3416).
using System.Collections.Generic;

namespace Norvirex.Common.DeviceControl
{
    /// <summary>
    /// request-id, error-status, error-index and the variable bindings, under the tag of the
    /// function.
    /// </summary>
    public class BrAsn1ProtocolDataUnit
    {
        /// <summary>
        /// Each value is the constructed context tag SNMP uses for that PDU type, so (byte)Type is
        /// the tag ToAsn1 writes.
        /// </summary>
        public enum Function : byte
        {
            Get = 0xA0,
            GetNext = 0xA1,
            Response = 0xA2,
            Set = 0xA3
        }

        public Function Type { get; set; }
        public int RequestID { get; set; }
        public int ErrorStatus { get; set; }
        public int ErrorIndex { get; set; }
        public List<KeyValuePair<BrMIB, BrAsn1Object>> Varbinds { get; } = new List<KeyValuePair<BrMIB, BrAsn1Object>>();

        /// <summary>
        /// Builds the tagged sequence request-id, error-status, error-index, varbind list. Each
        /// varbind is a two-item sequence of the OID and its value, and a null value is sent as
        /// NULL, which is how a Get asks for an object.
        /// </summary>
        public BrAsn1Sequence ToAsn1()
        {
            var bindings = new List<BrAsn1Object>();
            foreach (var varbind in Varbinds)
            {
                bindings.Add(new BrAsn1Sequence(new BrAsn1ObjectIdentifier(varbind.Key.Original), varbind.Value ?? new BrAsn1Null()));
            }
            return new BrAsn1Sequence((byte)Type, new List<BrAsn1Object>
            {
                new BrAsn1Integer(RequestID),
                new BrAsn1Integer(ErrorStatus),
                new BrAsn1Integer(ErrorIndex),
                new BrAsn1Sequence(BrAsn1Object.TagSequence, bindings)
            });
        }

        /// <summary>
        /// Inverts ToAsn1 for a decoded PDU. The fourth item must be a sequence, and each varbind
        /// exactly an OID and one value, or BrAsn1Exception is thrown. The first three items are
        /// cast to BrAsn1Integer, and their values are narrowed to int. The tag is cast to Function
        /// without checking it is a member.
        /// </summary>
        public static BrAsn1ProtocolDataUnit FromAsn1(BrAsn1Sequence pdu)
        {
            if (pdu.Items.Count < 4 || !(pdu.Items[3] is BrAsn1Sequence bindings)) throw new BrAsn1Exception("bad PDU");
            var result = new BrAsn1ProtocolDataUnit
            {
                Type = (Function)pdu.Tag,
                RequestID = (int)((BrAsn1Integer)pdu.Items[0]).Value,
                ErrorStatus = (int)((BrAsn1Integer)pdu.Items[1]).Value,
                ErrorIndex = (int)((BrAsn1Integer)pdu.Items[2]).Value,
            };
            foreach (var item in bindings.Items)
            {
                if (!(item is BrAsn1Sequence pair) || pair.Items.Count != 2 || !(pair.Items[0] is BrAsn1ObjectIdentifier oid)) throw new BrAsn1Exception("bad varbind");
                result.Varbinds.Add(new KeyValuePair<BrMIB, BrAsn1Object>(new BrMIB(oid.Value), pair.Items[1]));
            }
            return result;
        }
    }
}
