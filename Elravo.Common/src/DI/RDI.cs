/*
 * Holds one process-wide Unity container behind static helpers, so registration and resolution
 * share one container without it being passed around. Each static method goes through GetInstance,
 * which creates the holder and its container on first use and returns the stored holder
 * afterwards. Types and instances must be registered before Resolve asks for them. IsRegistered
 * lets a caller check first.
 */
using Unity;
using Unity.Lifetime;

namespace Elravo.Common.DI
{
    /// <summary>
    /// Rodemのオーナー管理のDIコンテナ
    /// </summary>
    public class RDI
    {
        // 自インスタンス
        private static RDI instance;

        // Container
        public UnityContainer Container { get; private set; }


        // 外部から呼ばれないように
        private RDI()
        {
            Container = new UnityContainer();
        }


        // 外部からはGetInstance
        public static RDI GetInstance()
        {
            // The first call finds instance null and builds a new holder. Every later call returns
            // the stored one.
            RDI temp = instance ?? new RDI();

            instance = temp;
            return temp;
        }

        /// <summary>
        /// デフォルトインスタンスを挿入
        /// </summary>
        /// <typeparam name="TInterface"></typeparam>
        /// <typeparam name="TType"></typeparam>
        public static void RegisterType<TInterface, TType>() where TInterface : class where TType : class, TInterface
        {
            // With no lifetime manager, Unity's default registration builds a new TType on each
            // Resolve.
            GetInstance().Container.RegisterType<TInterface, TType>();
        }

        /// <summary>
        /// 指定したLifetimeManagerで型を登録
        /// </summary>
        /// <typeparam name="TInterface"></typeparam>
        /// <typeparam name="TType"></typeparam>
        /// <param name="cclm"></param>
        public static void RegisterType<TInterface, TType>(ContainerControlledLifetimeManager cclm) where TInterface : class where TType : class, TInterface
        {
            // With ContainerControlledLifetimeManager, the container keeps the first TType it
            // builds and returns that object on every later Resolve.
            GetInstance().Container.RegisterType<TInterface, TType>(cclm);
        }

        /// <summary>
        /// 指定したインスタンスを挿入
        /// </summary>
        /// <typeparam name="TInterface"></typeparam>
        /// <param name="instance"></param>
        public static void RegisterInstance<TInterface>(TInterface instance) where TInterface : class
        {
            // The given object itself is handed out for TInterface on each Resolve.
            GetInstance().Container.RegisterInstance<TInterface>(instance);
        }

        /// <summary>
        /// 型の登録の有無を確認
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool IsRegistered(System.Type type)
        {
            // Reports only registrations made in this shared container.
            return GetInstance().Container.IsRegistered(type);
        }

        /// <summary>
        /// 型の登録の有無を確認
        /// </summary>
        /// <typeparam name="TInterface"></typeparam>
        /// <returns></returns>
        public static bool IsRegistered<TInterface>() where TInterface : class
        {
            return GetInstance().Container.IsRegistered<TInterface>();
        }

        /// <summary>
        /// 解決処理
        /// </summary>
        /// <typeparam name="TInterface"></typeparam>
        /// <returns></returns>
        public static TInterface Resolve<TInterface>() where TInterface : class
        {
            // AddPlatformCode in ElravoCoreErrorCodeExt resolves IExecutionEnvironmentInfo through
            // here and treats any failure as no registration.
            return GetInstance().Container.Resolve<TInterface>();
        }
    }
}
