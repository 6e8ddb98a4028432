/*
 * Exposes a device status object, together with its ink and toner supply collection, for a supply
 * bar view. The collection is read from the status object on every access, so the view gets
 * whichever collection the object holds at that moment.
 */
using Elravo.UI.Core.DisplayObjects;
using MvvmCross.Core.ViewModels;
using System.Collections.ObjectModel;

namespace Elravo.UI.Core.ViewModels
{
    public class FunctionExecutionPanelSupplyBarViewModel : MvxViewModel
    {

        public ObservableCollection<InkTonerSupplyStatusDisplayObject> SupplyDisplayObjectCollection
        {
            get
            {
                return DeviceStatusDisplayObject.InkTonerSupplyStatusDisplayObjectCollection;
            }
        }

        public DeviceStatusDisplayObject DeviceStatusDisplayObject { get; }

        public FunctionExecutionPanelSupplyBarViewModel(DeviceStatusDisplayObject obj)
        {
            DeviceStatusDisplayObject = obj;
        }
    }
}
