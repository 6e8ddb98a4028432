// Stands in for MvvmCross (MvvmCross.Mvx): the static door to the process-wide IoC container.
using System;
using MvvmCross.Base;
using MvvmCross.IoC;

namespace MvvmCross
{
    public static class Mvx
    {
        /// <summary>The container the start-up made (MvxIoCContainer.Initialize); null before that.</summary>
        public static IMvxIoCProvider IoCProvider => MvxSingleton<IMvxIoCProvider>.Instance;

        public static bool CanResolve<TService>() where TService : class => IoCProvider.CanResolve<TService>();
        public static TService Resolve<TService>() where TService : class => IoCProvider.Resolve<TService>();

        public static void RegisterType<TInterface, TType>() where TInterface : class where TType : class, TInterface
            => IoCProvider.RegisterType<TInterface, TType>();

        public static void RegisterSingleton<TInterface>(TInterface service) where TInterface : class
            => IoCProvider.RegisterSingleton(service);
        public static void RegisterSingleton<TInterface>(Func<TInterface> serviceConstructor) where TInterface : class
            => IoCProvider.RegisterSingleton(serviceConstructor);

        /// <summary>Builds TType now and registers that object as the TInterface singleton.</summary>
        public static void ConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface
            => IoCProvider.RegisterSingleton<TInterface>(IoCProvider.IoCConstruct<TType>());

        /// <summary>Registers TType as the TInterface singleton, built on the first Resolve.</summary>
        public static void LazyConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface
        {
            var provider = IoCProvider;
            provider.RegisterSingleton<TInterface>(() => provider.IoCConstruct<TType>());
        }

        public static object IocConstruct(Type type) => IoCProvider.IoCConstruct(type);
    }
}
