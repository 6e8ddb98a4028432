/*
 * Holds one cloud service's sign-in state: its type, display name, tokens, cached login URL and
 * signed-in flag. The constructor calls ClearAll, so the strings start empty rather than null.
 * Copy builds a new instance and then sets every field from this one.
 */
using Elravo.Common.Descriptor.Element;

namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// Cloud Service情報。
    /// </summary>
    public class CloudServiceInfo
    {
        #region Constructor

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public CloudServiceInfo()
        {
            // Runs after the initializer for Type, so a new instance has empty strings and
            // IsSignIn false while Type stays UNDEFINED_CLOUD_SERVICE.
            ClearAll();
        }

        #endregion

        #region Properties

        /// <summary>
        /// クラウドサービスのタイプ。
        /// </summary>
        public CloudServiceType Type { get; set; } = CloudServiceType.UNDEFINED_CLOUD_SERVICE;

        /// <summary>
        /// サービス名。
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// リフレッシュトークン。
        /// </summary>
        public string RefreshToken { get; set; }

        /// <summary>
        /// アクセストークン。
        /// </summary>
        public string AccessToken { get; set; }

        /// <summary>
        /// サインインしているか否か。
        /// </summary>
        public bool IsSignIn { get; set; }

        /// <summary>
        /// Login URLのキャッシュ
        /// </summary>
        public string LoginUrl { get; set; }
        #endregion

        #region Method

        /// <summary>
        /// 初期化を行う。
        /// </summary>
        public void ClearAll()
        {
            // Type is not reset, so clearing an instance drops the tokens and sign-in state but
            // keeps which service it is.
            DisplayName = "";
            RefreshToken = "";
            AccessToken = "";
            LoginUrl = "";
            IsSignIn= false;
        }

        /// <summary>
        /// コピーした物体へのハンドルを返す。
        /// </summary>
        /// <returns>コピーした物体へのハンドル。</returns>
        public CloudServiceInfo Copy()
        {
            // The object initializer runs after the constructor's ClearAll, so each cleared value
            // is overwritten with this instance's value.
            return new CloudServiceInfo()
            {
                Type = this.Type,
                DisplayName = this.DisplayName,
                RefreshToken = this.RefreshToken,
                AccessToken = this.AccessToken,
                IsSignIn = this.IsSignIn,
                LoginUrl = this.LoginUrl,
            };
        }
        #endregion
    }
}
