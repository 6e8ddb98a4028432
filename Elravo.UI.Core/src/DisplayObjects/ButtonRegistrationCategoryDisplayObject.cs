/*
 * Display object for a numbered button-registration category. Its label is the prefix from the
 * resolved display-name service, a space, then the number, all fixed once in the constructor.
 */
using MvvmCross;
using MvvmCross.ViewModels;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.DisplayObjects
{
    public class ButtonRegistrationCategoryDisplayObject : MvxNotifyPropertyChanged
    {
        public int Number { get; private set; }
        public string DisplayName { get; private set; }
        public IDisplayNameService displayNameService = Mvx.IoCProvider.Resolve<IDisplayNameService>();

        public ButtonRegistrationCategoryDisplayObject(int number)
        {
            Number = number;
            // The field initializer has already resolved the service before this body runs, so the
            // prefix call works here. For example, number 3 gives the prefix followed by " 3".
            DisplayName = $"{GetPrefixString()} {Number}";
        }

        public string GetPrefixString()
        {
            return displayNameService.GetButtonRegistration();
        }
    }
}
