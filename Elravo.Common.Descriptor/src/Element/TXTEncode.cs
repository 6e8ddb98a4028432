/*
 * Holds one text encoding, CP_UTF8, fixed at 3.
 */
namespace Elravo.Common.Descriptor.Element
{
	public enum TXTEncode
	{
        CP_UTF8 = 3
    }
}
