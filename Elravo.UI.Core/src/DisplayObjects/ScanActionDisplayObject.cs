using System.Collections.ObjectModel;
using Elravo.UI.Core.ValueObjects;


namespace Elravo.UI.Core.DisplayObjects
{
    /// <summary>
    /// ScanActionの表示オブジェクト。
    /// </summary>
    public class ScanActionDisplayObject
    {
        /// <summary>
        /// A null value here means "use IconPath". An empty string does not fall back.
        /// </summary>
        private string pressedIconPath;

        /// <summary>
        /// 表示するスキャンアクション。
        /// </summary>
        public ScanAction ScanAction { get; private set; }

        /// <summary>
        /// 表示するスキャンアクションのうち、タブ切り替えをする場合に使います。
        /// ScanActionとは同時に使われません。
        /// </summary>
        public ScanActionMulti ScanActionMulti { get; private set; }

        /// <summary>
        /// 表示名。
        /// </summary>
        public string DisplayName { get; private set; }

        /// <summary>
        /// This defaults to an empty string when no ID is passed.
        /// </summary>
        public string AutomationID { get; private set; }
        
        /// <summary>
        /// アイコンのパス。
        /// </summary>
        public string IconPath { get; private set; }

        /// <summary>
        /// 押下中のアイコンのパス。
        /// Setされなかった場合は、通常時のアイコンと同じパスを返します。
        /// </summary>
        public string PressedIconPath
        {
            // The fallback is applied on every read, so a later IconPath change also changes the
            // pressed icon when none was set.
            get { return this.pressedIconPath ?? this.IconPath; }
            private set { this.pressedIconPath = value; }
        }

        /// <summary>
        /// 子要素。
        /// </summary>
        public ObservableCollection<ScanActionDisplayObject> Children { get; set; }

        /// <summary>
        /// ボタンとして有効かどうか。
        /// tureなら有効です。
        /// </summary>
        public bool CanExecute { get; private set; } = true;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="scanAction">The ScanMode.</param>
        /// <param name="displayName">The display name.</param>
        /// <param name="iconPath">The icon path.</param>
        /// <param name="pressedIconPath">The pressed icon path.</param>
        /// <param name="canExecute">if set to <c>true</c> [can execute].</param>
        public ScanActionDisplayObject(
            ScanAction scanAction,
            string displayName,
            string iconPath,
            string pressedIconPath = null,
            bool canExecute = true,
            string automationId = "")
        {
            // This constructor sets ScanAction only. ScanActionMulti stays at its default and
            // Children stays null.
            this.ScanAction = scanAction;
            this.DisplayName = displayName;
            this.IconPath = iconPath;
            // Passing null keeps the pressed icon tied to IconPath through the getter.
            this.PressedIconPath = pressedIconPath;
            this.CanExecute = canExecute;
            this.AutomationID = automationId;
        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="scanActionMulti">The multi ScanMode.</param>
        /// <param name="displayName">The display name.</param>
        /// <param name="iconPath">The icon path.</param>
        /// <param name="pressedIconPath">The pressed icon path.</param>
        /// <param name="children">The children display objects.</param>
        /// <param name="canExecute">if set to <c>true</c> [can execute].</param>
        public ScanActionDisplayObject(
            ScanActionMulti scanActionMulti,
            string displayName,
            string iconPath,
            string pressedIconPath = null,
            ObservableCollection<ScanActionDisplayObject> children = null,
            bool canExecute = true,
            string automationId = "")
        {
            // This constructor sets ScanActionMulti only. ScanAction stays at its default.
            // Children may be null when none are given.
            this.ScanActionMulti = scanActionMulti;
            this.DisplayName = displayName;
            this.IconPath = iconPath;
            this.PressedIconPath = pressedIconPath;
            this.Children = children;
            this.CanExecute = canExecute;
            this.AutomationID = automationId;
        }
    }
}
