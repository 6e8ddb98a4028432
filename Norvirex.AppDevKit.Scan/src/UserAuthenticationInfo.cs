namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// 認証情報
    /// </summary>
    public class UserAuthenticationInfo
    {
        /// <summary>
        /// ユーザー名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// パスワード
        /// </summary>
        public string Password { get; set; }
    }
}
