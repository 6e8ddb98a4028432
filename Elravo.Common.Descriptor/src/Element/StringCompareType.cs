/*
 * Two match modes, FULL_MATCH at 1, so 0 names no member.
 */
namespace Elravo.Common.Descriptor.Element
{
	public enum StringCompareType
	{
		FULL_MATCH = 1,
		PARTIAL_MATCH,
	}
}
