/*
 * Holds one icon path and tells bound views when it changes; the constructor assigns through the
 * setter, so the first value raises a change notification too.
 */
namespace Elravo.UI.Core.DisplayObjects
{
    using System.Linq.Expressions;
    using MvvmCross.Core.ViewModels;

    public class InkTonerSupplyGenuineStatusDisplayObject : MvxNotifyPropertyChanged
    {
        private string colorIconPath;

        public string ColorIconPath
        {
            get
            {
                return this.colorIconPath;
            }

            set
            {
                this.colorIconPath = value;
                this.RaisePropertyChanged(() => this.ColorIconPath);
            }
        }

        public InkTonerSupplyGenuineStatusDisplayObject(string path)
        {
            this.ColorIconPath = path;
        }
    }
}
