// Written from its callers (006's push-scan services): how a scan was started. The scan parameter built here carries only
// the push-scan flag (is_push_scan) that the kit and 032's scan executor read, so SetScanType records a scan started from the
// device (MFP, Push, ScanKey) as a push scan and Unknown (the unset value) as none.
namespace Elravo.Common.Descriptor.Element
{
    public enum ScanType
    {
        Unknown,
        MFP,
        Push,
        ScanKey
    }
}

namespace Elravo.Common.Descriptor.BaseFunc
{
    public sealed partial class ScanParam
    {
        public sealed partial class Builder
        {
            public Builder SetScanType(global::Elravo.Common.Descriptor.Element.ScanType value)
            {
                return SetIsPushScan(value != global::Elravo.Common.Descriptor.Element.ScanType.Unknown);
            }
        }
    }
}
