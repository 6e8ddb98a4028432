/*
 * Gets the count as a long, adds an int to it, or sets it directly.
 */
namespace Elravo.Libraries.Common.Util
{
    public interface ICcCounterService
    {
        long GetCcCount();

        void UpdateCcCount(int addValue);

        void SetCcCount(long count);
    }
}
