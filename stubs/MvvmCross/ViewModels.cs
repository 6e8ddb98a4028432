// Stands in for MvvmCross (MvvmCross.ViewModels): change notification, view models and their start-up calls, requests, app start.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading.Tasks;
using MvvmCross.Base;
using MvvmCross.Views;
using MvxInpcInterceptionResult = MvvmCross.Core.ViewModels.MvxInpcInterceptionResult;

namespace MvvmCross.ViewModels
{
    public interface IMvxNotifyPropertyChanged : INotifyPropertyChanged
    {
        bool ShouldAlwaysRaiseInpcOnUserInterfaceThread();
        void ShouldAlwaysRaiseInpcOnUserInterfaceThread(bool value);
    }

    /// <summary>
    /// Raises PropertyChanged by name, by expression or for all properties; an interceptor (IMvxSingletonCache)
    /// may veto a notice, and with ShouldAlwaysRaiseInpcOnUserInterfaceThread on (the default) the handlers run
    /// through the main-thread dispatcher.
    /// </summary>
    public abstract class MvxNotifyPropertyChanged : MvxMainThreadDispatchingObject, IMvxNotifyPropertyChanged
    {
        private bool shouldAlwaysRaiseInpcOnUserInterfaceThread = true;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool ShouldAlwaysRaiseInpcOnUserInterfaceThread() => shouldAlwaysRaiseInpcOnUserInterfaceThread;

        public void ShouldAlwaysRaiseInpcOnUserInterfaceThread(bool value) => shouldAlwaysRaiseInpcOnUserInterfaceThread = value;

        public Task RaisePropertyChanged<T>(Expression<Func<T>> property)
            => RaisePropertyChanged(MvxPropertyName.FromExpression(property));

        public virtual Task RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string whichProperty = "")
            => RaisePropertyChanged(new PropertyChangedEventArgs(whichProperty));

        /// <summary>An empty name tells listeners that every property changed.</summary>
        public virtual Task RaiseAllPropertiesChanged()
            => RaisePropertyChanged(new PropertyChangedEventArgs(string.Empty));

        public virtual Task RaisePropertyChanged(PropertyChangedEventArgs changedArgs)
        {
            if (InterceptRaisePropertyChanged(changedArgs) == MvxInpcInterceptionResult.DoNotRaisePropertyChanged)
                return Task.CompletedTask;
            var handler = PropertyChanged;
            if (handler == null) return Task.CompletedTask;
            if (!ShouldAlwaysRaiseInpcOnUserInterfaceThread())
            {
                handler(this, changedArgs);
                return Task.CompletedTask;
            }
            return MvxMainThread.RunAsync(() => handler(this, changedArgs));
        }

