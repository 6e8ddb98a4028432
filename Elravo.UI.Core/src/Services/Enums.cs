namespace Elravo.UI.Core.Services
{
    #region 印刷

    /// <summary>
    /// 印刷機能のPrintSource
    /// </summary>
    public enum PrintSource
    {
        /// <summary>
        /// 写真
        /// </summary>
        Photo,
        /// <summary>
        /// ドキュメント
        /// </summary>
        Document,
        /// <summary>
        /// クラウド
        /// </summary>
        Cloud,
        CloudFile = 3,
        Web = 4,
    }

    #endregion

    /// <summary>
    /// プラットフォームの種類
    /// </summary>
    public enum PlatformType
    {
        /// <summary>
        /// Windows
        /// </summary>
        Windows,
        /// <summary>
        /// Windows Server
        /// </summary>
        WindowsServer,
        /// <summary>
        /// Mac
        /// </summary>
        Mac,
        Client = 3,
        Server = 4,
    }

    /// <summary>
    /// 端末の縦横向き。
    /// プラットフォーム非依存
    /// </summary>
    public enum Orientation
    {
        /// <summary>
        /// 縦
        /// </summary>
        Portrait,
        /// <summary>
        /// 横
        /// </summary>
        Landscape
    }

    /// <summary>
    /// キーリスト種別の情報割当
    /// </summary>
    public enum InformationCategory
    {
        /// <summary>
        /// ガイダンス情報
        /// </summary>
        Guidance,

        /// <summary>
        /// 全般キーリスト
        /// </summary>
        General,

        /// <summary>
        /// 通知キーリスト
        /// </summary>
        Notification,


        /// <summary>
        /// アカウント情報キーリスト
        /// </summary>
        Account,

        /// <summary>
        /// オファリングサーバー情報キーリスト
        /// </summary>
        Offering,

        /// <summary>
        /// ワークフロー情報キーリスト
        /// </summary>
        Workflow,

        /// <summary>
        /// メールサーバー情報キーリスト
        /// </summary>
        MailServer,

        /// <summary>
        /// Cloud情報キーリスト
        /// </summary>
        Cloud,

        /// <summary>
        /// 管理者情報キーリスト
        /// </summary>
        Administrator,

        /// <summary>
        /// スキャンキー情報キーリスト
        /// </summary>
        ScanKey,

        /// <summary>
        /// デバイスリストのキーリスト
        /// </summary>
        DeviceList,
    }

    /// <summary>
    /// オンラインショップの存否判定結果
    /// </summary>
    public enum OnlineShopExistenceResult
    {
        /// <summary>
        /// オンラインショップは存在する
        /// </summary>
        Exist,

        /// <summary>
        /// オンラインショップは存在しない
        /// </summary>
        None,

        /// <summary>
        /// ローカル上のエラー
        /// </summary>
        InternalError,

        /// <summary>
        /// Httpエラー
        /// </summary>
        HttpError
    }

    /// <summary>
    /// ソリューションURLリダイレクト機能において
    /// AUへ遷移を可能にするためのリダイレクトタイプを特定するために使用するクラス
    /// </summary>
    public enum SolutionURLRedirectType
    {
        /// <summary>
        /// 診断サイトへのリダイレクトタイプ
        /// </summary>
        /// <remarks>
        /// URLリダイレクトサーバでは
        /// 診断サイトへリダイレクトさせる場合は「4」を渡す決まりになっている。
        /// </remarks>
        Diagnosis = 4,
    }
}
