/*
 * Decides whether the user has accepted the required EULA and privacy policy versions, and if not,
 * shows the authentication UI and stores the acceptance. All methods share one lazily resolved
 * service, and stored info is read by blocking on its task. Authenticate checks IsAuthenticated
 * first, then relies on an event handler to learn the UI's outcome. IsAuthenticationProcessing is
 * true only while that UI step runs.
 */
using System;
using System.Threading.Tasks;
using Elravo.Common.DI;
using Elravo.Common.Descriptor.Application;
using Elravo.UI.Core.Log;
using static Elravo.UI.Core.Log.SetupLogInformation;

namespace Elravo.UI.Core.Services {
	public class ApplicationAuthenticator {
		private static IApplicationAuthenticationService _applicationAuthenticationService;

		public static bool IsAuthenticationProcessing { get; private set; }

		private static IApplicationAuthenticationService GetApplicationAuthenticationInstance() {
			if (_applicationAuthenticationService == null) {
				// While the field is still null, each call tries to resolve the service again.
				_applicationAuthenticationService = RDI.Resolve<IApplicationAuthenticationService>();
			}
			return _applicationAuthenticationService;
		}

		public static bool IsAuthenticated(int eulaVersion, int privacyPolicyVersion) {
			// A null service or null result both give null here, which is treated as a first
			// launch.
			ApplicationAuthenticationInfo appInfo = GetApplicationAuthenticationInstance()?.GetAuthenticationInfo()?.Result;
			if (appInfo == null) {
				// If it is null, it is the first launch after install.
				ApplicationService.Instance.IsFirstLaunchAfterInstall = true;
				return false;
			}

			// Lower stored versions force re-acceptance; for example, stored privacy version 2
			// against required 3 returns false, while equal versions pass.
			if (appInfo.PrivacyPolicyVersion < privacyPolicyVersion) {
				return false;
			}

			if (appInfo.EulaVersion < eulaVersion) {
				return false;
			}

			return true;
		}

		public static bool IsImprovementProgramAgreed() {
			ApplicationAuthenticationInfo applicationInfo = GetApplicationAuthenticationInstance()?.GetAuthenticationInfo()?.Result;
			if (applicationInfo == null)
				return false;

			return applicationInfo.ImprovementProgramAgreed;
		}

		public static async Task<bool> Authenticate(int eulaVersion, int privacyPolicyVersion) {
			IApplicationAuthenticationService applicationAuthenticationService = GetApplicationAuthenticationInstance();
			if (IsAuthenticated(eulaVersion, privacyPolicyVersion))
				return true;

			IsAuthenticationProcessing = true;
			try {
				bool improvementProgramAgreed = false;
				bool applicationAuthenticated = false;

				EventHandler<ApplicationAuthenticatedEventArgs> applicationAuthenticatedHandler = (s, e) => {
					improvementProgramAgreed = e.ImprovementProgramAgreed;
					applicationAuthenticated = e.Authenticated;
				};

				// Subscribing before the UI is shown lets the handler capture the outcome that the
				// UI reports.
				applicationAuthenticationService.ApplicationAuthenticated += applicationAuthenticatedHandler;

				// This function blocks the main UI until the authentication has been processed.
				applicationAuthenticationService.ShowAuthenticationUI();

				// If the event never fires, both flags stay false, so nothing is stored and false
				// is returned.
				if (applicationAuthenticated) {
					ApplicationAuthenticationInfo.Builder builder = ApplicationAuthenticationInfo.CreateBuilder();
					builder.SetImprovementProgramAgreed(improvementProgramAgreed);
					builder.SetEulaVersion(eulaVersion);
					builder.SetPrivacyPolicyVersion(privacyPolicyVersion);
					// Storing the requested versions makes a later IsAuthenticated call with the
					// same numbers return true.
					await applicationAuthenticationService.MarkAsAuthenticated(builder.Build()).ConfigureAwait(false);

					// The agreement information of EULA is not recorded in logs
					// Because we don't have to get advanced user agreement on EULA
					SetupLogInformation.Instance.Clear();
					SetupLogInformation.Instance.EULAResult = SectionResult.Execute;
				}

				return applicationAuthenticated;
			} finally {
				// Runs even if the UI or the save throws, so the flag cannot stay set.
				IsAuthenticationProcessing = false;
			}
		}
	}
}
