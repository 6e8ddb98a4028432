/*
 * Declares a read-only log folder path for implementers to supply.
 */
namespace Elravo.Common.Log
{
    /// <summary>
    /// ログフォルダを取得するインターフェース.
    /// </summary>
    public interface ISetLogFolder
    {
        /// <summary>
        /// Get-only, so callers can read the path but never change it.
        /// </summary>
        string LogFolder { get; }
    }
}
