using Unity;
using Unity.Lifetime;

namespace BfLogger
{
    /// <summary>
    /// DI container of the BfLogger library. The platform library keeps the operation log state
    /// (client, proxy, permission, user and device values), so every type registered here is
    /// created once and shared by all that resolve it.
    /// </summary>
    public static class BDI
    {
        private static readonly UnityContainer container = new UnityContainer();

        public static void RegisterType<TInterface, TType>() where TInterface : class where TType : class, TInterface
        {
            container.RegisterType<TInterface, TType>(new ContainerControlledLifetimeManager());
        }

        public static bool IsRegistered<TInterface>() where TInterface : class
        {
            return container.IsRegistered<TInterface>();
        }

        public static TInterface Resolve<TInterface>() where TInterface : class
        {
            return container.Resolve<TInterface>();
        }
    }
}
