// Query2 (written from its callers): the SNMP objects Query2 reads (standard Host/Printer MIB numbers where the object is standard, the device's own under BrOID.VendorRoot.8).
using Norvirex.Common.DeviceControl;

namespace Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.BrOIDs
{
    public static class Query2Root
    {
        public const string Root = BrOID.VendorRoot + ".8";
    }

    /// <summary>prtMarkerSuppliesDescription column, e.g. "Black Toner".</summary>
    public class OID_PrtMarkerSuppliesDescription : BrOID.ArraysMIBQueryObject<string> { public OID_PrtMarkerSuppliesDescription() : base("1.3.6.1.2.1.43.11.1.1.6.1") { } }

    /// <summary>prtMarkerSuppliesMaxCapacity column.</summary>
    public class OID_PrtMarkerSuppliesMaxCapacity : BrOID.ArraysMIBQueryObject<int> { public OID_PrtMarkerSuppliesMaxCapacity() : base("1.3.6.1.2.1.43.11.1.1.8.1") { } }

    /// <summary>prtMarkerSuppliesLevel column.</summary>
    public class OID_PrtMarkerSuppliesLevel : BrOID.ArraysMIBQueryObject<int> { public OID_PrtMarkerSuppliesLevel() : base("1.3.6.1.2.1.43.11.1.1.9.1") { } }

    /// <summary>The device's status code (the key of its status message).</summary>
    public class OID_BrStatusCode : BrOID.IntegerMIBQueryObject { public OID_BrStatusCode() : base(Query2Root.Root + ".1.0") { } }

    /// <summary>The device type, as ObroNo.CommonData.DeviceType numbers it.</summary>
    public class OID_BrDeviceType : BrOID.IntegerMIBQueryObject { public OID_BrDeviceType() : base(Query2Root.Root + ".2.0") { } }

    /// <summary>How ink or toner is supplied, as SuppliesMethodType numbers it.</summary>
    public class OID_BrSuppliesMethod : BrOID.IntegerMIBQueryObject { public OID_BrSuppliesMethod() : base(Query2Root.Root + ".3.0") { } }

    /// <summary>Firmware versions, one row each, "ID=version".</summary>
    public class OID_BrFirmwareVersions : BrOID.ArraysMIBQueryObject<string> { public OID_BrFirmwareVersions() : base(Query2Root.Root + ".4") { } }

    /// <summary>The device's C type name and spec name, which the update check sends with the model and serial.</summary>
    public class OID_BrCType : BrOID.StringMIBQueryObject { public OID_BrCType() : base(Query2Root.Root + ".16.0") { } }
    public class OID_BrSpec : BrOID.StringMIBQueryObject { public OID_BrSpec() : base(Query2Root.Root + ".17.0") { } }

    /// <summary>Scan counter table: source type column and count column.</summary>
    public class OID_BrScanCountSource : BrOID.ArraysMIBQueryObject<int> { public OID_BrScanCountSource() : base(Query2Root.Root + ".5.1") { } }
    public class OID_BrScanCount : BrOID.ArraysMIBQueryObject<int> { public OID_BrScanCount() : base(Query2Root.Root + ".5.2") { } }

    /// <summary>Fax memory: receive mode, pages held, new pages, capacity.</summary>
    public class OID_BrFaxReceiveMode : BrOID.IntegerMIBQueryObject { public OID_BrFaxReceiveMode() : base(Query2Root.Root + ".6.1.0") { } }
    public class OID_BrFaxMemoryCurrent : BrOID.IntegerMIBQueryObject { public OID_BrFaxMemoryCurrent() : base(Query2Root.Root + ".6.2.0") { } }
    public class OID_BrFaxMemoryNew : BrOID.IntegerMIBQueryObject { public OID_BrFaxMemoryNew() : base(Query2Root.Root + ".6.3.0") { } }
    public class OID_BrFaxMemoryMax : BrOID.IntegerMIBQueryObject { public OID_BrFaxMemoryMax() : base(Query2Root.Root + ".6.4.0") { } }

    /// <summary>Secure function lock: 1 on; and the locked functions, comma separated.</summary>
    public class OID_BrSecureFunctionLock : BrOID.IntegerMIBQueryObject { public OID_BrSecureFunctionLock() : base(Query2Root.Root + ".7.1.0") { } }
    public class OID_BrSecureFunctionLockFunctions : BrOID.StringMIBQueryObject { public OID_BrSecureFunctionLockFunctions() : base(Query2Root.Root + ".7.2.0") { } }

    public class OID_BrInfoSubscCapability : BrOID.BytesMIBQueryObject { public OID_BrInfoSubscCapability() : base(Query2Root.Root + ".10.0") { } }
    public class OID_BrSelfFirmUpdateCapability : BrOID.BytesMIBQueryObject { public OID_BrSelfFirmUpdateCapability() : base(Query2Root.Root + ".11.0") { } }
    public class OID_BrSelfFirmUpdateFunction : BrOID.IntegerMIBQueryObject { public OID_BrSelfFirmUpdateFunction() : base(Query2Root.Root + ".12.0") { } }
    public class OID_BrAutoFirmUpdateDayOfWeek : BrOID.BytesMIBQueryObject { public OID_BrAutoFirmUpdateDayOfWeek() : base(Query2Root.Root + ".13.0") { } }
    public class OID_BrAutoFirmUpdateTimeFrom : BrOID.BytesMIBQueryObject { public OID_BrAutoFirmUpdateTimeFrom() : base(Query2Root.Root + ".14.0") { } }
    public class OID_BrAutoFirmUpdateTimeTo : BrOID.BytesMIBQueryObject { public OID_BrAutoFirmUpdateTimeTo() : base(Query2Root.Root + ".15.0") { } }
}
