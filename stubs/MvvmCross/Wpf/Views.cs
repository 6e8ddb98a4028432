// Stands in for MvvmCross's WPF views (MvvmCross.Wpf.Views and .Presenters, MvvmCross 5): the view base, the view lookup by name, the presenters.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using MvvmCross.Exceptions;
using MvvmCross.ViewModels;
using MvvmCross.Views;
using MvvmCross.Wpf.Views;

namespace MvvmCross.Wpf.Views
{
    /// <summary>A view that shows a view model (its DataContext).</summary>
    public interface IMvxWpfView
    {
        IMvxViewModel ViewModel { get; set; }
    }

    /// <summary>The user control a page view derives from; its view model is its DataContext.</summary>
    public class MvxWpfView : UserControl, IMvxWpfView
    {
        public IMvxViewModel ViewModel
        {
            get { return DataContext as IMvxViewModel; }
            set { DataContext = value; }
        }
    }

    /// <summary>
    /// Which view shows which view model: FooViewModel is shown by the class FooView, else by the class Foo
    /// (AdvancedScanOptionSettingDialogViewModel -> AdvancedScanOptionSettingDialog), found in the view assemblies.
    /// </summary>
    public interface IMvxViewsContainer
    {
        void Add(Type viewModelType, Type viewType);
        Type GetViewType(Type viewModelType);
    }

    public class MvxViewsContainer : IMvxViewsContainer
    {
        private readonly Dictionary<Type, Type> bindings = new Dictionary<Type, Type>();
        private readonly Dictionary<string, Type> viewsByName = new Dictionary<string, Type>(StringComparer.Ordinal);

        /// <summary>Takes every concrete FrameworkElement of the assemblies as a view (the first of a name wins).</summary>
        public void AddAll(IEnumerable<Assembly> viewAssemblies)
        {
            foreach (var assembly in viewAssemblies)
            {
                foreach (var type in assembly.GetTypes())
                {
                    if (!type.IsAbstract && !type.IsGenericTypeDefinition && typeof(FrameworkElement).IsAssignableFrom(type))
                        viewsByName.TryAdd(type.Name, type);
                }
            }
        }

        public void Add(Type viewModelType, Type viewType) => bindings[viewModelType] = viewType;

        public Type GetViewType(Type viewModelType)
        {
            if (bindings.TryGetValue(viewModelType, out var bound)) return bound;
            var name = viewModelType.Name;
            if (name.EndsWith("ViewModel", StringComparison.Ordinal))
            {
                var stem = name.Substring(0, name.Length - "ViewModel".Length);
                if (viewsByName.TryGetValue(stem + "View", out var view) || viewsByName.TryGetValue(stem, out view))
                    return view;
            }
            throw new MvxException("No view found for {0}", viewModelType.FullName);
        }
    }

    /// <summary>Creates the view of a request and gives it its view model.</summary>
    public interface IMvxSimpleWpfViewLoader
    {
        FrameworkElement CreateView(MvxViewModelRequest request);
    }

    public class MvxSimpleWpfViewLoader : IMvxSimpleWpfViewLoader
    {
        /// <summary>The view is built first, then the view model (IoC, Init, Start), which becomes its DataContext.</summary>
        public FrameworkElement CreateView(MvxViewModelRequest request)
        {
            var viewType = Mvx.Resolve<IMvxViewsContainer>().GetViewType(request.ViewModelType);
            var view = (FrameworkElement)Activator.CreateInstance(viewType);
            var viewModel = Mvx.Resolve<IMvxViewModelLoader>().LoadViewModel(request);
            if (view is IMvxWpfView wpfView) wpfView.ViewModel = viewModel;
            else view.DataContext = viewModel;
            return view;
        }
    }

    public interface IMvxWpfViewPresenter : IMvxViewPresenter
    {
    }
}

namespace MvvmCross.Wpf.Views.Presenters
{
    /// <summary>Shows a request: its view is created with its view model and handed to Present.</summary>
    public abstract class MvxWpfViewPresenter : IMvxWpfViewPresenter
    {
        public virtual void Show(MvxViewModelRequest request)
        {
            Present(Mvx.Resolve<IMvxSimpleWpfViewLoader>().CreateView(request));
        }

        public abstract void Present(FrameworkElement frameworkElement);
    }

    /// <summary>Shows each view as the content of one content control (the main window's body): the new page replaces the old.</summary>
    public class MvxSimpleWpfViewPresenter : MvxWpfViewPresenter
    {
        private readonly ContentControl contentControl;

        public MvxSimpleWpfViewPresenter(ContentControl contentControl)
        {
            this.contentControl = contentControl;
        }

        public override void Present(FrameworkElement frameworkElement)
        {
            contentControl.Content = frameworkElement;
        }
    }
}
