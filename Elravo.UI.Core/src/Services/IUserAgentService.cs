/*
 * Single-method contract that returns the user agent string.
 */
namespace Elravo.UI.Core.Services
{
    public interface IUserAgentService
    {
        /// <summary>
        ///     ユーザーエージェントを取得する
        /// </summary>
        string Get();
    }
}
