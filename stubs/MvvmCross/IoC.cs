// Stands in for MvvmCross (MvvmCross.IoC): the IoC container that builds registered types and fills their constructors from the registrations.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MvvmCross.Base;
using MvvmCross.Exceptions;

namespace MvvmCross.IoC
{
    public interface IMvxIoCProvider
    {
        bool CanResolve<T>() where T : class;
        bool CanResolve(Type type);
        T Resolve<T>() where T : class;
        object Resolve(Type type);
        bool TryResolve<T>(out T resolved) where T : class;
        bool TryResolve(Type type, out object resolved);
        void RegisterType<TFrom, TTo>() where TFrom : class where TTo : class, TFrom;
        void RegisterSingleton<TInterface>(TInterface theObject) where TInterface : class;
        void RegisterSingleton<TInterface>(Func<TInterface> theConstructor) where TInterface : class;
        T IoCConstruct<T>() where T : class;
        object IoCConstruct(Type type);
    }

    public class MvxIocOptions
    {
        /// <summary>A type that needs itself while it is being built fails with MvxIoCResolveException instead of overflowing the stack.</summary>
        public bool TryToDetectDynamicCircularReferences { get; set; } = true;
    }

    public class MvxIoCResolveException : MvxException
    {
        public MvxIoCResolveException(string message, params object[] args) : base(message, args) { }
    }

    /// <summary>
    /// Registrations map a type to a resolver: a type built anew on every Resolve, a singleton object, or a
    /// lazy singleton built on the first Resolve. Building a type takes its public constructor with the most
    /// parameters that can all be resolved (or have defaults). A newer container replaces the older as Instance.
    /// </summary>
    public class MvxIoCContainer : MvxSingleton<IMvxIoCProvider>, global::MvvmCross.Platform.IoC.IMvxIoCProvider
    {
        private readonly Dictionary<Type, Func<object>> resolvers = new Dictionary<Type, Func<object>>();
        private readonly object gate = new object();
        private readonly MvxIocOptions options;
        [ThreadStatic] private static HashSet<Type> building;

        public MvxIoCContainer(MvxIocOptions options = null)
        {
            this.options = options ?? new MvxIocOptions();
            MvxSingleton<global::MvvmCross.Platform.IoC.IMvxIoCProvider>.Instance = this;
        }

        /// <summary>The existing container, or a new one when none exists.</summary>
        public static IMvxIoCProvider Initialize(MvxIocOptions options = null)
        {
            return Instance ?? new MvxIoCContainer(options);
        }

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing && ReferenceEquals(MvxSingleton<global::MvvmCross.Platform.IoC.IMvxIoCProvider>.Instance, this))
                MvxSingleton<global::MvvmCross.Platform.IoC.IMvxIoCProvider>.Instance = null;
            base.Dispose(isDisposing);
        }

        public bool CanResolve<T>() where T : class => CanResolve(typeof(T));

        public bool CanResolve(Type type)
        {
            lock (gate) return resolvers.ContainsKey(type);
        }

        public T Resolve<T>() where T : class => (T)Resolve(typeof(T));

        public object Resolve(Type type)
        {
            if (!TryResolve(type, out var resolved))
                throw new MvxIoCResolveException("Failed to resolve type {0}", type.FullName);
            return resolved;
        }

        public bool TryResolve<T>(out T resolved) where T : class
        {
            var found = TryResolve(typeof(T), out var value);
            resolved = value as T;
            return found;
        }

        public bool TryResolve(Type type, out object resolved)
        {
            Func<object> resolver;
            lock (gate) resolvers.TryGetValue(type, out resolver);
            resolved = resolver?.Invoke();
            return resolver != null;
        }

        public void RegisterType<TFrom, TTo>() where TFrom : class where TTo : class, TFrom
            => SetResolver(typeof(TFrom), () => IoCConstruct(typeof(TTo)));

        public void RegisterSingleton<TInterface>(TInterface theObject) where TInterface : class
            => SetResolver(typeof(TInterface), () => theObject);

        /// <summary>Built on the first Resolve, once; a constructor that fails is tried again on the next Resolve.</summary>
        public void RegisterSingleton<TInterface>(Func<TInterface> theConstructor) where TInterface : class
        {
            object built = null;
            var buildLock = new object();
            SetResolver(typeof(TInterface), () =>
            {
                lock (buildLock) return built ??= theConstructor();
            });
        }

        public T IoCConstruct<T>() where T : class => (T)IoCConstruct(typeof(T));

        public object IoCConstruct(Type type)
        {
            var guard = options.TryToDetectDynamicCircularReferences;
            building ??= new HashSet<Type>();
            if (guard && !building.Add(type))
                throw new MvxIoCResolveException("Circular reference while building {0}", type.FullName);
            try
            {
                // Constructors are tried from the most parameters down, and the first whose
                // parameters all resolve or have defaults is used. MvvmCross itself takes only the
                // constructor with the most parameters and throws MvxIoCResolveException when one
                // of its parameters cannot be resolved. So in this stub a type can be built
                // through a shorter constructor where the library would fail.
                foreach (var constructor in type.GetConstructors(BindingFlags.Public | BindingFlags.Instance)
                             .OrderByDescending(c => c.GetParameters().Length))
                {
                    var parameters = constructor.GetParameters();
                    if (!parameters.All(p => CanResolve(p.ParameterType) || p.HasDefaultValue)) continue;
                    var arguments = parameters
                        .Select(p => CanResolve(p.ParameterType) ? Resolve(p.ParameterType) : p.DefaultValue)
                        .ToArray();
                    try
                    {
                        return constructor.Invoke(arguments);
                    }
                    catch (TargetInvocationException exception) when (exception.InnerException != null)
                    {
                        System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(exception.InnerException).Throw();
                    }
                }
                throw new MvxIoCResolveException("No constructor of {0} has parameters that can all be resolved", type.FullName);
            }
            finally
            {
                if (guard) building.Remove(type);
            }
        }

        private void SetResolver(Type type, Func<object> resolver)
        {
            lock (gate) resolvers[type] = resolver;
        }
    }
}
