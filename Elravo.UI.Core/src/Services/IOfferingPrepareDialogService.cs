/*
 * Contract with one call that shows an offering prepare dialog, with an EULA view flag.
 */
namespace Elravo.UI.Core.Services
{
    public interface IOfferingPrepareDialogService
    {
        void ShowDialog(bool isEulaView);
    }
}
