namespace Elravo.UI.Core.DisplayObjects
{
    /// <summary>
    /// Print quality profile chosen for a job.
    /// </summary>
    public enum PrintMode
    {
        /// <summary>
        /// 写真モード
        /// </summary>
        Photo,

        /// <summary>
        /// 文書モード
        /// </summary>
        Document
    }
}