        protected virtual MvxInpcInterceptionResult InterceptRaisePropertyChanged(PropertyChangedEventArgs changedArgs)
        {
            var interceptor = MvxSingleton<global::MvvmCross.Core.IMvxSingletonCache>.Instance?.InpcInterceptor;
            return interceptor?.Intercept(this, changedArgs) ?? MvxInpcInterceptionResult.NotIntercepted;
        }
    }

    public interface IMvxViewModel : IMvxNotifyPropertyChanged
    {
        void Start();
    }

    /// <summary>
    /// A view model. When a request loads it (MvxViewModelLoader) it is built through the IoC container,
    /// then its public Init methods get the request's parameters and Start runs (the MvvmCross 5 convention).
    /// </summary>
    public abstract class MvxViewModel : MvxNotifyPropertyChanged, IMvxViewModel
    {
        public virtual void Start() { }
    }

    public interface IMvxBundle
    {
        IDictionary<string, string> Data { get; }
    }

    public class MvxBundle : IMvxBundle
    {
        public MvxBundle(IDictionary<string, string> data = null)
        {
            Data = data ?? new Dictionary<string, string>();
        }

        public IDictionary<string, string> Data { get; }
    }

    public static class MvxPropertyDictionaryExtensions
    {
        /// <summary>The readable public properties of an object (a parameter object, an anonymous object) by name.</summary>
        public static IDictionary<string, object> ToPropertyDictionary(this object input)
        {
            if (input == null) return new Dictionary<string, object>();
            if (input is IDictionary<string, object> already) return already;
            if (input is IDictionary<string, string> strings) return strings.ToDictionary(x => x.Key, x => (object)x.Value);
            return input.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0)
                .ToDictionary(p => p.Name, p => p.GetValue(input));
        }

        /// <summary>The string form the MvvmCross 5 navigation hands on: each non-null property as text.</summary>
        public static IDictionary<string, string> ToSimplePropertyDictionary(this object input)
        {
            return input.ToPropertyDictionary()
                .Where(x => x.Value != null)
                .ToDictionary(x => x.Key, x => Convert.ToString(x.Value, CultureInfo.InvariantCulture));
        }
    }

    public class MvxViewModelRequest
    {
        public MvxViewModelRequest(Type viewModelType, IMvxBundle parameterBundle = null, IMvxBundle presentationBundle = null)
        {
            ViewModelType = viewModelType;
            ParameterValues = parameterBundle?.Data ?? new Dictionary<string, string>();
            PresentationValues = presentationBundle?.Data ?? new Dictionary<string, string>();
        }

        public Type ViewModelType { get; }
        public IDictionary<string, string> ParameterValues { get; }
        public IDictionary<string, string> PresentationValues { get; }

        /// <summary>A request with no parameters.</summary>
        public static MvxViewModelRequest GetDefaultRequest(Type viewModelType) => new MvxViewModelRequest(viewModelType);

        /// <summary>The request ShowViewModel makes from a parameter object (its properties as text, as MvvmCross 5 hands them on).</summary>
        public static MvxViewModelRequest For(Type viewModelType, object parameterValuesObject)
        {
            return new MvxViewModelRequest(viewModelType,
                parameterValuesObject == null ? null : new MvxBundle(parameterValuesObject.ToSimplePropertyDictionary()));
        }
    }

    public interface IMvxViewModelLoader
    {
        IMvxViewModel LoadViewModel(MvxViewModelRequest request);
    }

    /// <summary>What a view presenter calls to get the view model of a request.</summary>
    public class MvxViewModelLoader : IMvxViewModelLoader
    {
        public IMvxViewModel LoadViewModel(MvxViewModelRequest request)
        {
            var viewModel = (IMvxViewModel)Mvx.IocConstruct(request.ViewModelType);
            CallInitMethods(viewModel, request.ParameterValues);
            viewModel.Start();
            return viewModel;
        }

        /// <summary>
        /// Calls every public method named Init. A parameter of a simple type (string, number, enum, bool, Guid)
        /// takes the value of the same name; a parameter of a class type with a public parameterless
        /// constructor is built from the values named like its properties (none set when the request has none);
        /// anything else gets its default.
        /// </summary>
        private static void CallInitMethods(object viewModel, IDictionary<string, string> values)
        {
            values ??= new Dictionary<string, string>();
            var byName = new Dictionary<string, string>(values, StringComparer.OrdinalIgnoreCase);
            foreach (var method in viewModel.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                         .Where(m => m.Name == "Init" && !m.IsGenericMethodDefinition))
            {
                var arguments = method.GetParameters().Select(p => ReadParameter(p, byName)).ToArray();
                method.Invoke(viewModel, arguments);
            }
        }

        private static object ReadParameter(ParameterInfo parameter, IDictionary<string, string> values)
        {
            var type = parameter.ParameterType;
            if (IsSimple(type))
                return values.TryGetValue(parameter.Name, out var text) ? FromText(text, type) : Default(parameter);
            if (type == typeof(object) || type.IsAbstract || type.IsInterface || type.GetConstructor(Type.EmptyTypes) == null)
                return Default(parameter);
            var target = Activator.CreateInstance(type);
            foreach (var property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.CanWrite && IsSimple(property.PropertyType) && values.TryGetValue(property.Name, out var text))
                    property.SetValue(target, FromText(text, property.PropertyType));
            }
            return target;
        }

        private static object Default(ParameterInfo parameter)
        {
            if (parameter.HasDefaultValue) return parameter.DefaultValue;
            return parameter.ParameterType.IsValueType ? Activator.CreateInstance(parameter.ParameterType) : null;
        }

        private static bool IsSimple(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(Guid) || type == typeof(DateTime);
        }

        private static object FromText(string text, Type type)
        {
            var underlying = Nullable.GetUnderlyingType(type);
            if (underlying != null)
            {
                if (string.IsNullOrEmpty(text)) return null;
                type = underlying;
            }
            if (type == typeof(string)) return text;
            if (type.IsEnum) return Enum.Parse(type, text, true);
            if (type == typeof(Guid)) return Guid.Parse(text);
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }

    public interface IMvxApplication
    {
        void Initialize();
    }

    /// <summary>The app the front end's setup creates: Initialize registers services and the app start.</summary>
    public class MvxApplication : IMvxApplication
    {
        public virtual void Initialize() { }

        protected void RegisterAppStart<TViewModel>() where TViewModel : IMvxViewModel
            => RegisterAppStart(new MvxAppStart<TViewModel>());

        protected void RegisterAppStart(IMvxAppStart appStart)
        {
            Mvx.RegisterSingleton<IMvxAppStart>(appStart);
            if (appStart is global::MvvmCross.Core.ViewModels.IMvxAppStart older)
                Mvx.RegisterSingleton<global::MvvmCross.Core.ViewModels.IMvxAppStart>(older);
        }
    }

    public interface IMvxAppStart
    {
        void Start(object hint = null);
    }

    /// <summary>Shows the first view model through the view dispatcher when the front end starts the app.</summary>
    public class MvxAppStart<TViewModel> : global::MvvmCross.Core.ViewModels.IMvxAppStart where TViewModel : IMvxViewModel
    {
        public void Start(object hint = null)
        {
            MvxNavigation.Show(typeof(TViewModel), hint);
        }
    }
}
