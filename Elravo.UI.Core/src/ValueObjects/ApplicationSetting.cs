/*
 * Holds the application's stored settings as plain properties, with two exceptions: the macro scan
 * counter wraps at its highest value, and the BID is passed through an IBIDHandlerService resolved
 * from the MvvmCross container when one is registered. The boolean constructor sets first-run
 * values, creating a new ClientID and restoring the BID from the handler. The parameterless one
 * leaves ClientID and BID null and keeps only the inline defaults.
 */
using System;
using Elravo.UI.Core.Services;
using MvvmCross.Platform;

namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// DPアプリケーションの設定値
    /// </summary>
    public class ApplicationSetting
    {
        public bool ShouldShowGuidanceSetting { get; set; }
        public bool WorkflowGuidanceHasShown { get; set; }
        public bool FirstBolLoginHasShown { get; set; }
        public int PrintUsageCount { get; set; }
        public int ScanUsageCount { get; set; }
        private Int64 scanTotalCountForMacro;

        public Int64 ScanTotalCountForMacro
        {
            get
            {
                return scanTotalCountForMacro;
            }
            set
            {
                // Only Int64.MaxValue passes this test, and it is stored as MaxValue - (MaxValue -
                // 1) = 1, so the counter restarts at 1. Every smaller value, negatives included,
                // is stored as given.
                if (value > (Int64.MaxValue - 1))
                {
                    scanTotalCountForMacro = value - (Int64.MaxValue - 1);
                }
                else
                {
                    scanTotalCountForMacro = value;
                }
            }
        }

        public string ClientID { get; set; }

        private string _bid;

        public string BID
        {
            get { return _bid;}
            set
            {
                // With a handler registered, the value kept is whatever Store returns for the
                // input. If resolving or Store throws, the exception is swallowed and _bid keeps
                // its previous value.
                try
                {
                    if (Mvx.CanResolve<IBIDHandlerService>())
                    {
                        IBIDHandlerService bidHandler = Mvx.Resolve<IBIDHandlerService>();
                        _bid = bidHandler.Store(value);
                    }
                    else
                    {
                        _bid = value;
                    }
                }
                catch { }
            }
        }

        public string IPAddressForUnicastSearch { get; set; }

        public int GrpcPortNumber { get; set; }

        public string CountryCode { get; set; }

        public string Language { get; set; }

        public string TimeZone { get; set; }

        public string AppVersion { get; set; }

        public bool? IsBPlusCountry { get; set; }

        public bool ShouldShowAppUpdateMessage { get; set; } = true;

        public bool ShouldShowConfirmNonSeparationModeDialog { get; set; } = true;

        public bool ShouldShowButtonRegistrationGuidance { get; set; } = true;

        public NotificationSetting NotificationSetting { get; set; } = new NotificationSetting();

        public AdministratorSetting AdministratorSetting { get; set; } = new AdministratorSetting();

        public ApplicationSetting() { }

        public ApplicationSetting(bool shouldShowGuidanceSetting)
        {
            ShouldShowGuidanceSetting = shouldShowGuidanceSetting;
            WorkflowGuidanceHasShown = false;
            FirstBolLoginHasShown = false;
            // Format "N" gives 32 hex digits with no hyphens.
            ClientID = Guid.NewGuid().ToString("N");
            try
            {
                if (Mvx.CanResolve<IBIDHandlerService>())
                {
                    IBIDHandlerService bidHandler = Mvx.Resolve<IBIDHandlerService>();
                    // The restored value is assigned through the BID setter, so it passes through
                    // Store again before being kept.
                    BID = bidHandler.Restore();
                }
                else
                {
                    BID = string.Empty;
                }
            }
            catch { }
        }

        public bool? WasAgreeOfferingsBeforeUpdate { get; set; }
    }
}
