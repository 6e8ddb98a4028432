/*
 * Base for view models implementing INotifyPropertyChanged; RaisePropertyChange notifies
 * subscribers by property name and does nothing when none exist.
 */
using System.ComponentModel;

namespace MainInst.ViewModel
{
    class NotificationObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void RaisePropertyChange(string propertyName)
        {
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
