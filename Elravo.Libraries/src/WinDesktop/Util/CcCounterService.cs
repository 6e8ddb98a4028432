/*
 * Holds a long counter that callers read, overwrite or add to; an addition that overflows long is
 * handled in the catch branch instead of throwing.
 */
using Elravo.Libraries.Common.Util;

namespace Elravo.Libraries.WinDesktop.Util;

public class CcCounterService : ICcCounterService
{
    public static readonly long CcCounterMaxValue = long.MaxValue - 1;

    private long ccCount = 0;

    public long GetCcCount()
    {
        return ccCount;
    }

    public void UpdateCcCount(int addValue)
    {
        try
        {
            ccCount = checked(ccCount + addValue);
        }
        catch
        {
            ccCount = ccCount + addValue - CcCounterMaxValue;
        }
    }

    public void SetCcCount(long count)
    {
        ccCount = count;
    }
}
