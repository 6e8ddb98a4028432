/*
 * Reports the current region and languages, and whether a region is East Asian, uses inches or is
 * European.
 */
namespace Elravo.UI.Core.Services
{
	public interface ILocalizeService
	{
		string GetCurrentRegion();
		string GetCurrentLanguage();
		string GetCurrentUILanguage();
		bool IsEastAsia(string region);
		bool IsInchNotationArea();
		bool IsEuropeanArea();
	}
}
