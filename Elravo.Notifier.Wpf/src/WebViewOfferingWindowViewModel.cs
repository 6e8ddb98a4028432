/*
 * Drives a window or pop-up that shows an offering's web page in an embedded WebView2 and sizes
 * the window to fit the loaded page. The constructor hooks the WebView2 events and, unless the
 * isError argument is true, starts async setup: it creates an environment whose user-data folder
 * is the offering directory, then sets Source to the content URL. When navigation completes,
 * scripts measure the page, the size is clamped to fixed bounds, and ViewState becomes Show.
 * Failures go through ShowError, which closes the pop-up variant or switches the home-screen
 * variant to an error layout. OpenFrom decides which read and click handlers report back to the
 * app's offering update and relay services.
 */
using System;
using System.Threading.Tasks;
using MvvmCross.Platform;
using Newtonsoft.Json;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Functions;
using Elravo.Functions.Device;
using Elravo.Notifier.Wpf.Service;
using Elravo.UI.Core;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Log;
using Elravo.UI.Core.Services;
using static Elravo.UI.Core.Services.CommandLineOptions;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Core.ValueObjects;
using System.Windows;
using System.Windows.Interop;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;

namespace Elravo.Notifier.Wpf
{
    /// <summary>
    /// Owns its WebView2 instance; Dispose releases it.
    /// </summary>
    public class WebViewOfferingWindowViewModel : PopUpActionItemViewModel, IDisposable
    {
        #region Fields.
        /// <summary>
        /// The constructor replaces this empty instance. AccessUrl, ContentUrl, IsAlreadyRead and
        /// ActionButtonTitle all read directly from whichever offering is held here.
        /// </summary>
        private Offering offering = new();
        /// <summary>
        /// The two command fields are created on first property access and then reused.
        /// </summary>
        private ElravoMvxCommand detailButtonCommand;
        private ElravoMvxCommand actionButtonCommand;
        private bool isError;
        #endregion

        #region Properties.
        private string title = "";
        private string printer = "";
        private string actionButtonTitle;
        private string errorMessage = "";
        public string Title
        {
            get { return title; }
            set
            {
                if (title != value)
                {
                    title = value;
                    NotifyPropertyChanged();
                }
            }
        }
        public string Printer
        {
            get { return printer; }
            set
            {
                if (printer != value)
                {
                    printer = value;
                    NotifyPropertyChanged();
                }
            }
        }
        /// <summary>
        /// These three properties read through to the current offering on every access.
        /// </summary>
        public string AccessUrl { get { return offering.AccessUrl; } }
        public string ContentUrl { get { return offering.ContentUrl; } }
        public bool IsAlreadyRead { get { return offering.IsAlreadyRead; } }
        /// <summary>
        /// DeviceUniqueId and OpenFrom are set once in the constructor. OpenFrom is either
        /// HomeScreen or PopupScreen.
        /// </summary>
        public string DeviceUniqueId { get; private set; }
        public string OpenFrom { get; private set; }
        /// <summary>
        /// Runs before ItemCloseCommand in the action command and in both close commands.
        /// </summary>
        public Action CloseAction { get; set; }
        /// <summary>
        /// Does nothing when Application.Current is not the App type.
        /// </summary>
        public ElravoMvxCommand DetailButtonCommand => detailButtonCommand ?? (detailButtonCommand = new(() =>
        {
            if(Application.Current is App app) app.operationRelayService?.Show(ScreenIDs.OfferingInformation);
        }));

