/*
 * Callback contract through which fax transmission reports results, progress and page totals.
 */
namespace Norvirex.AppDevKit.FaxTx
{
    public interface FaxTxResultCallback
    {
        /// <summary>
        /// Delivers a service result together with an integer progress value.
        /// </summary>
        void FaxTxResultCallback(FaxTxServiceResult result, int progress);
        void FaxTxTotalPagesCallback(FaxTxServiceResult result, int totalPages);
    }
}
