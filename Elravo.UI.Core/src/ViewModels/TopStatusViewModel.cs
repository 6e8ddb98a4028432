/*
 * Stores the given device status object in a static property, so every instance shares the object
 * from the most recent construction.
 */
using MvvmCross.Core.ViewModels;
using Elravo.UI.Core.DisplayObjects;

namespace Elravo.UI.Core.ViewModels
{
    public class TopStatusViewModel : MvxViewModel
    {
        public static DeviceStatusDisplayObject DeviceStatusDisplayObject { get; private set; }

        public TopStatusViewModel(DeviceStatusDisplayObject obj)
        {
            DeviceStatusDisplayObject = obj;
        }
    }
}
