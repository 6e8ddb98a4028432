/*
 * Names scan paper sources from 1; FrontGlass and the Adf names alias upper-case members, except
 * AdfX and AdfADuplex.
 */
namespace Elravo.Common.Descriptor.Element
{
	public enum ScanPaperSource
	{
		PAPERSOURCE_FB = 1,
		PAPERSOURCE_ADF,
		PAPERSOURCE_AUTO,
		PAPERSOURCE_ADF_DUPLEX,
		PAPERSOURCE_CARD_SLOT,
		AdfX = 7,
		// Named by Elravo.ADK (037/048) and not held above
		AdfADuplex = 8,
		AdfAuto = PAPERSOURCE_AUTO,
		AdfDuplex = PAPERSOURCE_ADF_DUPLEX,
		AdfSimplex = PAPERSOURCE_ADF,
		FrontGlass = PAPERSOURCE_FB,

	}
}
