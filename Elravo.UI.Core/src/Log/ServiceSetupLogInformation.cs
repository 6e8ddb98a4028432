/*
 * Accumulates the results, display times and route of one service setup or login flow on a shared
 * instance, then turns them into fixed-layout strings that JalveVikUtil wraps into log
 * dictionaries. Callers set properties on Instance as the flow proceeds and then call an upload
 * method, which writes the log on a background task. Setup uploads also force an upload and end
 * with Clear, which swaps in a fresh instance so the next flow starts from defaults. Nothing is
 * written while the feature setting's SSSConfig is non-empty.
 */
using System;
using System.Linq;
using System.Text;
using Elravo.Common.Log;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.Log
{
	public class ServiceSetupLogInformation
	{
		public ServiceSetupLogInformation ()
		{
			// Every new instance, including the one Clear creates, starts with uploading enabled;
			// callers turn it off to suppress the next setup or account log.
			ShouldUploadLog = true;
		}

		private static ServiceSetupLogInformation instance;

		/// <summary>
		/// Created on first access and replaced by Clear, so a reference kept by a caller can stop
		/// being the shared one after an upload; read Instance again rather than keeping it.
		/// </summary>
		public static ServiceSetupLogInformation Instance{
			get {
				instance = instance ?? new ServiceSetupLogInformation ();
				return instance;
			}
		}

		public ServiceType Service{ set; get;} = ServiceType.Unknown;
		public SetupRoot Root{ set; get;} = SetupRoot.Unknown;
		public LoginLogoutRoot AuthRoot{ set; get;} = LoginLogoutRoot.Unknown;
		public bool ShouldUploadLog{ set; get;}
		public bool LoginEvent{ set; get;} = false;
		public AccountResult AccountResult{ set; get;} = AccountResult.None;
		public BenefitType BenefitType { set; get; } = BenefitType.None;

		public LoginStatus InitialLoginResult {set;get;} = LoginStatus.ExistUnknown;

		public bool EnrollBplus{set;get;} = false;

		public EventResult BenefitResult{ set; get;} = EventResult.Unknown;
		public EventResult FirmwareUpdateResult{ set; get;} = EventResult.Unknown;
		public EventResult LoginResult{ set; get;} = EventResult.Unknown;
		public EventResult ApprovalResult{ set; get;} = EventResult.Unknown;
		public EventResult BocRegistResult{ set; get;} = EventResult.Unknown;
		public EventResult BolLinkResult{ set; get;} = EventResult.Unknown;
		public EventResult BpssApiResult{ set; get;} = EventResult.Unknown;
		public EventResult OpenRedirectPageResult{ set; get;} = EventResult.Unknown;

		public int BenefitDisplayTime{ set; get;} = 0;
		public int FirmwareUpdateDisplayTime{ set; get;} = 0;
		public int LoginDisplayTime{ set; get;} = 0;
		public int ApprovalDisplayTime{ set; get;} = 0;
		public int BocRegistDisplayTime{ set; get;} = 0;
		public int BolLinkDisplayTime{ set; get;} = 0;
		public int BpssApiDisplayTime{ set; get;} = 0;
		public int BenefitLoadTime{ set; get;} = 0;

		/// <summary>
		/// The dictionary is built synchronously from the current property values, so later changes
		/// do not reach what is written. When the upload is skipped the state is still reset, so a
		/// suppressed flow does not carry into the next one.
		/// </summary>
		public void UploadSetupLogIfNeeded(DeviceInfoCapability deviceInfoCapability)
		{
			if(ShouldUploadLog && string.IsNullOrEmpty(ApplicationService.Instance.FeatureCustomizeSetting.SSSConfig))
			{
				// The BrotherPlus and Unknown services use the dictionary that also carries the
				// capped benefit load time; every other service gets the general dictionary
				// without it.
				var log = (Service == ServiceType.BrotherPlus || Service == ServiceType.Unknown) ? JalveVikUtil.CreateBplusSetupDictionary(deviceInfoCapability, CreateServiceSetupLog(),CreateServiceTimeLog(),CreateServiceInfoLog(), CreateLoadTimeLog(), CreateServiceStatusLog()) : JalveVikUtil.CreateServiceSetupDictionary(deviceInfoCapability, CreateServiceSetupLog(), CreateServiceTimeLog(), CreateServiceInfoLog(), CreateServiceStatusLog());
				// The caller returns before the write happens, and Clear runs only after both
				// awaits complete, so values set on Instance in the meantime are discarded when it
				// is replaced; if either await throws, Clear is not reached.
				Task.Run (async () => 
					{
						await LogOutput.LogWriteAsync(log);
					    await LogOutput.LogForceUpload();
						Clear ();
					}
				);
			}
			else
			{
				Clear();
			}
		}

		/// <summary>
		/// Unlike the setup upload, this neither forces an upload nor calls Clear, so the account
		/// state stays on the instance after logging.
		/// </summary>
		public void UploadAuthenticateLogIfNeeded()
		{
			if(ShouldUploadLog && string.IsNullOrEmpty(ApplicationService.Instance.FeatureCustomizeSetting.SSSConfig))
			{
				var log = JalveVikUtil.CreateAccountDictionary (CreateServiceAccountLog ());
				Task.Run (async () => 
					{
						await LogOutput.LogWriteAsync(log);
					});
			}
		}

		/// <summary>
		/// Produces one character per ServiceSetupDataType member, placed at the member's integer
		/// value; this needs the members to run 0 to n-1, otherwise the indexer throws. Results are
		/// written as '0' plus the enum value, so an EventResult of 3 becomes '3'; only values 0 to
		/// 9 give a digit.
		/// </summary>
		private string CreateServiceSetupLog()
		{
			var builder = new StringBuilder ();
			foreach (var item in System.Enum.GetValues(typeof(ServiceSetupDataType))) {
				builder.Append ("-");
			}
			var serviceType = GetServiceType ();
			var setupRootType = GetSetupRootType ();
			// Service type, route and initial login are fixed to '0' here; the info log carries
			// their real values.
			builder [(int)ServiceSetupDataType.VersionCode] = '2';
			builder [(int)ServiceSetupDataType.ServiceType] = '0';
			builder [(int)ServiceSetupDataType.SetupRouteType] = '0';
			builder [(int)ServiceSetupDataType.InitialLoginResult] = '0';
			builder [(int)ServiceSetupDataType.BenefitResult] = (char)('0' + (int)BenefitResult);
			builder [(int)ServiceSetupDataType.FirmwareUpdateResult] = (char)('0' + (int)FirmwareUpdateResult);
			builder [(int)ServiceSetupDataType.LoginResult] = (char)('0' + (int)LoginResult);
			builder [(int)ServiceSetupDataType.ApprovalResult] = (char)('0' + (int)ApprovalResult);
			builder [(int)ServiceSetupDataType.BocRegistResult] = (char)('0' + (int)BocRegistResult);
			builder [(int)ServiceSetupDataType.BolLinkResult] = (char)('0' + (int)BolLinkResult);
			builder [(int)ServiceSetupDataType.BenefitType] = '0';
			builder [(int)ServiceSetupDataType.BpssApiResult] = (char)('0' + (int)BpssApiResult);
			builder [(int)ServiceSetupDataType.OpenRedirectPageResult] = (char)('0' + (int)OpenRedirectPageResult);
			return builder.ToString();
		}

		private string CreateServiceInfoLog()
		{
			var builder = new StringBuilder ();
			foreach (var item in System.Enum.GetValues(typeof(ServiceInfoDataType))) {
				builder.Append ("-");
			}
			var serviceType = GetServiceType ();
			var setupRootType = GetSetupRootType ();
			builder [(int)ServiceInfoDataType.VersionCode] = '1';
			builder [(int)ServiceInfoDataType.ServiceType] = serviceType;
			builder [(int)ServiceInfoDataType.SetupRouteType] = setupRootType;
			builder [(int)ServiceInfoDataType.InitialLoginResult] = (char)('0' + (int)InitialLoginResult);
			// Offset by one, so BenefitType value 0 is written as '1' and 1 as '2'.
			builder [(int)ServiceInfoDataType.BenefitType] = (char)('1' + (int)BenefitType);
			return builder.ToString();
		}

		private string CreateServiceAccountLog()
		{
			var builder = new StringBuilder ();
			foreach (var item in System.Enum.GetValues(typeof(ServiceAccountDataType))) {
				builder.Append ("-");
			}
			var authType = GetLoginLogoutRootType ();
			builder [(int)ServiceAccountDataType.VersionCode] = '1';
			// 'I' marks a login and 'O' a logout.
			builder [(int)ServiceAccountDataType.LoginResult] = LoginEvent ? 'I' : 'O';
			builder [(int)ServiceAccountDataType.LoginLogoutRoot] = authType;
			builder [(int)ServiceAccountDataType.InitialLoginResult] = (char)('0' + (int)InitialLoginResult);
			builder [(int)ServiceAccountDataType.AccountResult] = (char)('0' + (int)AccountResult);
			return builder.ToString();
		}

		private string CreateServiceTimeLog()
		{
			var serviceType = GetServiceType ();
			var setupRootType = GetSetupRootType ();
			// Unlike the other logs, this is a '-'-separated list of numbers in
			// ServiceSetupDataType order, each time capped at 999; for example a LoginDisplayTime
			// of 1500 appears as 999, while 42 stays 42.
			return string.Join("-", "2", //VersionCode
				"0", //ServiceType
				"0", //SetupRouteType
				"0", //InitialLoginResult
				Math.Min(BenefitDisplayTime, 999), //BenefitResult
				Math.Min(FirmwareUpdateDisplayTime, 999), //FirmwareUpdateResult
				Math.Min(LoginDisplayTime, 999), //LoginResult
				Math.Min(ApprovalDisplayTime, 999), //ApprovalResult
				Math.Min(BocRegistDisplayTime, 999), //BocRegistResult
				Math.Min(BolLinkDisplayTime, 999), //BolLinkResult
				"0", //BenefitType
				Math.Min(BpssApiDisplayTime, 999), //BpssApiResult
				"0");
		}

		private string CreateLoadTimeLog()
		{
			return Math.Min(BenefitLoadTime, 999).ToString();
		}

		/// <summary>
		/// Only DiscoverNewDevice is filled, with '1' when EnrollBplus is set; every other position
		/// stays '-'.
		/// </summary>
		private string CreateServiceStatusLog()
		{
			var builder = new StringBuilder ();
			foreach (var item in System.Enum.GetValues(typeof(ServiceStatusDataType))) {
				builder.Append ("-");
			}
			builder [(int)ServiceStatusDataType.DiscoverNewDevice] = this.EnrollBplus == true ? '1' : '0';
			return builder.ToString();
		}

		/// <summary>
		/// Maps Service to its log letter; Unknown and any value without a case yield 'X'.
		/// </summary>
		private char GetServiceType()
		{
			char serviceType = 'X';
			switch (Service) {
			case ServiceType.BrotherPlus:	serviceType = 'B'; break;
			case ServiceType.SupplyService:	serviceType = 'S'; break;
			case ServiceType.BuySupplies:	serviceType = 'W'; break;
			case ServiceType.Unknown:	serviceType = 'X'; break;
			default: break;
			}
			return serviceType;
		}

		/// <summary>
		/// A root without a case keeps '-', the same character used for unfilled positions.
		/// </summary>
		private char GetSetupRootType()
		{
			char setupRootType = '-';
			switch (Root) {
			case SetupRoot.Home:	setupRootType = 'H'; break;
			case SetupRoot.DeviceSetup:	setupRootType = 'I'; break;
			case SetupRoot.Offering:	setupRootType = 'O'; break;
			case SetupRoot.Banner:	setupRootType = 'B'; break;
			default: break;
			}
			return setupRootType;
		}

		/// <summary>
		/// As with the setup route, an AuthRoot without a case is written as '-'.
		/// </summary>
		private char GetLoginLogoutRootType()
		{
			char authType = '-';
			switch (AuthRoot) {
			case LoginLogoutRoot.Initial:	authType = 'I'; break;
			case LoginLogoutRoot.Launch:	authType = 'L'; break;
			case LoginLogoutRoot.Account:	authType = 'A'; break;
			default: break;
			}
			return authType;
		}

		/// <summary>
		/// Replaces the shared instance rather than resetting this object's fields, so the object
		/// it was called on keeps its old values.
		/// </summary>
		public void Clear()
		{
			instance = new ServiceSetupLogInformation();
		}

		/// <summary>
		/// Static and independent of the shared state: only SSSConfig is checked, not
		/// ShouldUploadLog, and the dictionary is built even when nothing is written.
		/// </summary>
		public static void UploadErrorLogIfNeeded(DeviceInfoCapability capability, string errorCode)
		{
			var log = JalveVikUtil.CreateErrorDictionary (capability, errorCode);
			if(string.IsNullOrEmpty(ApplicationService.Instance.FeatureCustomizeSetting.SSSConfig))
			{
				Task.Run (async () => 
					{
						await LogOutput.LogWriteAsync(log);
					}
				);
			}
		}
	}
}
