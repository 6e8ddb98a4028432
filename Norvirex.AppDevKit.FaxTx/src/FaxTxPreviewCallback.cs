/*
 * Interface for receiving asynchronous preview results: one method for each preview image result
 * and one for the total page count.
 */
namespace Norvirex.AppDevKit.FaxTx
{
    public interface FaxTxPreviewCallback
    {
        void FaxTxPreviewCallback(FaxTxServiceResult result, FaxTxPreviewImage image);
        void FaxTxTotalPagesCallback(FaxTxServiceResult result, int totalPages);
    }
}
