/*
 * Bindable shortcut entry: its display name, its target directory and its icon URL.
 */
using MvvmCross.Core.ViewModels;

namespace Elravo.UI.Core.Services
{
	public class ShortcutInfo : MvxNotifyPropertyChanged
    {
       public string DisplayName { get; set; }

       public IDirectory Directory { get; set;}
       public string IconUrl { get; set; }
    }
}
