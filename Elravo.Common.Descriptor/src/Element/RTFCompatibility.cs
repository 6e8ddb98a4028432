/*
 * Three RTF output choices valued 1 to 3, with no 0 member.
 */
namespace Elravo.Common.Descriptor.Element
{
	public enum RTFCompatibility
	{
		RTF2000 = 1,
		WORDML,
		DOCX
	}
}
