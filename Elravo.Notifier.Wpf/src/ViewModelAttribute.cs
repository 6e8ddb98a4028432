/*
 * Attribute that carries a view model Type, stored exactly as its constructor receives it.
 */
using System;

namespace Elravo.Notifier.Wpf
{
    public class ViewModelAttribute : Attribute
    {
        public Type ViewModelType { get; }
        public ViewModelAttribute(Type viewModelType)
        {
            ViewModelType = viewModelType;
        }
    }
}
