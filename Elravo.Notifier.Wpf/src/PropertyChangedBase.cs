/*
 * Raises PropertyChanged for bindings; when called with no argument, the caller's member name
 * fills propertyName, so a call from the Message setter passes "Message".
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Elravo.Notifier.Wpf
{
    public class PropertyChangedBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
