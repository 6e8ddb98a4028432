namespace Elravo.Notifier.Wpf.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラス。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが
    // ResGen、または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Elravo.Notifier.Wpf.Properties_ZX.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをすべて無視して、
        ///   この厳密に型指定されたリソース クラスを使用して、リソースの検索を上書きします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   アプリケーション名の文字列を検索します。
        /// </summary>
        public static string APP_APPLICATION_NAME {
            get {
                return ResourceManager.GetString("APP_APPLICATION_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   閉じる に類似した文字列を検索します。
        /// </summary>
        public static string APP_CLOSE_FUNCTION {
            get {
                return ResourceManager.GetString("APP_CLOSE_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   通知バルーンのメニュー に類似した文字列を検索します。
        /// </summary>
        public static string APP_DISPLAY_NOTIFICATION_MENU_MESSAGE {
            get {
                return ResourceManager.GetString("APP_DISPLAY_NOTIFICATION_MENU_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   終了 に類似した文字列を検索します。
        /// </summary>
        public static string APP_EXIT_MENU_MESSAGE {
            get {
                return ResourceManager.GetString("APP_EXIT_MENU_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   iPS Notifier [通知バルーン非表示中] に類似した文字列を検索します。
        /// </summary>
        public static string APP_ICON_TOOLTIP_ON_CLOSE {
            get {
                return ResourceManager.GetString("APP_ICON_TOOLTIP_ON_CLOSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   iPS Notifier [通知バルーン表示中] に類似した文字列を検索します。
        /// </summary>
        public static string APP_ICON_TOOLTIP_ON_OPEN {
            get {
                return ResourceManager.GetString("APP_ICON_TOOLTIP_ON_OPEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在エラーは発生していません に類似した文字列を検索します。
        /// </summary>
        public static string APP_INFORMATION_MESSAGE_BODY {
            get {
                return ResourceManager.GetString("APP_INFORMATION_MESSAGE_BODY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   表示可能な画像が見つかりません に類似した文字列を検索します。
        /// </summary>
        public static string APP_INFORMATION_MESSAGE_NOTICE {
            get {
                return ResourceManager.GetString("APP_INFORMATION_MESSAGE_NOTICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   情報 に類似した文字列を検索します。
        /// </summary>
        public static string APP_INFORMATION_TITLE {
            get {
                return ResourceManager.GetString("APP_INFORMATION_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OK に類似した文字列を検索します。
        /// </summary>
        public static string APP_OK_FUNCTION {
            get {
                return ResourceManager.GetString("APP_OK_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   フォルダを開けませんでした に類似した文字列を検索します。
        /// </summary>
        public static string SCN_FOLDER_OPEN_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_FOLDER_OPEN_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   フォルダを開く に類似した文字列を検索します。
        /// </summary>
        public static string SCN_FOLDER_OPEN_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_FOLDER_OPEN_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   iPSとの接続確立に失敗しました に類似した文字列を検索します。
        /// </summary>
        public static string SCN_IPS_CONNECTION_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_IPS_CONNECTION_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   接続エラー に類似した文字列を検索します。
        /// </summary>
        public static string SCN_IPS_CONNECTION_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_IPS_CONNECTION_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   フォルダを開く に類似した文字列を検索します。
        /// </summary>
        public static string SCN_OPEN_FOLDER_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_OPEN_FOLDER_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ページ に類似した文字列を検索します。
        /// </summary>
        public static string SCN_PAGE_NUMBER_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_PAGE_NUMBER_MESSAGE", resourceCulture);
            }
        }
    }
}
