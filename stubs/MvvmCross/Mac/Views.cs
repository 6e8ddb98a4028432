// Stands in for MvvmCross's Mac views and presenter (MvvmCross.Platforms.Mac.Views, .Presenters, .Presenters.Attributes): view lookup by view model, view controllers, windows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using AppKit;
using CoreGraphics;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Exceptions;
using MvvmCross.Platforms.Mac.Presenters.Attributes;
using MvvmCross.Platforms.Mac.Views;
using MvvmCross.ViewModels;
using MvvmCross.Views;
using ObjCRuntime;

namespace MvvmCross.Platforms.Mac.Views
{
    /// <summary>A Mac view (a view controller) that shows a view model.</summary>
    public interface IMvxMacView : IMvxBindingContextOwner
    {
        object DataContext { get; set; }
        IMvxViewModel ViewModel { get; set; }
        MvxViewModelRequest Request { get; set; }
    }

    /// <summary>Creates the view of a request, with its view model set.</summary>
    public interface IMvxMacViewCreator
    {
        IMvxMacView CreateView(MvxViewModelRequest request);
        IMvxMacView CreateView(IMvxViewModel viewModel);
    }

    /// <summary>A view controller whose view model is its binding context's data context.</summary>
    public class MvxViewController : NSViewController, IMvxMacView
    {
        public MvxViewController() { }
        public MvxViewController(NativeHandle handle) : base(handle) { }
        public MvxViewController(NSCoder coder) : base(coder) { }
        public MvxViewController(string nibName) : base(nibName, NSBundle.MainBundle) { }
        public MvxViewController(string nibName, NSBundle bundle) : base(nibName, bundle) { }

        public IMvxBindingContext BindingContext { get; set; } = new MvxBindingContext();

        public object DataContext
        {
            get => BindingContext.DataContext;
            set => BindingContext.DataContext = value;
        }

        public IMvxViewModel ViewModel
        {
            get => DataContext as IMvxViewModel;
            set => DataContext = value;
        }

        public MvxViewModelRequest Request { get; set; }

        /// <summary>A binding set on this view controller (the controllers call it as their own member).</summary>
        public MvxFluentBindingDescriptionSet<TOwner, TSource> CreateBindingSet<TOwner, TSource>() where TOwner : class, IMvxBindingContextOwner
            => new MvxFluentBindingDescriptionSet<TOwner, TSource>((TOwner)(object)this);
    }

    /// <summary>
    /// Which view controller shows which view model: the one whose ViewModel property is declared with that view model's
    /// type, else by name (FooViewModel: FooViewController, FooController, FooView), found in the view assemblies.
    /// </summary>
    public class MvxMacViewsContainer : IMvxMacViewCreator
    {
        readonly Dictionary<Type, Type> bindings = new Dictionary<Type, Type>();
        readonly Dictionary<string, Type> viewsByName = new Dictionary<string, Type>(StringComparer.Ordinal);

        public void AddAll(IEnumerable<Assembly> viewAssemblies)
        {
            foreach (var type in viewAssemblies.SelectMany(LoadableTypes))
            {
                if (type.IsAbstract || type.IsGenericTypeDefinition || !typeof(IMvxMacView).IsAssignableFrom(type)) continue;
                viewsByName.TryAdd(type.Name, type);
                var declared = type.GetProperty("ViewModel", BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)?.PropertyType;
                if (declared != null && !declared.IsInterface && typeof(IMvxViewModel).IsAssignableFrom(declared))
                {
                    bindings.TryAdd(declared, type);
                }
            }
        }

        public void Add(Type viewModelType, Type viewType) => bindings[viewModelType] = viewType;

        /// <summary>The assembly's types that load (as MvvmCross's ExceptionSafeGetTypes: a type naming an absent assembly is left out).</summary>
        static IEnumerable<Type> LoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }

        public Type GetViewType(Type viewModelType)
        {
            if (bindings.TryGetValue(viewModelType, out var bound)) return bound;
            var name = viewModelType.Name;
            var stem = name.EndsWith("ViewModel", StringComparison.Ordinal) ? name.Substring(0, name.Length - "ViewModel".Length) : name;
            foreach (var candidate in new[] { stem + "ViewController", stem + "Controller", stem + "View" })
            {
                if (viewsByName.TryGetValue(candidate, out var view)) return view;
            }
            throw new MvxException("No view controller found for {0}", viewModelType.FullName);
        }

