// Device kit lower layer (written from the kit's calls): how the printer is supplied with ink or toner (value of OID_BrInfoSupplyType).
namespace Norvirex.Common.Device
{
    public enum FenveNiaerSupplyType
    {
        Unknown,
        Cartridge,
        Simple_Cartridge,
        Tank,
        BR_PRT_SUPPLY_UNKNOWN
    }
}
