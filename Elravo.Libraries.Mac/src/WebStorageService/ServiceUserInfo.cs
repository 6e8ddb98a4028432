namespace WebStorageService
{
    /// <summary>
    /// ユーザ(サービスアカウント)情報を格納するクラス
    /// </summary>
    public class ServiceUserInfo
    {
        /// <summary>
        /// ユーザー表示名
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// ユーザーメールアドレス
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// ユーザー識別子
        /// </summary>
        public string ID { get; set; }
    }
}
