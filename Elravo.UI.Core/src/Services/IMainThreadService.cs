/*
 * Contract for running an action synchronously on the main thread.
 */
namespace Elravo.UI.Core.Services
{
    public interface IMainThreadService
    {
        void InvokeOnMainThreadSynchronously(System.Action action);
    }
}
