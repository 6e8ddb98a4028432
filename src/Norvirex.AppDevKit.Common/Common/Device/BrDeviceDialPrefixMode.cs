// Device kit lower layer (written from the kit's calls): how the device dials a fax prefix (value of OID_FaxDialPrefixMode).
namespace Norvirex.Common.Device
{
    public enum BrDeviceDialPrefixMode
    {
        BR_DEVICE_DIAL_PREFIX_MODE_AUTO,
        Always,
        OnlyPbx,
        ReplacePbxOnly,
        None,
        NOT_SPECIFIED,
        DEFAULT_MODE,
        // Named by Elravo.ADK (037/048) and not held above
        DialPrefix1 = 7,
        DialPrefix2 = 8,
        NotUse = 9,
        OtherSetting = 10,

    }
}