        /// <summary>The view controller is built first, then the view model (IoC, Init, Start), which it is given.</summary>
        public IMvxMacView CreateView(MvxViewModelRequest request)
        {
            var view = (IMvxMacView)Activator.CreateInstance(GetViewType(request.ViewModelType));
            view.Request = request;
            view.ViewModel = Mvx.Resolve<IMvxViewModelLoader>().LoadViewModel(request);
            return view;
        }

        public IMvxMacView CreateView(IMvxViewModel viewModel)
        {
            var view = (IMvxMacView)Activator.CreateInstance(GetViewType(viewModel.GetType()));
            view.Request = new MvxViewModelRequest(viewModel.GetType());
            view.ViewModel = viewModel;
            return view;
        }
    }
}

namespace MvvmCross.Platforms.Mac.Presenters.Attributes
{
    public abstract class MvxBasePresentationAttribute : Attribute
    {
        public Type ViewModelType { get; set; }
        public Type ViewType { get; set; }
    }

    /// <summary>Shown in a window of its own.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class MvxWindowPresentationAttribute : MvxBasePresentationAttribute
    {
        public string Identifier { get; set; }
        public bool ShouldCascadeWindows { get; set; } = true;
        public double Width { get; set; } = 800;
        public double Height { get; set; } = 600;
    }

    /// <summary>Shown as the content of a window (the one named by WindowIdentifier, else the latest).</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class MvxContentPresentationAttribute : MvxBasePresentationAttribute
    {
        public string WindowIdentifier { get; set; }
    }
}

namespace MvvmCross.Platforms.Mac.Presenters
{
    public interface IMvxMacViewPresenter : IMvxViewPresenter
    {
    }

    /// <summary>
    /// Shows a request: its view controller is created with its view model, then shown as its presentation attribute
    /// says (none: a window when there is none yet, else the content of the latest window).
    /// </summary>
    public class MvxMacViewPresenter : IMvxMacViewPresenter
    {
        public MvxMacViewPresenter(INSApplicationDelegate applicationDelegate)
        {
            ApplicationDelegate = applicationDelegate;
        }

        public INSApplicationDelegate ApplicationDelegate { get; }
        public List<NSWindow> Windows { get; } = new List<NSWindow>();

        public virtual void Show(MvxViewModelRequest request)
        {
            var viewController = (NSViewController)Mvx.Resolve<IMvxMacViewCreator>().CreateView(request);
            var attribute = viewController.GetType().GetCustomAttribute<MvxBasePresentationAttribute>(true);
            if (attribute == null)
            {
                attribute = Windows.Count == 0 ? new MvxWindowPresentationAttribute() : new MvxContentPresentationAttribute();
            }
            attribute.ViewModelType = request.ViewModelType;
            attribute.ViewType = viewController.GetType();
            switch (attribute)
            {
                case MvxWindowPresentationAttribute window:
                    ShowWindowViewController(viewController, window, request).GetAwaiter().GetResult();
                    break;
                case MvxContentPresentationAttribute content:
                    ShowContentViewController(viewController, content, request).GetAwaiter().GetResult();
                    break;
            }
        }

        protected virtual Task<bool> ShowWindowViewController(NSViewController viewController, MvxWindowPresentationAttribute attribute, MvxViewModelRequest request)
        {
            var window = new NSWindow(new CGRect(0, 0, attribute.Width, attribute.Height),
                NSWindowStyle.Titled | NSWindowStyle.Closable | NSWindowStyle.Miniaturizable | NSWindowStyle.Resizable, NSBackingStore.Buffered, false);
            var windowController = CreateWindowController(window);
            windowController.ShouldCascadeWindows = attribute.ShouldCascadeWindows;
            Windows.Add(window);
            window.Identifier = attribute.Identifier ?? viewController.GetType().Name;
            if (!string.IsNullOrEmpty(viewController.Title)) window.Title = viewController.Title;
            window.ContentView = viewController.View;
            window.ContentViewController = viewController;
            windowController.ShowWindow(null);
            return Task.FromResult(true);
        }

        protected virtual Task<bool> ShowContentViewController(NSViewController viewController, MvxContentPresentationAttribute attribute, MvxViewModelRequest request)
        {
            var window = Windows.FirstOrDefault(w => w.Identifier == attribute.WindowIdentifier) ?? Windows.LastOrDefault();
            if (window == null) throw new MvxException("No window to show {0} in", viewController.GetType().Name);
            if (!string.IsNullOrEmpty(viewController.Title)) window.Title = viewController.Title;
            window.ContentView = viewController.View;
            window.ContentViewController = viewController;
            return Task.FromResult(true);
        }

        protected virtual NSWindowController CreateWindowController(NSWindow window) => new NSWindowController(window);
    }
}
