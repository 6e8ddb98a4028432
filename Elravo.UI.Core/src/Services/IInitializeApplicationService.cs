/*
 * Reports whether initialization has finished, and launches or cancels the application.
 */
namespace Elravo.UI.Core.Services
{
	public interface IInitializeApplicationService
	{
		bool IsApplicationInitializationCompleted();
		void LaunchApplication();
		void CancelApplication();
	}
}
