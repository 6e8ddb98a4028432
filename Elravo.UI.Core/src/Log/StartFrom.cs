namespace Elravo.UI.Core.Log
{
    // The pages that is started initial.
    public enum StartFrom
    {
        /// <summary>
        /// Explicit numbers identify the starting page in logs.
        /// </summary>
        Home = 0,
        SupplySetting = 1,
        IPSMonitor = 2,
        Offering = 3
    }
}
