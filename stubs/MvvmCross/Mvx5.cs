// Stands in for MvvmCross (the MvvmCross 5 namespaces): each older name derives from or forwards to the newer type, so both are one set of types.
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace MvvmCross.Platform
{
    public static class Mvx
    {
        public static global::MvvmCross.IoC.IMvxIoCProvider IoCProvider => global::MvvmCross.Mvx.IoCProvider;

        public static bool CanResolve<TService>() where TService : class => global::MvvmCross.Mvx.CanResolve<TService>();
        public static TService Resolve<TService>() where TService : class => global::MvvmCross.Mvx.Resolve<TService>();

        public static void RegisterType<TInterface, TType>() where TInterface : class where TType : class, TInterface
            => global::MvvmCross.Mvx.RegisterType<TInterface, TType>();

        public static void RegisterSingleton<TInterface>(TInterface service) where TInterface : class
            => global::MvvmCross.Mvx.RegisterSingleton(service);
        public static void RegisterSingleton<TInterface>(Func<TInterface> serviceConstructor) where TInterface : class
            => global::MvvmCross.Mvx.RegisterSingleton(serviceConstructor);
        public static void ConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface
            => global::MvvmCross.Mvx.ConstructAndRegisterSingleton<TInterface, TType>();
        public static void LazyConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface
            => global::MvvmCross.Mvx.LazyConstructAndRegisterSingleton<TInterface, TType>();

        public static object IocConstruct(Type type) => global::MvvmCross.Mvx.IocConstruct(type);
    }
}

namespace MvvmCross.Platform.Core
{
    public interface IMvxMainThreadDispatcher : global::MvvmCross.Base.IMvxMainThreadDispatcher { }

    public abstract class MvxMainThreadDispatcher : global::MvvmCross.Base.MvxMainThreadDispatcher, IMvxMainThreadDispatcher { }

    public abstract class MvxMainThreadDispatchingObject : global::MvvmCross.Base.MvxMainThreadDispatchingObject { }

    public abstract class MvxSingleton<TInterface> : global::MvvmCross.Base.MvxSingleton<TInterface> where TInterface : class { }

    public static class MvxPropertyNameExtensionMethods
    {
        /// <summary>
        /// The target argument is ignored in this stub, and the name comes from the expression
        /// alone. MvvmCross 5 checks that the property's declaring type matches the target and
        /// throws an ArgumentException when it does not.
        /// </summary>
        public static string GetPropertyNameFromExpression<T>(this object target, Expression<Func<T>> expression)
            => global::MvvmCross.Base.MvxPropertyName.FromExpression(expression);
    }
}

namespace MvvmCross.Platform.IoC
{
    public interface IMvxIoCProvider : global::MvvmCross.IoC.IMvxIoCProvider { }

    public class MvxIocOptions : global::MvvmCross.IoC.MvxIocOptions { }

    public class MvxSimpleIoCContainer : global::MvvmCross.IoC.MvxIoCContainer
    {
        public MvxSimpleIoCContainer(global::MvvmCross.IoC.MvxIocOptions options = null) : base(options) { }

        /// <summary>The existing container, or a new one when none exists.</summary>
        public static new IMvxIoCProvider Initialize(global::MvvmCross.IoC.MvxIocOptions options = null)
            => global::MvvmCross.Base.MvxSingleton<IMvxIoCProvider>.Instance ?? new MvxSimpleIoCContainer(options);
    }
}

namespace MvvmCross.Platform.Converters
{
    public interface IMvxValueConverter : global::MvvmCross.Converters.IMvxValueConverter { }

    public abstract class MvxValueConverter : global::MvvmCross.Converters.MvxValueConverter, IMvxValueConverter { }

    public abstract class MvxValueConverter<TFrom, TTo> : global::MvvmCross.Converters.MvxValueConverter<TFrom, TTo>, IMvxValueConverter { }

