// Query2 (written from its callers): the SNMP objects Query2 writes (the device clock).
using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.BrOIDs;
using Norvirex.Common.DeviceControl;

namespace Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.BrOIDSetter
{
    /// <summary>The device's time zone as minutes from UTC.</summary>
    public class OID_BrClockFuncTimeZone : Norvirex.Common.DeviceControl.BrOIDSetter.MIBSetObject
    {
        private readonly int _minutes;

        public OID_BrClockFuncTimeZone(int minutes) : base(Query2Root.Root + ".8.0")
        {
            _minutes = minutes;
        }

        protected override BrAsn1Object GetAsn1Value() => new BrAsn1Integer(_minutes);
    }

    /// <summary>The device's local date and time: year (2 bytes), month, day, hour, minute, second, 0.</summary>
    public class OID_BrSyncStstemDate : Norvirex.Common.DeviceControl.BrOIDSetter.MIBSetObject
    {
        private readonly byte[] _value;

        public OID_BrSyncStstemDate(byte[] value) : base(Query2Root.Root + ".9.0")
        {
            _value = value;
        }

        protected override BrAsn1Object GetAsn1Value() => new BrAsn1OctetString(_value);
    }
}
