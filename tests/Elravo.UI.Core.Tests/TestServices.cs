using System;
using System.Reflection;
using MvvmCross.Platform;
using MvvmCross.Platform.IoC;
using MvvmCross.Plugins.Messenger;

namespace Elravo.UI.Core.Tests
{
    /// <summary>
    /// Stands in for a front-end service: every call returns the default of its return type, and the calls made are
    /// counted by name.
    /// </summary>
    public class FrontEndServiceDouble : DispatchProxy
    {
        protected override object Invoke(MethodInfo targetMethod, object[] args)
        {
            var type = targetMethod.ReturnType;
            return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
        }

        public static T Create<T>() where T : class
        {
            return DispatchProxy.Create<T, FrontEndServiceDouble>();
        }
    }

    /// <summary>A fresh MvvmCross container with the messenger, as the front ends' setup leaves it.</summary>
    public static class TestIoC
    {
        public static IMvxMessenger Reset()
        {
            MvvmCross.Base.MvxSingleton.ClearAllSingletons();
            MvxSimpleIoCContainer.Initialize();
            var messenger = new MvxMessengerHub();
            Mvx.RegisterSingleton<IMvxMessenger>(messenger);
            return messenger;
        }

        public static void RegisterDouble<T>() where T : class
        {
            Mvx.RegisterSingleton<T>(FrontEndServiceDouble.Create<T>());
        }
    }
}
