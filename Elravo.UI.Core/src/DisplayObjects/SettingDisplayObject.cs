/*
 * Models one setting shown as a choice list. SettingDisplayObject holds the display name,
 * validity, error text, enabled flag, the list of choices and the currently selected choice.
 * SettingParameterDisplayObject is a fixed record that pairs each choice's name and icon with the
 * value it sets. The constructor copies the choices into an ObservableCollection and selects the
 * first choice whose Parameter equals the given value. IsValid, ErrorMessage and
 * SelectedParameterObject raise PropertyChanged through MvvmCross only when their value actually
 * changes.
 */
using System.Collections.ObjectModel;
using System.Linq;
using MvvmCross.Core.ViewModels;
using Elravo.UI.Core.ValueObjects;
using System.Collections.Generic;


namespace Elravo.UI.Core.DisplayObjects
{
    /// <summary>
    /// 先頭の設定表示オブジェクトを保持します。
    /// </summary>
    public class SettingDisplayObject : MvxNotifyPropertyChanged
    {
        #region フィールド

        private bool isValid;
        private string errorMessage;
        private SettingParameterDisplayObject selectedParameterObject;

        #endregion



        #region プロパティ

        // 種類名
        public string Name { get; private set; }

        // 自動テスト機能用セレクタ用のID（設定毎に一意になる値）
        public string AutomationID { get; private set; }

        // 正当な設定か
        public bool IsValid
        {
            get
            {
                return this.isValid;
            }

            set
            {
                if (this.isValid != value)
                {
                    this.isValid = value;
                    // The expression form lets MvvmCross take the property name from the lambda
                    // rather than from a string.
                    RaisePropertyChanged(() => IsValid);
                }
            }
        }

        //エラーメッセージ
        public string ErrorMessage
        {
            get
            {
                return this.errorMessage;
            }

            set
            {
                if (this.errorMessage != value)
                {
                    this.errorMessage = value;
                    RaisePropertyChanged(() => ErrorMessage);
                }
            }
        }

        //有効/無効
        public bool IsEnabled { get; private set; }


        // パラメータ
        public SettingParameterDisplayObject SelectedParameterObject
        {
            get
            {
                return this.selectedParameterObject;
            }

            set
            {
                // Compares references, so reassigning the same choice object raises nothing.
                if (this.selectedParameterObject != value)
                {
                    this.selectedParameterObject = value;
                    RaisePropertyChanged(() => SelectedParameterObject);
                }
            }
        }

        /// <summary>
        /// 設定対象ののリスト。
        /// </summary>
        public ObservableCollection<SettingParameterDisplayObject> SettingParameterDisplayObjectCollection { get; private set; }
        #endregion

        #region コンストラクタ
        // Parameter : 設定対象リスト --> [IEnumerable<SettingParameterDisplayObject>]

        public SettingDisplayObject(string text, IEnumerable<SettingParameterDisplayObject> parameterCollection, object parameter, bool isValid = true, string errorMessage = null, bool isEnabled = true, string automationId = "")
        {
            this.Name = text;
            this.AutomationID = automationId;
            // Assigning through the property keeps the change check; when isValid is false the
            // field already holds false, so no event is raised.
            this.IsValid = isValid;
            this.ErrorMessage = errorMessage;
            this.IsEnabled = isEnabled;
            // The choices are copied, so later changes to the passed sequence do not reach this
            // collection; a null sequence makes the ObservableCollection constructor throw.
            this.SettingParameterDisplayObjectCollection = new ObservableCollection<SettingParameterDisplayObject>(parameterCollection);
            // Calls each choice's Parameter.Equals, so boxed enums or numbers match by value;
            // every choice's Parameter must be non-null, and if none matches, the selection stays
            // null.
            this.SelectedParameterObject = this.SettingParameterDisplayObjectCollection.FirstOrDefault(item => item.Parameter.Equals(parameter));
        }

        #endregion
    }

    /// <summary>
    /// 設定に該当するパラメータクラスを保持します。
    /// </summary>
    public class SettingParameterDisplayObject
    {
        #region プロパティ

        // 種類名
        public string Name { get; private set; }

        // アイコン画像のURL
        public string IconUrl { get; private set; }

        // 設定されるデータ
        public object Parameter { get; private set; }

        // 設定種類
        public SettingType SettingType { get; private set; }

        // 自動テスト機能用セレクタ用のID（Workflowを除く設定毎に一意になる値）
        public string AutomationID { get; private set; }
        #endregion

        #region コンストラクタ
        // text      : グループ名（プリセット名）
        // iconUrl   : グループのアイコン画像パス
        // parameter : グループ名に紐づく仕事の設定リスト
        // type      : ScanSettingGroupまたは、WorkflowTypeのグループの設定リストが選択できる
        public SettingParameterDisplayObject(string text, string iconUrl, object parameter, SettingType type, string automationId = "")
        {
            // All values are stored as given and cannot change after construction.
            this.Name = text;
            this.IconUrl = iconUrl;
            this.Parameter = parameter;
            this.SettingType = type;
            this.AutomationID = automationId;
        }

        #endregion
    }
}
