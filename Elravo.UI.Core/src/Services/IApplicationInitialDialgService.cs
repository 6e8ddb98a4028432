/*
 * Contract that shows a dialog driven by an application-initialization service and dismisses it.
 */
namespace Elravo.UI.Core.Services
{
    public interface IApplicationInitialDialgService
    {
        void Show(IInitializeApplicationService service);
        void Dismiss();
    }
}
