using System;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// サブスクシステム導入情報分類
    /// </summary>
    public enum InduceError
    {
        /// <summary>
        /// The InduceError value is passed to the offering completed callback to report why
        /// subscription setup failed.
        /// </summary>
        UsbConnectionError,         // USB接続でのサブスク導入エラー
        MoveToScreenError,          // サブスク導入画面に移行しないのでサブスク導入エラー
        NetworkConnectionError,     // ネットワーク接続によるサブスク導入エラー
    }

    /// <summary>
    /// サブスク導入情報
    /// </summary>
    public enum OfferKind
    {
        /// <summary>
        /// NoSet is 0, so a default OfferKind means no offer kind was chosen.
        /// </summary>
        NoSet = 0,                  // 指定なし
        BuyConsumables,             // 消耗品購入
        JoinService,                // サービスの追加
        Info,                       // ユーザーインフォメーション
    }

    /// <summary>
    /// コピー情報分類
    /// </summary>
    public enum InformationCategoryGroups
    {
        ApplicationSettings,    //アプリケーション設定
        DeviceSettings,         //装置設定
    }

    /// <summary>
    /// 月別平均取り込み枚数を取得して使用する項目
    /// </summary>
    public enum MonthlyAvgCntParam
    {
        /// <summary>
        /// Values start at 1, so a default of 0 does not match any parameter.
        /// </summary>
        StartTime = 1,      //月カウント表示回数開始日時
        InitialPages,       //月カウント表示回数更新時点のセット送り数
        CurrentPages,       //セット送り数
    }

    /// <summary>
    /// フィードバック画面表示要求元
    /// </summary>
    public enum RequestFrom
    {
        /// <summary>
        /// initial is 0, so a default RequestFrom counts as shown after adding a device.
        /// </summary>
        initial = 0,    // 装置追加後表示
        setting,        // 補助読取り設定からの遷移
        selection,      // 装置選択画面からの遷移
        home,           // HOMEからの遷移
        offer,          // サブスク導導入ダイアログからの遷移
        banner,         // ユーザーインフォメーションからの遷移
    }

    /// <summary>
    /// スキャンモード
    /// </summary>
    public enum ScanMode
    {
        /// <summary>
        /// Mode of the current scan; it is also passed when building the workflow setting view
        /// model.
        /// </summary>
        Normal,             //ノーマルスキャン
        Push,               //プッシュスキャン
        Workflow,           //ワークフロースキャン
        ButtonRegistration, //スキャンボタン登録アプリ
        Button = ButtonRegistration,
        Function = 5,
        OneClick = 6,
        SetToDevice = 7,
        SetToPC = 8,
        Pull = Normal,
        Scan = Normal,
        Simplex = 11,
    }

    /// <summary>
    /// Setup failure causes; Other covers any error not listed.
    /// </summary>
    public enum SetupErrorType
    {
        //Service Admin認証失敗
        AuthorizationFailed,
        //プロキシ設定エラー
        MachineProxyProblem,
        //DNS設定エラー
        MachineDnsProblem,
        //時計設定エラー
        MachineClockProblem,
        //上記以外のエラー
        Other,
    }

    /// <summary>
    /// NoSet is the first member, so an unset status defaults to it.
    /// </summary>
    public enum SubscriptionStatus
    {
        NoSet,              // 指定なし
        Enrolled,           // サブスキライブ済み
        NoEnrolled          // サブスキライブしていない
    }

    /// <summary>
    /// LMSの結果
    /// </summary>
    public enum LMSResult
    {
        /// <summary>
        /// 不正な値
        /// </summary>
        INVALID = -1,
        /// <summary>
        /// 成功
        /// </summary>
        OK = 0,
        /// <summary>
        /// 失敗
        /// </summary>
        NG,
        AgreeUsePrivacyPolicy = 2,
        DisagreeUsePrivacyPolicy = 3,
    }
    /// <summary>
    /// Win32 INI file P/Invokes from KERNEL32.DLL used to read and write the offering settings
    /// file. GetPrivateProfileSectionNames fills the buffer with null-separated names, and its
    /// count does not include the terminator.
    /// </summary>
    public static class OfferingFunction
    {
        /// <summary>
        /// オファリングのシステムAiniファイルから指定されたセクション所属のエントリ名を全て取得する
        /// </summary>
        /// <param name="lpReturnBuffer">バッファ</param>
        /// <param name="nSize">サイズ</param>
        /// <param name="lpFileName">取得対象のシステムAiniファイルのパス</param>
        /// <returns>バッファサイズ（ヌルターミネート数を除く）</returns>
        [System.Runtime.InteropServices.DllImport("KERNEL32.DLL")]
        public static extern int GetPrivateProfileSectionNames(byte[] lpReturnBuffer,
            int nSize, string lpFileName);

        /// <summary>
        /// オファリングのシステムAiniファイルから指定されたセクション所属の設定名を取得する
        /// </summary>
        /// <param name="lpApplicationName">取得対象のセクションへのポインタ</param>
        /// <param name="lpKeyName">取得対象の設定へのポインタ</param>
        /// <param name="lpDefault">取得できなかった時にセットする文字列へのポインタ</param>
        /// <param name="lpReturnedstring">値を受け取るバッファへのポインタ</param>
        /// <param name="nSize">lpReturnedstringへのバッファのサイズ</param>
        /// <param name="lpFileName">取得対象のシステムAiniファイルのパス</param>
        /// <returns>バッファサイズ（ヌルターミネート数を除く）</returns>
        [System.Runtime.InteropServices.DllImport("KERNEL32.DLL")]
        public static extern int GetPrivateProfileString(string lpApplicationName, string lpKeyName, string lpDefault,
            System.Text.StringBuilder lpReturnedstring, int nSize, string lpFileName);

        /// <summary>
        /// オファリングのシステムAiniファイルから指定された設定名を指定された設定名から値を取得する
        /// </summary>
        /// <param name="lpApplicationName">取得対象のセクションへのポインタ</param>
        /// <param name="lpKeyName">取得対象の設定へのポインタ</param>
        /// <param name="nDefault">取得できなかった時にセットする整数</param>
        /// <param name="lpFileName">取得対象のシステムAiniファイルのパス</param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("KERNEL32.DLL")]
        public static extern int GetPrivateProfileInt(string lpApplicationName, string lpKeyName,
            int nDefault, string lpFileName);
        /// <summary>
        /// オファリングのシステムAiniファイル上、指定したセクションに、指定したキーの値を記録
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー名</param>
        /// <param name="value">キーに記録する値</param>
        /// <param name="filePath">設定ファイルのパス</param>
        [System.Runtime.InteropServices.DllImport("KERNEL32.DLL")]
        public static extern long WritePrivateProfileString(String section, String key,
            String value, String filePath);
    }
}
