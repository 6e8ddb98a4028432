/*
 * Turns a device supply status, given as count strings, into a whole-number fill percentage.
 */
using MvvmCross.Core.ViewModels;
using static Elravo.Functions.Device.DeviceStatus;

namespace Elravo.UI.Core.DisplayObjects
{
    public class PaperSupplyStatusDisplayObject : MvxNotifyPropertyChanged
    {
        public PaperSupplyStatusDisplayObject(SupplyStatus supplyStatus)
        {
            var currentNum = -1;
            var maxNum = -1;

            // A parse failure or a zero MaxNum is swallowed, leaving Percent at 0; "30" of "120"
            // gives 25, truncated by integer division.
            try
            {
                currentNum = (int.Parse(supplyStatus.CurrentNum));
                maxNum = (int.Parse(supplyStatus.MaxNum));
                Percent = (100 * currentNum) / maxNum;
            }
            catch
            {

            }
        }

        public PaperSupplyStatusDisplayObject()
        {

        }
        public int Percent { get; set; }
    }
}
