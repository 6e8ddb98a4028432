using System.Threading.Tasks;

namespace Elravo.Common.Log
{
    /// <summary>
    /// ログリダイレクターインターフェース。
    /// </summary>
    public interface ILogRedirector
    {
        /// <summary>
        /// 渡されたログ文字列を任意の場所にリダイレクトするタスク。
        /// </summary>
        /// <param name="str">任意の場所にリダイレクトするログ文字列を渡す。</param>
        /// <returns>リダイレクト処理のタスク。</returns>
        Task RedirectToAsync(string str);
    }
}
