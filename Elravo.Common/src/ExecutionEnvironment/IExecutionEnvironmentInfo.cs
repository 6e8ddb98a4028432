using Elravo.Common.Error;

namespace Elravo.Common.ExecutionEnvironment
{
    /// <summary>
    /// Supplies platform and user details to shared code. PlatformCode is a property despite its
    /// Get prefix.
    /// </summary>
    public interface IExecutionEnvironmentInfo
    {
        /// <summary>
        /// プラットフォーム情報を取得する
        /// </summary>
        /// <returns></returns>
        PlatformInfo GetPlatformInfo();

        /// <summary>
        /// ユーザー情報を取得する
        /// </summary>
        /// <returns></returns>
        UserInfo GetUserInfo();

        /// <summary>
        /// プラットフォームコードを返す
        /// </summary>
        /// <returns></returns>
        PlatformCode GetPlatformCode { get; }
    }
}
