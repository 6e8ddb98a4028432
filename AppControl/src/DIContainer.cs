/*
 * A process-wide static registry that hands out service objects by interface type. A registered
 * instance always takes precedence over a registered implementation type. A type registration
 * yields a new object on each GetInstance call, created through its public parameterless
 * constructor. Both tables are keyed by the service type's full name, and registering again under
 * the same type replaces the earlier entry.
 */
using System;
using System.Collections.Generic;

namespace AppControl
{
    /// <summary>
    /// DIコンテナクラス
    /// </summary>
    public static class DIContainer
    {
        /// <summary>
        /// タイプディクショナリ
        /// </summary>
        private static readonly Dictionary<string, Type> typeDict = new Dictionary<string, Type>();
        /// <summary>
        /// インスタンスディクショナリ
        /// </summary>
        private static readonly Dictionary<string, object> objDict = new Dictionary<string, object>();

        /// <summary>
        /// 登録メソッド
        /// </summary>
        /// <typeparam name="TService">登録クラスタイプ</typeparam>
        /// <typeparam name="TImplementation">DI対象クラスタイプ</typeparam>
        public static void Register<TService, TImplementation>()
            where TService : class
            where TImplementation : class, TService
        {
            // Only the type is stored; no object is constructed until GetInstance is called.
            typeDict[GetFullName<TService>()] = typeof(TImplementation);
        }

        /// <summary>
        /// インスタンス登録メソッド
        /// </summary>
        /// <typeparam name="TService">登録クラスタイプ</typeparam>
        /// <param name="instance">インスタンス</param>
        public static void RegisterInstance<TService>(TService instance)
            where TService : class
        {
            objDict[GetFullName<TService>()] = instance;
        }

        /// <summary>
        /// Body処理
        /// </summary>
        /// <typeparam name="TService">インスタンス取得クラスタイプ</typeparam>
        /// <returns>インスタンス</returns>
        public static TService GetInstance<TService>()
            where TService : class
        {
            object instance;
            // Instances are checked first, so a RegisterInstance for a type hides any
            // Register<TService, TImplementation> for the same type.
            if (objDict.TryGetValue(GetFullName<TService>(), out instance))
            {
                return instance as TService;
            }

            Type type;
            if (typeDict.TryGetValue(GetFullName<TService>(), out type))
            {
                // Activator.CreateInstance needs a public parameterless constructor and throws if
                // there is none.
                return Activator.CreateInstance(type) as TService;
            }

            // Constructors that fetch ILogger fail here if nothing has been registered for it yet.
            throw new InvalidOperationException($"Specified type is not registered: {typeof(TService)}");
        }

        /// <summary>
        /// フルネーム取得処理
        /// </summary>
        /// <typeparam name="TService">フルネーム取得クラスタイプ</typeparam>
        /// <returns>フルネーム</returns>
        private static string GetFullName<TService>()
        {
            return typeof(TService).FullName;
        }
    }
}
