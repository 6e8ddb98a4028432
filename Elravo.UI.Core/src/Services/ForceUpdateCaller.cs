namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Force update caller
    /// </summary>
    public enum ForceUpdateCaller
    {
        /// <summary>
        /// In accordance with application processing
        /// </summary>
        Supplies = 0,

        /// <summary>
        /// In accordance with consumer application processing
        /// </summary>
        Subscription = 1,

        /// <summary>
        /// My page of subscription case
        /// </summary>
        MyPage = 2,

        /// <summary>
        /// Plus service regist complete dialog
        /// </summary>
        Bplus = 3
    }
}
