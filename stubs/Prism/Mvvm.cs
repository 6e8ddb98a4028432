// Stands in for Prism's MVVM helpers (Prism.Mvvm, not served): the view-to-view-model lookup.
using System;
using System.Windows;

namespace Prism.Mvvm
{
    public static class ViewModelLocationProvider
    {
        private static Func<Type, Type> viewTypeToViewModelType = _ => null;
        private static Func<Type, object> viewModelFactory = Activator.CreateInstance;

        public static void SetDefaultViewTypeToViewModelTypeResolver(Func<Type, Type> resolver) => viewTypeToViewModelType = resolver;

        public static void SetDefaultViewModelFactory(Func<Type, object> factory) => viewModelFactory = factory;

        /// <summary>
        /// Gives the view the view model that the resolver names for its type; none named: the view is left as it is.
        /// </summary>
        public static void AutoWireViewModelChanged(object view, Action<FrameworkElement, object> setDataContext)
        {
            if (view is FrameworkElement element)
            {
                var viewModelType = viewTypeToViewModelType(view.GetType());
                if (viewModelType != null)
                {
                    setDataContext(element, viewModelFactory(viewModelType));
                }
            }
        }
    }
}
