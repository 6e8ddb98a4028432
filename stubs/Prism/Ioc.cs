// Stands in for Prism's container abstraction (Prism.Ioc, not served): a small working container over the types the app registers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Prism.Ioc
{
    public interface IContainerProvider
    {
        object Resolve(Type type);
        object Resolve(Type type, string name);
    }

    public interface IContainerRegistry
    {
        IContainerRegistry RegisterInstance(Type type, object instance);
        IContainerRegistry RegisterSingleton(Type from, Type to);
        IContainerRegistry Register(Type from, Type to);
        IContainerRegistry Register(Type from, Type to, string name);
        bool IsRegistered(Type type);
    }

    public interface IContainerExtension : IContainerProvider, IContainerRegistry
    {
    }

    /// <summary>
    /// Maps a type (and an optional name) to the type that is built for it, or to one instance. A type that is not
    /// registered and can be built is built through its widest constructor whose parameters all resolve.
    /// </summary>
    public class ContainerExtension : IContainerExtension
    {
        private readonly Dictionary<(Type, string), Func<object>> factories = new Dictionary<(Type, string), Func<object>>();
        private readonly object sync = new object();

        public IContainerRegistry RegisterInstance(Type type, object instance)
        {
            lock (sync) { factories[(type, null)] = () => instance; }
            return this;
        }

        public IContainerRegistry RegisterSingleton(Type from, Type to)
        {
            var instance = new Lazy<object>(() => Build(to));
            lock (sync) { factories[(from, null)] = () => instance.Value; }
            return this;
        }

        public IContainerRegistry Register(Type from, Type to) => Register(from, to, null);

        public IContainerRegistry Register(Type from, Type to, string name)
        {
            lock (sync) { factories[(from, name)] = () => Build(to); }
            return this;
        }

        public bool IsRegistered(Type type)
        {
            lock (sync) { return factories.Keys.Any(k => k.Item1 == type); }
        }

        public object Resolve(Type type) => Resolve(type, null);

        public object Resolve(Type type, string name)
        {
            Func<object> factory;
            lock (sync) { factories.TryGetValue((type, name), out factory); }
            if (factory != null)
            {
                return factory();
            }
            if (name != null || type.IsAbstract || type.IsInterface)
            {
                throw new InvalidOperationException($"{type.FullName} ({name}) is not registered");
            }
            return Build(type);
        }

        private object Build(Type type)
        {
            foreach (var ctor in type.GetConstructors().OrderByDescending(c => c.GetParameters().Length))
            {
                var parameters = ctor.GetParameters();
                if (parameters.All(p => CanResolve(p.ParameterType)))
                {
                    return ctor.Invoke(parameters.Select(p => Resolve(p.ParameterType)).ToArray());
                }
            }
            throw new InvalidOperationException($"{type.FullName} has no constructor whose parameters resolve");
        }

        private bool CanResolve(Type type)
        {
            return IsRegistered(type) || (!type.IsAbstract && !type.IsInterface && !type.IsPrimitive && type != typeof(string));
        }
    }

    public static class ContainerExtensions
    {
        public static T Resolve<T>(this IContainerProvider provider) => (T)provider.Resolve(typeof(T));

        public static T Resolve<T>(this IContainerProvider provider, string name) => (T)provider.Resolve(typeof(T), name);

        public static IContainerRegistry Register<TFrom, TTo>(this IContainerRegistry registry) where TTo : TFrom
            => registry.Register(typeof(TFrom), typeof(TTo));

        public static IContainerRegistry RegisterSingleton<TFrom, TTo>(this IContainerRegistry registry) where TTo : TFrom
            => registry.RegisterSingleton(typeof(TFrom), typeof(TTo));

        public static IContainerRegistry RegisterInstance<T>(this IContainerRegistry registry, T instance)
            => registry.RegisterInstance(typeof(T), instance);

        /// <summary>
        /// Registers a dialog's view under its type name (the name a dialog is asked for by).
        /// </summary>
        public static void RegisterDialog<TView>(this IContainerRegistry registry, string name = null)
            => registry.Register(typeof(object), typeof(TView), name ?? typeof(TView).Name);
    }
}
