/*
 * Logged service kind; Unknown is 0, the enum's default value.
 */
namespace Elravo.UI.Core.Log
{
    public enum ServiceType
    {
        Unknown = 0,
        BrotherPlus = 1,
        SupplyService = 2,
        BuySupplies = 3
    }
}
