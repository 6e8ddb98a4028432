/*
 * Server configuration sent to the service; native callers pass these int values.
 */
namespace OfferingService.Data
{
    public enum Config : int
    {
        Prod = 0,
        Dev = 1,
        Qas = 2,
    }
}
