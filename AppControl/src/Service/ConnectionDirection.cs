/*
 * Selects which timeout SetTimeout changes; Shutdown with any defined value closes the whole
 * stream.
 */
namespace AppControl.Service
{
    public enum ConnectionDirection : int
    {
        Both = 0,
        Input = 1,
        Output = 2
    }
}
