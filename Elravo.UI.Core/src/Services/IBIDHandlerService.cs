/*
 * Stores a given bid string or restores one; both return strings.
 */
namespace Elravo.UI.Core.Services
{
    public interface IBIDHandlerService
    {
        string Restore();
        string Store(string bid);
    }
}