    public abstract class MvxValueConverter<TFrom> : global::MvvmCross.Converters.MvxValueConverter<TFrom>, IMvxValueConverter { }
}

namespace MvvmCross.Platform.Exceptions
{
    public class MvxException : global::MvvmCross.Exceptions.MvxException
    {
        public MvxException() { }
        public MvxException(string message) : base(message) { }
        public MvxException(string messageFormat, params object[] formatArguments) : base(messageFormat, formatArguments) { }
        public MvxException(Exception innerException, string messageFormat, params object[] formatArguments) : base(innerException, messageFormat, formatArguments) { }
    }
}

namespace MvvmCross.Core
{
    using MvvmCross.Core.ViewModels;

    public interface IMvxSingletonCache
    {
        IMvxInpcInterceptor InpcInterceptor { get; }
    }

    /// <summary>Made by the setup; its InpcInterceptor is the IMvxInpcInterceptor registered in the IoC, if any.</summary>
    public class MvxSingletonCache : global::MvvmCross.Base.MvxSingleton<IMvxSingletonCache>, IMvxSingletonCache
    {
        private IMvxInpcInterceptor inpcInterceptor;

        public static IMvxSingletonCache Initialize() => Instance ?? new MvxSingletonCache();

        public IMvxInpcInterceptor InpcInterceptor
        {
            get
            {
                if (inpcInterceptor == null && global::MvvmCross.Mvx.IoCProvider != null)
                    global::MvvmCross.Mvx.IoCProvider.TryResolve(out inpcInterceptor);
                return inpcInterceptor;
            }
        }
    }
}

namespace MvvmCross.Core.ViewModels
{
    using MvvmCross.Views;

    public enum MvxInpcInterceptionResult
    {
        NotIntercepted,
        RaisePropertyChanged,
        DoNotRaisePropertyChanged
    }

    /// <summary>May veto (or force) a property-changed notice before it is raised.</summary>
    public interface IMvxInpcInterceptor
    {
        MvxInpcInterceptionResult Intercept(global::MvvmCross.ViewModels.IMvxNotifyPropertyChanged sender, PropertyChangedEventArgs args);
    }

    public interface IMvxNotifyPropertyChanged : global::MvvmCross.ViewModels.IMvxNotifyPropertyChanged { }

    public abstract class MvxNotifyPropertyChanged : global::MvvmCross.ViewModels.MvxNotifyPropertyChanged, IMvxNotifyPropertyChanged { }

    public interface IMvxViewModel : global::MvvmCross.ViewModels.IMvxViewModel, IMvxNotifyPropertyChanged { }

    /// <summary>An object that asks for view models to be shown (ShowViewModel) or closed, through the view dispatcher.</summary>
    public abstract class MvxNavigatingObject : MvxNotifyPropertyChanged
    {
        protected bool ShowViewModel<TViewModel>(object parameterValuesObject = null) where TViewModel : IMvxViewModel
            => MvxNavigation.Now(MvxNavigation.Show(typeof(TViewModel), parameterValuesObject));

        protected bool ShowViewModel(Type viewModelType, object parameterValuesObject = null)
            => MvxNavigation.Now(MvxNavigation.Show(viewModelType, parameterValuesObject));
    }

    /// <summary>The MvvmCross 5 view model: the newer one plus ShowViewModel.</summary>
    public abstract class MvxViewModel : global::MvvmCross.ViewModels.MvxViewModel, IMvxViewModel
    {
        protected bool ShowViewModel<TViewModel>(object parameterValuesObject = null) where TViewModel : IMvxViewModel
            => MvxNavigation.Now(MvxNavigation.Show(typeof(TViewModel), parameterValuesObject));

        protected bool ShowViewModel(Type viewModelType, object parameterValuesObject = null)
            => MvxNavigation.Now(MvxNavigation.Show(viewModelType, parameterValuesObject));
    }

