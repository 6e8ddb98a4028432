// Device kit lower layer (written from the kit's calls): writes SNMP objects on a device.
using System.Collections.Generic;
using System.Text;

namespace Norvirex.Common.DeviceControl
{
    /// <summary>
    /// UpdateOIDs sends each object of the list in an SNMP SET; each object then holds whether
    /// the device took the value.
    /// </summary>
    public class BrOIDSetter
    {
        private static string WriteCommunity => BrSnmpPacket.SetCommunity;

        private readonly BrSnmpClient _client;
        private int _requestId = System.Environment.TickCount & 0x3FFFFFFF;

        public BrOIDSetter(BrSnmpClient client)
        {
            _client = client;
        }

        public void UpdateOIDs(List<MIBSetObject> setObjects, int timeout, int retry)
        {
            foreach (var setObject in setObjects)
            {
                var request = new BrSnmpRequest(BrAsn1ProtocolDataUnit.Function.Set, ++_requestId, 1, WriteCommunity);
                request.AddVarbind(setObject.Mib, setObject.GetAsn1Value());
                setObject.Evaluate(_client.Request(request, timeout, retry));
            }
        }

        public enum FunctionState
        {
            NotEvaluated,
            Successful,
            Failed
        }

        public abstract class MIBSetObject
        {
            private BrSnmpResult _result;

            protected MIBSetObject(string oid)
            {
                Mib = new BrMIB(oid);
            }

            public BrMIB Mib { get; }

            public FunctionState State { get; private set; }

            /// <summary>
            /// True when the device answered the SET, whether it took the value or not.
            /// </summary>
            public bool IsEvaluated() => _result != null && _result.State != BrSnmpResult.SnmpState.Timeout && _result.State != BrSnmpResult.SnmpState.NetworkError;

            public BrSnmpResult GetSnmpResult() => _result;

            protected internal abstract BrAsn1Object GetAsn1Value();

            internal void Evaluate(BrSnmpResult result)
            {
                _result = result;
                State = result.State == BrSnmpResult.SnmpState.Success ? FunctionState.Successful : FunctionState.Failed;
            }
        }

        /// <summary>
        /// Where the device sends scan-to-PC requests (workflow host), as text.
        /// </summary>
        public class OID_PCAppWorkflowInfo : MIBSetObject
        {
            private readonly byte[] _value;

            public OID_PCAppWorkflowInfo(string value, Norvirex.Common.BrCharacterSet characterSet) : base(BrOID.VendorRoot + ".7.1.0")
            {
                var encoding = characterSet == Norvirex.Common.BrCharacterSet.UTF8 ? Encoding.UTF8 : Encoding.ASCII;
                _value = encoding.GetBytes(value ?? string.Empty);
            }

            protected internal override BrAsn1Object GetAsn1Value() => new BrAsn1OctetString(_value);
        }
    }
}
