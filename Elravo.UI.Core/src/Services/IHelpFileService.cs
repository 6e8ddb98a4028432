/*
 * Contract that opens the help file at a given section ID.
 */
namespace Elravo.UI.Core.Services
{
    public interface IHelpFileService
    {
        void OpenHelpFile(string sectionID); 
    }


}
