/*
 * Drives a dialog that introduces a device's subscription service. The constructor fills the bound
 * texts and image from the device context. It takes the title and description in the UI language
 * and falls back to the capability's default language. It picks the next-button caption by mode,
 * marks the introduction as shown, saves the context on a background task, and starts a stopwatch.
 * Next passes the context and a main-thread Close callback to the setup service. Learn more opens
 * the page after query substitution, and Close dismisses directly. The closing command stops the
 * stopwatch and stores the rounded seconds the dialog was shown in the setup log information.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.UI.Core.Log;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Util;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>
    /// This class is a view model class
    /// for service introduction dialog.
    /// </summary>
    public class SubscriptionServiceIntroductionViewModel : MvxViewModel
    {
        // Service
        private ILocalizeService localizeService;
        /// <summary>
        /// Used for dismissal both by CloseCommand and by the Close callback passed to the setup
        /// service.
        /// </summary>
        private ISubscriptionServiceIntroductionDialogService dialogService;
        // Context
        private DeviceContext deviceContext;
        //Stopwatch
        private Stopwatch stopwatch;

        // Window title
        private string windowTitle;

        /// <summary>
        /// Window title
        /// </summary>
        public string WindowTitle
        {
            get
            {
                return windowTitle;
            }

            set
            {
                // Each setter raises a change notification only when the value actually differs,
                // so assigning the same string twice does not refresh the binding.
                if (windowTitle != value)
                {
                    windowTitle = value;
                    RaisePropertyChanged(() => WindowTitle);
                }
            }
        }

        // Title
        private string title;

        /// <summary>
        /// Title
        /// </summary>
        public string Title
        {
            get
            {
                return title;
            }

            set
            {
                if (title != value)
                {
                    title = value;
                    RaisePropertyChanged(() => Title);
                }
            }
        }

        // Message
        private string message;
        
        /// <summary>
        /// Message
        /// </summary>
        public string Message
        {
            get
            {
                return message;
            }

            set
            {
                if (message != value)
                {
                    message = value;
                    RaisePropertyChanged(() => Message);
                }
            }
        }
        
        // Image
        private string image;

        /// <summary>
        /// Image
        /// </summary>
        public string Image
        {
            get
            {
                return image;
            }

            set
            {
                if (image != value)
                {
                    image = value;
                    RaisePropertyChanged(() => Image);
                }
            }
        }
        
        // Next command button title
        private string nextButtonTitle;

        /// <summary>
        /// Next ui command button title
        /// </summary>
        public string NextButtonTitle
        {
            get
            {
                return nextButtonTitle;
            }

            set
            {
                if (nextButtonTitle != value)
                {
                    nextButtonTitle = value;
                    RaisePropertyChanged(() => NextButtonTitle);
                }
            }
        }

        // Learn more button
        public bool ShowLearnMoreButton
        {
            get
            {
                // Worked out from the context on every read and never announced through a change
                // notification, so a binding sees the value at the time it reads it.
                return !string.IsNullOrEmpty(this.deviceContext.ServiceInformation
                    .SubscriptionServiceCapability.LearnMorePage);
            }
        }

        // Next command
        private ElravoMvxCommand nextCommand;

        /// <summary>
        /// Next command
        /// </summary>
        public ElravoMvxCommand NextCommand
        {
            get
            {
                // Built on first access and then cached, so the view always binds to the same
                // command instance.
                return this.nextCommand ?? (this.nextCommand = new ElravoMvxCommand(async () =>
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.NONE, "TraceCommand", LogOutput.TypeMethodTrace);
                    
                    var subscriptionSetupService = Mvx.Resolve<ISubscriptionSetupService>();
                    // Close is passed as the callback so that, whatever thread the setup service
                    // calls it on, the dismissal is moved to the main thread.
                    subscriptionSetupService.GoNextFromIntroduction(this.deviceContext, Close, true);
                }));
            }
        }

        // Learn more button pushed
        private ElravoMvxCommand learnMoreButton;
        
        /// <summary>
        /// Learn more button pushed
        /// </summary>
        public ElravoMvxCommand LearnMoreButton
        {
            get
            {
                return this.learnMoreButton ?? (this.learnMoreButton = new ElravoMvxCommand(async () =>
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.NONE, "TraceCommand", LogOutput.TypeMethodTrace);

                    // The page is checked again when the command runs, because the command can
                    // execute regardless of the button's visibility; with an empty or null page
                    // nothing opens.
                    if (!string.IsNullOrEmpty(this.deviceContext.ServiceInformation.SubscriptionServiceCapability.LearnMorePage))
                    {
                        var webBrowserService = Mvx.Resolve<IWebBrowserService>();
                        // The stored page goes through QueryReplaceUtil before it opens, so the
                        // browser gets the substituted string rather than the raw value.
                        var url = QueryReplaceUtil.ReplaceString(this.deviceContext.ServiceInformation.SubscriptionServiceCapability.LearnMorePage);
                        webBrowserService.Open(url);
                    }
                }));
            }
        }

        // Close command
        private ElravoMvxCommand closeCommand;
        
        /// <summary>
        /// Close command
        /// </summary>
        public ElravoMvxCommand CloseCommand
        {
            get
            {
                return this.closeCommand ?? (this.closeCommand = new ElravoMvxCommand(async () =>
                {
                    await LogOutput.GetInstance().WriteAsync(LogOutput.Event.NONE, "TraceCommand", LogOutput.TypeMethodTrace);

                    // Dismisses on the calling thread directly, unlike Close, which moves the call
                    // to the main thread.
                    this.dialogService.Dismiss();
                }));
            }
        }

        // Closing command
        private ElravoMvxCommand closingCommand;

        /// <summary>
        /// Closing command
        /// </summary>
        public ElravoMvxCommand ClosingCommand
        {
            get
            {
                return this.closingCommand ?? (this.closingCommand = new ElravoMvxCommand(() =>
                {
                    // The stopwatch starts at the end of the constructor, so the elapsed time
                    // covers the dialog from construction until this command runs.
                    this.stopwatch.Stop();
                    var sec = this.stopwatch.Elapsed.TotalSeconds;

                    // Math.Round defaults to rounding half to even, so 12.5 seconds records 12,
                    // 13.5 records 14 and 13.6 records 14.
                    ServiceSetupLogInformation.Instance.BenefitDisplayTime = (int)Math.Round(sec);
                }));                
            }
        }

        /// <summary>
        /// It is a constructor.
        /// </summary>
        /// <param name="dialogService">Dialog service object.</param>
        /// <param name="context">Device Context object.</param>
        public SubscriptionServiceIntroductionViewModel(
            ISubscriptionServiceIntroductionDialogService dialogService, 
            DeviceContext context, 
            bool isSubscriptionMode)
        {
            this.dialogService = dialogService;
            this.deviceContext = context;
            this.localizeService = Mvx.Resolve<ILocalizeService>();

            // One language value drives the title, description and image lookups, so all three
            // agree.
            var uiLang = this.localizeService.GetCurrentUILanguage();
            
            // Set WindowTitle
            this.WindowTitle = GetServiceTile(context.DeviceInfoCapability);

            // Set SubscriptionIntroduction
            this.Title = GetServiceIntroductionTitle(context.ServiceInformation.SubscriptionServiceCapability, uiLang);

            this.Message = GetServiceIntroductionDescription(context.ServiceInformation.SubscriptionServiceCapability, uiLang);

            var subscriptionService = Mvx.Resolve<ISubscriptionService>();
            this.Image = subscriptionService.GetServiceIntroductionIcon(context.DeviceInfoCapability, context.ServiceInformation.SubscriptionServiceCapability, uiLang);

            var displayStringService = Mvx.Resolve<IDisplayStringService>();            

            // The mode only picks the display-string key for the next button caption.
            if (isSubscriptionMode)
            {
                this.NextButtonTitle = displayStringService.GetString("APP_LOG_IN_FUNCTION");
            }
            else
            {
                this.NextButtonTitle = displayStringService.GetString("APP_TRY_IT_NOW_FUNCTION");
            }

            // IsServiceIntroductionShow is defined by device
            Task.Run(async () =>
            {
                // The flag is set and the context saved on a pool thread; the constructor does not
                // await this task, so it returns before the save has finished.
                context.IsServiceIntroductionShow = true;

                await ApplicationService.Instance.DeviceManager.UpdateDeviceContextAsync(context).ConfigureAwait(false);
            });

            // Started last, so the time spent building the texts above is not counted as display
            // time.
            this.stopwatch = new Stopwatch();
            this.stopwatch.Start();
        }

        /// <summary>
        /// Get service window title.
        /// </summary>
        /// <param name="capability">Device Info Capability.</param>
        /// <returns>Window title string.</returns>
        private static string GetServiceTile(DeviceInfoCapability capability)
        {
            // Every occurrence of "Fabrikam" is removed, but surrounding spaces are kept:
            // "Fabrikam X100" becomes " X100", so the title reads as the application name, then ":
            // X100".
            var modelName = capability.ModelName.Replace("Fabrikam", "");

            return Mvx.Resolve<IDisplayStringService>()
                .GetString("APP_APPLICATION_NAME") + ":" + modelName;
        }

        /// <summary>
        /// Get service introduction title.
        /// </summary>
        /// <param name="capability">Subscription Service Capability.</param>
        /// <param name="lang">Locale language.</param>
        /// <returns></returns>
        private static string GetServiceIntroductionTitle(
            SubscriptionServiceCapability capability,
            string lang)
        {
            // FirstOrDefault with ?. gives null when no entry matches, and a null or empty value
            // falls back to the default language. For example, if lang is "fr" with no entry and
            // DefaultLanguage is "en", the English title is used; if neither matches, null is
            // returned.
            var result = capability.ServiceIntroductionTitlesList.FirstOrDefault(t => t.Key == lang)?.Value;

            if (string.IsNullOrEmpty(result))
            {
                result = capability.ServiceIntroductionTitlesList.FirstOrDefault(t => t.Key == capability.DefaultLanguage)?.Value;
            }

            return result;
        }

        /// <summary>
        /// Get service introduction description.
        /// </summary>
        /// <param name="capability">Subscription Service Capability.</param>
        /// <param name="lang">Locale language.</param>
        /// <returns></returns>
        private static string GetServiceIntroductionDescription(
            SubscriptionServiceCapability capability,
            string lang)
        {
            // Uses the same fallback rule as the title lookup, applied to the descriptions list.
            var result = capability.ServiceIntroductionDescriptionsList.FirstOrDefault(t => t.Key == lang)?.Value;

            if (string.IsNullOrEmpty(result))
            {
                result = capability.ServiceIntroductionDescriptionsList.FirstOrDefault(t => t.Key == capability.DefaultLanguage)?.Value;
            }

            return result;
        }
        
        /// <summary>
        /// Close command has to be called on main thread.
        /// Because, sometimes this command was not called on main UI thread.
        /// </summary>
        private void Close()
        {
            // InvokeOnMainThread moves the dismissal onto the UI thread, which the callback from
            // the setup service needs because it may arrive on another thread.
            this.InvokeOnMainThread(() =>
            {
                this.dialogService.Dismiss();
            });
        }
    }
}
