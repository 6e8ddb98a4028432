/*
 * Service contract exposing one parameterless method that returns a boolean.
 */
namespace Elravo.UI.Core.Services
{
    public interface IAppInstanceInjectorService
    {
        bool ByYNSvcServiceInjector();
    }
}
