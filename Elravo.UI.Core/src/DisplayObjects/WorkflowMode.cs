namespace Elravo.UI.Core.DisplayObjects
{
    /// <summary>
    /// Which mode a workflow screen works in.
    /// </summary>
    public enum WorkflowMode
    {
        /// <summary>
        /// 作成モード
        /// </summary>
        Create,

        /// <summary>
        /// 編集モード
        /// </summary>
        Edit,

        /// <summary>
        /// 実行モード
        /// </summary>
        Run,

        /// <summary>
        /// ボタン登録モード
        /// </summary>
        ButtonRegistration,
        Default = Create,
        Execute = Run,
        ExecuteView = 6,
        Regist = Create,
        View = 8,
    }
}