        /// <summary>
        /// Closes the window first, then either opens the URL directly or writes an induce
        /// parameter file and shows the BrowserOrInduceApp screen. The success callback is chosen
        /// by OpenFrom.
        /// </summary>
        public ElravoMvxCommand ActionButtonCommand
        {
            get
            {
                return actionButtonCommand ?? (actionButtonCommand = new(() =>
                {
                    var application = Application.Current as App;
                    CloseAction?.Invoke();
                    ItemCloseCommand.Execute(null);
                    // Stays a no-op if OpenFrom matches neither screen constant.
                    Action<string> showDetailScreenAction = (id) => { };
                    if (OpenFrom == OfferingLogInformation.PopupScreen)
                    {
                        showDetailScreenAction = (id) =>
                        {
                            OnPopupOfferingOpenSuccess(id);
                        };
                    }
                    if (OpenFrom == OfferingLogInformation.HomeScreen)
                    {
                        showDetailScreenAction = (id) =>
                        {
                            OnDeviceStatusOfferingOpenSuccess(id);
                        };
                    }
                    // OpenURL reports success at once with the offering's own id, so the id check
                    // in the chosen handler always passes.
                    if (offering.BehaviorWhenClicked == BehaviorWhenInduce.OpenURL)
                    {
                        Mvx.Resolve<IWebBrowserService>().Open(AccessUrl);
                        showDetailScreenAction(offering.Id);
                        return;
                    }

                    // Item2 of the recent device/status pair goes into the parameter; it is null
                    // when no device is found.
                    var device = application.deviceStatusManager.GetRecentDeviceAndStatus(DeviceUniqueId);
                    var param = new InduceParam(offering.Id, DeviceUniqueId, OpenFrom, (int)offering.BehaviorWhenClicked, device?.Item2, offering.IntentId);
                    // Writes the parameter file before the screen opens, so the screen can read
                    // it.
                    Mvx.Resolve<IInduceService>().WriteInduceParamToFile(param);
                    var operation = (Application.Current as App)?.operationRelayService;
                    // Registers the callback before Show, so the relay service has it when the
                    // induce screen reports success with an offering id.
                    operation?.SetActionOnOfferingInduceSuccessChanged(showDetailScreenAction);
                    operation?.Show(ScreenIDs.BrowserOrInduceApp);
                }));
            }
            set
            {
                if (actionButtonCommand != value)
                {
                    actionButtonCommand = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Runs through WebViewShowCompletedAction once the page is sized. Ids for other offerings
        /// are ignored. On the home screen, an unread offering that IsMyMessage is marked opened
        /// remotely, and then it is flagged read locally.
        /// </summary>
        private void OfferingLoadSuccess(string id)
        {
            if (!id.Equals(offering.Id))
            {
                return;
            }
            OfferingUpdateService? offeringUpdateService = (Application.Current as App)?.offeringUpdateService;
            if (OpenFrom == OfferingLogInformation.PopupScreen)
            {
                offeringUpdateService?.HandleOnPopupWebviewOfferingLoadingSuccess(offering);
            }
            if (OpenFrom == OfferingLogInformation.HomeScreen)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.Debug, "Webview Offering become read status", LogOutput.TypeDebug, null, null);
                if (!offering.IsAlreadyRead && offering.IsMyMessage)
                {
                    var offeringMessageService = Mvx.Resolve<IOfferingCapabilityRequestService>();
                    // The task is not awaited; the read flag is set without waiting for the call
                    // to finish.
                    _ = offeringMessageService.OpenMessageAsync(offering.MessageId);
                }
                offering.IsAlreadyRead = true;
                offeringUpdateService?.HandleOnCurrentWebViewOfferingLoadingSuccess(offering, DeviceUniqueId);
            }
        }

        /// <summary>
        /// Home-screen success callback for the action button; only the matching offering is
        /// reported as clicked.
        /// </summary>
        private void OnDeviceStatusOfferingOpenSuccess(string id)
        {
            if (!id.Equals(offering.Id))
            {
                LogOutput.LogWriteAsync(LogOutput.Event.Error, "OnOfferingOpenSuccess:Offring not Found On Popup", LogOutput.TypeDebug, null, null);
                return;
            }
            (Application.Current as App)?.offeringUpdateService?.CurrentOfferingClick(offering, DeviceUniqueId);
        }

        /// <summary>
        /// Pop-up success callback: marks the offering read the same way the home-screen load path
        /// does, then reports the click.
        /// </summary>
        private void OnPopupOfferingOpenSuccess(string id)
        {
            if (!id.Equals(offering.Id))
            {
                LogOutput.LogWriteAsync(LogOutput.Event.Error, "OnOfferingOpenSuccess:Offring not Found On Popup", LogOutput.TypeDebug, null, null);
                return;
            };
            if (!offering.IsAlreadyRead && offering.IsMyMessage)
            {
                var offeringMessageService = Mvx.Resolve<IOfferingCapabilityRequestService>();
                _ = offeringMessageService.OpenMessageAsync(offering.MessageId);
            }
            var app = Application.Current as App;
            offering.IsAlreadyRead = true;
            app?.offeringUpdateService?.PopupOfferingClick(this.offering, DeviceUniqueId);
        }

        /// <summary>
        /// Builds a new command on each access. It sends the close log only if the page was
        /// actually shown, not while Waiting or in Error.
        /// </summary>
        public ElravoMvxCommand CloseButtonCommand => new (() =>
        {
            OfferingUpdateService? offeringUpdateService = (Application.Current as App)?.offeringUpdateService;
            if(ViewState == ViewStateType.Show)
            {
                offeringUpdateService?.SendLogOnWebViewClosed(offering, OpenFrom);
            }
            offeringUpdateService?.HandleOnPopupWebviewOfferingClosing(offering);
            CloseAction?.Invoke();
            ItemCloseCommand.Execute(null);
        });

        /// <summary>
        /// Same as CloseButtonCommand but without the close log. ShowError uses it to dismiss the
        /// pop-up variant.
        /// </summary>
        public ElravoMvxCommand CloseWebViewOfferingCommand => new(() =>
        {
            OfferingUpdateService? offeringUpdateService = (Application.Current as App)?.offeringUpdateService;
            offeringUpdateService?.HandleOnPopupWebviewOfferingClosing(this.offering);
            CloseAction?.Invoke();
            ItemCloseCommand.Execute(null);
        });

        /// <summary>
        /// The getter returns the offering's ActionTitle; the setter stores into actionButtonTitle
        /// and raises change notification.
        /// </summary>
        public string ActionButtonTitle
        {
            get { return offering.ActionTitle; }
            set
            {
                if (actionButtonTitle != value)
                {
                    actionButtonTitle = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string ErrorMessage
        {
            get { return errorMessage; }
            set
            {
                if (errorMessage != value)
                {
                    errorMessage = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Created together with the view model, so events can be hooked in the constructor before
        /// any initialization starts.
        /// </summary>
        public WebView2 WebView { get; set; } = new WebView2();

        /// <summary>
        /// Sizing code sets this to CanResize before changing dimensions and back to NoResize
        /// afterwards.
        /// </summary>
        private ResizeMode resizeMode = ResizeMode.CanResize;

        public ResizeMode ResizeMode
        {
            get { return resizeMode; }
            set
            {
                if (resizeMode != value)
                {
                    resizeMode = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The default web view width and height equal the minimum content area.
        /// </summary>
        private double webViewWidth = 302;

        public double WebViewWidth
        {
            get { return webViewWidth; }
            set
            {
                if (webViewWidth != value)
                {
                    webViewWidth = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private double webViewHeight = 170;

        public double WebViewHeight
        {
            get { return webViewHeight; }
            set
            {
                if (webViewHeight != value)
                {
                    webViewHeight = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The three fixed chrome heights add up to 140, which WindowHeight adds on top of the
        /// content height.
        /// </summary>
        private readonly double appTitleBarHeight = 30;
        private readonly double offeringTitleBarHeight = 54;
        private readonly double buttonAreaHeight = 56;
        /// <summary>
        /// Content is clamped to a width of 302..1004 and a height of 170..450.
        /// </summary>
        private static readonly double minContentAreaWidth = 302;
        private static readonly double maxContentAreaWidth = 1004;
        private static readonly double minContentAreaHeight = 170;
        private static readonly double maxContentAreaHeight = 450;
        private double contentAreaWidth = 302;

        /// <summary>
        /// Width has no chrome added, so the window is exactly as wide as the content area.
        /// </summary>
        public double WindowWidth { get { return contentAreaWidth; } }

        public double AppTitleBarHeight { get { return appTitleBarHeight; } }

        public double OfferingTitleBarHeight { get { return offeringTitleBarHeight; } }

        public double ButtonAreaHeight { get { return buttonAreaHeight; } }

        /// <summary>
        /// For example, content at the minimum height of 170 gives a window height of 310; at the
        /// maximum of 450 it gives 590.
        /// </summary>
        public double WindowHeight { get { return contentAreaHeight + appTitleBarHeight + offeringTitleBarHeight + buttonAreaHeight; } }

        public double ContentAreaWidth
        {
            get { return contentAreaWidth; }
            set
            {
                if (contentAreaWidth != value)
                {
                    contentAreaWidth = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private double contentAreaHeight = 170;

        public double ContentAreaHeight
        {
            get { return contentAreaHeight; }
            set
            {
                if (contentAreaHeight != value)
                {
                    contentAreaHeight = value;
                    NotifyPropertyChanged();
                }
            }
        }

        private Action showDialogAfterInitialize;

        public Action ShowDialogAfterInitialize
        {
            get { return showDialogAfterInitialize; }
            set
            {
                if (showDialogAfterInitialize != value)
                {
                    showDialogAfterInitialize = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Invoked after a successful sizing and after the error layout is applied.
        /// </summary>
        public Action WebViewNavigationCompletedAction { get; set; }

        #endregion
        /// <summary>
        /// Event handlers are attached before InitializeAsync starts, so the initialization and
        /// navigation completions are caught.
        /// </summary>
        public WebViewOfferingWindowViewModel(IPopupItemActionRepeater actionRepeater, Offering offering, string deviceUniqueId, bool isFromDeviceStatus, bool isError)
            :base(actionRepeater)
        {
            this.offering = offering;
            WebView.CoreWebView2InitializationCompleted += InitializeCoreWebView2;
            WebView.NavigationCompleted += ShowWebView;
            
            if (!isError)
            {
                Title = offering.Title;
                Printer = offering.Printer;
                _ = InitializeAsync();
            }
            DeviceUniqueId = deviceUniqueId;
            OpenFrom = isFromDeviceStatus ? OfferingLogInformation.HomeScreen : OfferingLogInformation.PopupScreen;
            // Passes the offering's own id, so OfferingLoadSuccess's id check passes for this
            // instance.
            WebViewShowCompletedAction = () =>
            {
                OfferingLoadSuccess(this.offering.Id);
            };
        }

        #region WebView.
        /// <summary>
        /// Source is set only after environment setup has been awaited. An invalid or null
        /// ContentUrl makes the Uri constructor throw, which shows the load-failure error.
        /// </summary>
        private async Task InitializeAsync()
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Information, "Start Initialize");
            await InitializeWebViewAsync();
            try
            {
                WebView.Source = new Uri(ContentUrl);
            }
            catch (Exception e)
            {
                ShowError("error_bs0201_00000010_title", "error_bs0201_00000010_message");
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Error, "Failed to load WebView", LogOutput.ERROR, null, LogOutput.ObjectContainer(e));
            }
        }
        /// <summary>
        /// CreateAsync with a null browser folder uses the installed runtime, and path becomes the
        /// user-data folder. Ensure is skipped when a CoreWebView2 already exists.
        /// </summary>
        private async Task InitializeWebViewAsync()
        {
            try
            {
                var dataStoreService = Mvx.Resolve<IDataStoreService>();
                var path = dataStoreService.GetOfferingDirectory().Path;
                var env = await CoreWebView2Environment.CreateAsync(null, path);
                if (WebView?.CoreWebView2 == null)
                {
                    await WebView.EnsureCoreWebView2Async(env);
                }
            }
            catch (Exception e)
            {
                ShowError("error_bs0200_00000000_title", "error_bs0200_00000000_message");
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Error, "Failed to initialize CoreWebView2, Message" + e.Message, LogOutput.ERROR, null, LogOutput.ObjectContainer(e));
            }
        }
        /// <summary>
        /// Starts as Waiting (the enum default), becomes Show after sizing and Error in ShowError.
        /// </summary>
        private ViewStateType viewState;

        public ViewStateType ViewState
        {
            get { return viewState; }
            set
            {
                if (viewState != value)
                {
                    viewState = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// In the pop-up variant the window just closes. In the home-screen variant the title and
        /// message are looked up by display-string key and the web view area is fixed at 500 by
        /// 280.
        /// </summary>
        public void ShowError(string title, string message)
        {
            if (OpenFrom == OfferingLogInformation.PopupScreen)
            {
                CloseWebViewOfferingCommand?.Execute();
                return;
            }
            
            if (!isError)
            {
                var displayString = Mvx.Resolve<IDisplayStringService>();
                ViewState = ViewStateType.Error;
                Title = displayString.GetString(title);
                ErrorMessage = displayString.GetString(message);

                ResizeMode = ResizeMode.CanResize;
                WebViewWidth = 500;
                WebViewHeight = 280;
                ResizeMode = ResizeMode.NoResize;
                WebViewNavigationCompletedAction?.Invoke();
            }
        }
        /// <summary>
        /// On success, the browser is locked down and new-window requests are redirected; on
        /// failure, the initialization error is shown.
        /// </summary>
        private void InitializeCoreWebView2(object? sender, CoreWebView2InitializationCompletedEventArgs e)
        {
            if (e.IsSuccess)
            {
                var settings = new WebView2Settings();
                ApplySettings(WebView.CoreWebView2, settings);
                WebView.CoreWebView2.NewWindowRequested += NewWindowRequested;
            }
            else
            {
                ShowError("error_bs0200_00000000_title", "error_bs0200_00000000_message");
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Error, "Failed to initialize CoreWebView2", LogOutput.ERROR, null, LogOutput.ObjectContainer(e));
            }
        }

        /// <summary>
        /// Marking the request handled stops WebView2 from opening its own window; the URI goes to
        /// the external browser service instead.
        /// </summary>
        private void NewWindowRequested(object? sender, CoreWebView2NewWindowRequestedEventArgs e)
        {
            e.Handled = true;
            Mvx.Resolve<IWebBrowserService>().Open(e.Uri);
        }

        /// <summary>
        /// Turns off browser UI such as accelerator keys, context menus, dev tools, zoom, autofill
        /// and the status bar. Scripts and web messages stay enabled.
        /// </summary>
        private void ApplySettings(CoreWebView2 webView, WebView2Settings settings)
        {
            var coreWebView2Settings = webView.Settings;

            coreWebView2Settings.AreBrowserAcceleratorKeysEnabled = false;
            coreWebView2Settings.AreDefaultContextMenusEnabled = false;
            coreWebView2Settings.AreDefaultScriptDialogsEnabled = true;
            coreWebView2Settings.AreDevToolsEnabled = false;
            coreWebView2Settings.AreHostObjectsAllowed = false;
            // With the built-in error page off, a failed navigation shows nothing itself;
            // ShowWebView then shows the app's error.
            coreWebView2Settings.IsBuiltInErrorPageEnabled = false;
            coreWebView2Settings.IsGeneralAutofillEnabled = false;
            coreWebView2Settings.IsPasswordAutosaveEnabled = false;
            coreWebView2Settings.IsPinchZoomEnabled = false;
            coreWebView2Settings.IsReputationCheckingRequired = false;
            coreWebView2Settings.IsScriptEnabled = true;
            coreWebView2Settings.IsStatusBarEnabled = false;
            coreWebView2Settings.IsSwipeNavigationEnabled = false;
            coreWebView2Settings.IsWebMessageEnabled = true;
            coreWebView2Settings.IsZoomControlEnabled = false;
        }

        /// <summary>
        /// On success, the page is measured with scripts on the UI thread, the window is resized,
        /// and the completion actions are fired; a failed navigation shows the load error.
        /// </summary>
        private void ShowWebView(object? sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            try
            {
                if (e.IsSuccess)
                {
                    _ = Task.Run(async () =>
                    {
                        try
                        {
                            await Application.Current.Dispatcher.InvokeAsync(async () =>
                            {
                                // ExecuteScriptAsync returns the result as JSON, so the
                                // stringified object arrives as a quoted string with escaped
                                // quotes.
                                var scriptScrollWidth = await WebView.CoreWebView2.ExecuteScriptAsync(GetPageSizeScript());
                                if (scriptScrollWidth.StartsWith("\"") && scriptScrollWidth.EndsWith("\""))
                                {
                                    // For example, "{\"width\":800,\"height\":300}" becomes
                                    // {"width":800,"height":300} after the quotes are stripped and
                                    // the escapes replaced.
                                    scriptScrollWidth = scriptScrollWidth[1..^1];
                                }
                                scriptScrollWidth = scriptScrollWidth.Replace("\\\"", "\"");
                                WebPageSize? webViewSize = JsonConvert.DeserializeObject<WebPageSize>(scriptScrollWidth);

                                // The result is a JSON number such as 17, parsed below with
                                // int.Parse.
                                var scrollBarWidth = await WebView.CoreWebView2.ExecuteScriptAsync(GetScrollBarWidthScript());

                                ResizeMode = ResizeMode.CanResize;
                                // A null deserialization result falls back to the minimum size of
                                // 302 by 170.
                                if (webViewSize == null)
                                {
                                    webViewSize = new WebPageSize
                                    {
                                        Width = (int)minContentAreaWidth,
                                        Height = (int)minContentAreaHeight
                                    };
                                }
                                SetWebViewSize(webViewSize.Width, webViewSize.Height, int.Parse(scrollBarWidth));
                                ResizeMode = ResizeMode.NoResize;
                                ViewState = ViewStateType.Show;

                                Title = offering.Title;
                                Printer = offering.Printer;
                                // Read marking runs through the show-completed action before the
                                // navigation-completed action.
                                WebViewShowCompletedAction?.Invoke();
                                WebViewNavigationCompletedAction?.Invoke();
                            });
                        }
                        catch (Exception e)
                        {
                            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Error, "Failed to get WebView size", LogOutput.ERROR, null, LogOutput.ObjectContainer(e));
                        }
                    });
                }
                else
                {
                    ShowError("error_bs0201_00000010_title", "error_bs0201_00000010_message");
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.Error, "Failed to load WebView", LogOutput.ERROR, null, LogOutput.ObjectContainer(e));
                }
            }
            catch (Exception ex)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Error, "Failed to execute script", LogOutput.ERROR, null, LogOutput.ObjectContainer(ex));
            }
        }

        /// <summary>
        /// A page wider than the maximum gets extra height for a horizontal scroll bar. A page
        /// taller than the maximum widens only the web view. For example, 1200x300 with a bar width
        /// of 17 gives 1004 by 317 for both the web view and the content area, while 800x600 gives
        /// a web view of 817 by 450 inside an 800 by 450 content area.
        /// </summary>
        private void SetWebViewSize(int width, int height, int scrollBarWidth)
        {
            // The script returns 0 when the page shows no vertical scroll bar; 15 is used instead.
            if (scrollBarWidth == 0)
            {
                scrollBarWidth = 15;
            }

            // A narrow page keeps its own width while the content area stays at the minimum.
            if (width < minContentAreaWidth)
            {
                WebViewWidth = width;
                ContentAreaWidth = minContentAreaWidth;
            }
            else if (width > maxContentAreaWidth)
            {
                WebViewWidth = maxContentAreaWidth;
                ContentAreaWidth = maxContentAreaWidth;
            }
            else
            {
                WebViewWidth = width;
                ContentAreaWidth = width;
            }

            if (height < minContentAreaHeight)
            {
                WebViewHeight = height;
                ContentAreaHeight = minContentAreaHeight;
            }
            else if (height > maxContentAreaHeight)
            {
                WebViewHeight = maxContentAreaHeight;
                ContentAreaHeight = maxContentAreaHeight;
            }
            else
            {
                WebViewHeight = height;
                ContentAreaHeight = height;
            }

            if (width > maxContentAreaWidth)
            {
                WebViewHeight += scrollBarWidth;
                ContentAreaHeight += scrollBarWidth;
            }
            if (height > maxContentAreaHeight)
            {
                WebViewWidth += scrollBarWidth; 
            }
        }

        /// <summary>
        /// Returns the document body's scroll width and height as JSON text.
        /// </summary>
        private static string GetPageSizeScript()
        {
            var script = new System.Text.StringBuilder();
            script.AppendLine("(function() {");
            script.AppendLine("    return JSON.stringify({");
            script.AppendLine("        width: document.body.scrollWidth,");
            script.AppendLine("        height: document.body.scrollHeight");
            script.AppendLine("    });");
            script.AppendLine("})();");
            return script.ToString();
        }

        /// <summary>
        /// Gives the viewport width minus the client width, which is the vertical scroll bar's
        /// width, or 0 when there is none.
        /// </summary>
        private static string GetScrollBarWidthScript()
        {
            var script = new System.Text.StringBuilder();
            script.AppendLine("(function () {");
            script.AppendLine("    return window.innerWidth - document.documentElement.clientWidth;");
            script.AppendLine("})();");
            return script.ToString();
        }

        /// <summary>
        /// Nulling the reference makes a second call do nothing.
        /// </summary>
        public void Dispose()
        {
            if (WebView != null)
            {
                WebView.Dispose();
                WebView = null;
            }
        }

        /// <summary>
        /// Assigned in the constructor and invoked from ShowWebView after sizing.
        /// </summary>
        public Action WebViewShowCompletedAction { get; set; }
        #endregion
        public enum ViewStateType
        {
            Waiting,
            Show,
            Error,
        }
    }

    /// <summary>
    /// Target for the page-size JSON; Json.NET matches the lowercase width and height keys to these
    /// properties without regard to case.
    /// </summary>
    public class WebPageSize
    {
        public int Width { get; set; }
        public int Height { get; set; }
    }
}
