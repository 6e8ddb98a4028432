/*
 * Abstract base; each subclass defines equality against another ConnectionInformation.
 */
namespace AppControl.InterService
{
    public abstract class ConnectionInformation
    {
        public abstract bool Equals(ConnectionInformation connectionInformation);
    }
}