    public interface IMvxApplication : global::MvvmCross.ViewModels.IMvxApplication { }

    public class MvxApplication : global::MvvmCross.ViewModels.MvxApplication, IMvxApplication { }

    public interface IMvxAppStart : global::MvvmCross.ViewModels.IMvxAppStart { }

    public interface IMvxCommand : global::MvvmCross.Commands.IMvxCommand { }

    public interface IMvxCommand<T> : global::MvvmCross.Commands.IMvxCommand<T>, IMvxCommand { }

    public interface IMvxAsyncCommand : global::MvvmCross.Commands.IMvxAsyncCommand, IMvxCommand { }

    public interface IMvxAsyncCommand<T> : global::MvvmCross.Commands.IMvxAsyncCommand<T>, IMvxCommand<T> { }

    public class MvxCommand : global::MvvmCross.Commands.MvxCommand
    {
        public MvxCommand(Action execute, Func<bool> canExecute = null) : base(execute, canExecute) { }
    }

    public class MvxCommand<T> : global::MvvmCross.Commands.MvxCommand<T>
    {
        public MvxCommand(Action<T> execute, Func<T, bool> canExecute = null) : base(execute, canExecute) { }
    }

    public class MvxAsyncCommand : global::MvvmCross.Commands.MvxAsyncCommand
    {
        public MvxAsyncCommand(Func<Task> execute, Func<bool> canExecute = null, bool allowConcurrentExecutions = false)
            : base(execute, canExecute, allowConcurrentExecutions) { }
    }

    public class MvxAsyncCommand<T> : global::MvvmCross.Commands.MvxAsyncCommand<T>
    {
        public MvxAsyncCommand(Func<T, Task> execute, Func<T, bool> canExecute = null, bool allowConcurrentExecutions = false)
            : base(execute, canExecute, allowConcurrentExecutions) { }
    }
}

namespace MvvmCross.Core.Navigation
{
    public interface IMvxNavigationService : global::MvvmCross.Navigation.IMvxNavigationService { }
}

namespace MvvmCross.Plugins.Messenger
{
    using MvvmCross.Plugin.Messenger;
    using NewerMessage = MvvmCross.Plugin.Messenger.MvxMessage;

    public abstract class MvxMessage : NewerMessage
    {
        protected MvxMessage(object sender) : base(sender) { }
    }

    public class MvxSubscriptionToken : global::MvvmCross.Plugin.Messenger.MvxSubscriptionToken
    {
        public MvxSubscriptionToken(Guid id, Action disposeMe, params object[] dependentObjects) : base(id, disposeMe, dependentObjects) { }
    }

    /// <summary>The MvvmCross 5 messenger: the same hub, handing out the MvvmCross 5 token type.</summary>
    public interface IMvxMessenger : global::MvvmCross.Plugin.Messenger.IMvxMessenger
    {
        new MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak, string tag = null) where TMessage : NewerMessage;
        new MvxSubscriptionToken SubscribeOnMainThread<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak, string tag = null) where TMessage : NewerMessage;
    }

    public class MvxMessengerHub : global::MvvmCross.Plugin.Messenger.MvxMessengerHub, IMvxMessenger
    {
        public new MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak, string tag = null) where TMessage : NewerMessage
            => (MvxSubscriptionToken)base.Subscribe(deliveryAction, reference, tag);

        public new MvxSubscriptionToken SubscribeOnMainThread<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak, string tag = null) where TMessage : NewerMessage
            => (MvxSubscriptionToken)base.SubscribeOnMainThread(deliveryAction, reference, tag);

        protected override global::MvvmCross.Plugin.Messenger.MvxSubscriptionToken CreateToken(Guid id, Action disposeMe, object dependent)
            => new MvxSubscriptionToken(id, disposeMe, dependent);
    }

    public class PluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded() => global::MvvmCross.Plugin.Messenger.PluginLoader.Instance.EnsureLoaded();
    }
}
