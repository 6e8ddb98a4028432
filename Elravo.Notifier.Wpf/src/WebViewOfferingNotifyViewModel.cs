/*
 * Shows an offering's content page in an embedded WebView2 inside a notification item, reports
 * load, open and close events to the app's offering update service, and runs the offering's action
 * when the action button is pressed. The constructor fills the title and printer or an error
 * state, and picks popup or home-screen mode. ViewLoadedCommand then creates the WebView2
 * environment and sets the page source. When the page finishes loading, the item switches to Show,
 * marks the offering as loaded or read, and injects a script that posts mouse enter and leave
 * messages back. In popup mode a 10-second DispatcherTimer closes the item, paused while the
 * pointer is over the item or the page. Every closing path ends by disposing the WebView.
 */
using MvvmCross.Platform;
using Prism.Commands;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Log;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using System;
using System.Diagnostics;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Threading;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;
using Elravo.Notifier.Services;
using Elravo.UI.Core;
using LogOutput = Elravo.Common.Log.LogOutput;
using System.Threading.Tasks;
using Elravo.Notifier.Wpf.Service;
using Elravo.UI.Core.Services;
using Elravo.Functions.Device;
using Elravo.Common.Descriptor.Application;

namespace Elravo.Notifier.Wpf
{
    /// <summary>
    /// ItemCloseCommand, used by every closing path below, comes from the base class.
    /// </summary>
    public class WebViewOfferingNotifyViewModel : PopUpActionItemViewModel
    {
        //　お知らせ内容本体
        private Offering offering = new Offering();

        /// <summary>
        /// Holds the offering's title, or the error title while an error is shown; ShowWebView
        /// writes the offering's title back after a successful load.
        /// </summary>
        public string Title
        {
            get => title;
            set
            {
                if (title != value)
                {
                    title = value;
                    NotifyPropertyChanged("Title");
                }
            }
        }

        private string title = "";

        public string Printer
        {
            get => printer;
            set
            {
                if (printer != value)
                {
                    printer = value;
                    NotifyPropertyChanged("Printer");
                }
            }
        }

        private string printer = "";

        public string AccessUrl => offering.AccessUrl;

        public string ContentUrl => offering.ContentUrl;

        public bool IsAlreadyRead => offering.IsAlreadyRead;

        /// <summary>
        /// Passed on to the offering update service and into the induce parameters built by
        /// ExecuteAction.
        /// </summary>
        public string DeviceUniqueId { get; private set; }

        /// <summary>
        /// Fixed in the constructor: HomeScreen when opened from device status, otherwise
        /// PopupScreen. It decides whether the auto-close timer exists, which branch
        /// OfferingLoadSuccess runs, and which open-success callback ExecuteAction uses.
        /// </summary>
        public string OpenFrom { get; private set; }

        private OpenDetailCommand detailButtonCommand;

        /// <summary>
        /// Created on first read and reused afterwards.
        /// </summary>
        public ICommand DetailButtonCommand
        {
            get
            {
                if (detailButtonCommand == null)
                {
                    detailButtonCommand = new OpenDetailCommand();
                }

                return detailButtonCommand;
            }
        }

        private ElravoMvxCommand actionButtonCommand;
        /// <summary>
        /// 今すぐ実行
        /// </summary>
        public ElravoMvxCommand ActionButtonCommand
        {
            // Lazily bound to ExecuteAction; a replacement set from outside raises a change
            // notification.
            get { return actionButtonCommand ?? (actionButtonCommand = new ElravoMvxCommand(ExecuteAction)); }
            set
            {
                if( actionButtonCommand != value )
                {
                    actionButtonCommand = value;
                    NotifyPropertyChanged(nameof(ActionButtonCommand));
                }
            }
        }

        /// <summary>
        /// A new command object is built on each read. The timer is stopped and dropped first, so
        /// its Tick cannot close the item a second time. The closed log is sent only if the page
        /// reached Show; the service is then told, the item closes, and the WebView is released.
        /// </summary>
        public ElravoMvxCommand CloseButtonCommand => new ElravoMvxCommand(() =>
        {
            Elravo.Notifier.Wpf.Service.OfferingUpdateService service = (Application.Current as App)?.offeringUpdateService;
            _popupTimer?.Stop();
            _popupTimer = null;


            if (ViewState == ViewStateType.Show)
            {
                service?.SendLogOnWebViewClosed(offering, OpenFrom);
            }

            service?.HandleOnPopupWebviewOfferingClosing(offering);
            ItemCloseCommand.Execute(null);
            Dispose();
        });

        /// <summary>
        /// Same close sequence without the timer handling or the WebView-closed log; the timer's
        /// Tick goes through this path.
        /// </summary>
        public ElravoMvxCommand CloseWebViewOfferingCommand => new ElravoMvxCommand(() =>
        {

            (Application.Current as App)?.offeringUpdateService?.HandleOnPopupWebviewOfferingClosing(offering);
            ItemCloseCommand.Execute(null);
            Dispose();
        });

        //アクションボタンの表示名
        public string ActionButtonTitle
        {
            get => offering.ActionTitle;
            set {
                if (actionButtonTitle != value )
                {
                    actionButtonTitle = value;
                    NotifyPropertyChanged("ActionButtonTitle");
                }
            }
        }

        private string actionButtonTitle;

        /// <summary>
        /// Runs through WebViewShowCompletedAction after a successful navigation.
        /// </summary>
        private void OfferingLoadSuccess(string id)
        {
            // Callbacks for a different offering id are ignored.
            if (!id.Equals(offering.Id))
            {
                return;
            }

            OfferingUpdateService service = (Application.Current as App)?.offeringUpdateService;


            if (OpenFrom == OfferingLogInformation.PopupScreen)
            {
                service?.HandleOnPopupWebviewOfferingLoadingSuccess(offering);
            }

            if (OpenFrom == OfferingLogInformation.HomeScreen)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.Trace, "Webview Offering become read status");

                // Checked before IsAlreadyRead is set below, so OpenMessageAsync is requested only
                // on the first load of an unread offering with IsMyMessage true. The call is not
                // awaited, so it does not delay the read marking.
                if (offering.IsAlreadyRead == false && offering.IsMyMessage == true)
                {
                    Mvx.Resolve<IOfferingCapabilityRequestService>().OpenMessageAsync(offering.MessageId);
                }

                offering.IsAlreadyRead = true;
                service?.HandleOnCurrentWebViewOfferingLoadingSuccess(offering, DeviceUniqueId);
            }
        }

        /// <summary>
        /// Open-success callback for home-screen mode. It only reports the click and does not
        /// change the read state.
        /// </summary>
        private void OnDeviceStatusOfferingOpenSuccess(string id)
        {
            if (!id.Equals(offering.Id))
            {
                LogOutput.LogWriteAsync(LogOutput.Event.Error, "OnOfferingOpenSuccess:Offring not Found On Popup");
                return;
            }

            ((Application.Current as App)?.offeringUpdateService)?.CurrentOfferingClick(offering, DeviceUniqueId);
        }

        /// <summary>
        /// Open-success callback for popup mode. Like the home-screen load path, it sends the open
        /// request before marking the offering as read, and then reports the click.
        /// </summary>
        private void OnPopupOfferingOpenSuccess(string id)
        {
            if (!id.Equals(offering.Id))
            {
                LogOutput.LogWriteAsync(LogOutput.Event.Error, "OnOfferingOpenSuccess:Offring not Found On Popup");
                return;
            }

            if (offering.IsAlreadyRead == false && offering.IsMyMessage == true)
            {
                Mvx.Resolve<IOfferingCapabilityRequestService>().OpenMessageAsync(offering.MessageId);
            }

            offering.IsAlreadyRead = true;
            (Application.Current as App)?.offeringUpdateService?.PopupOfferingClick(offering, DeviceUniqueId);
        }

        private ElravoMvxCommand viewLoadedCommand;

        /// <summary>
        /// Created once and bound to the view's loaded event. InitializeAsync is not awaited; its
        /// failures are caught inside it and shown as the error state.
        /// </summary>
        public ElravoMvxCommand ViewLoadedCommand => viewLoadedCommand ?? (viewLoadedCommand = new ElravoMvxCommand(() =>
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.CommandStart, "TraceCommand");
            InitializeAsync();
        }));

        private ViewStateType viewState;

        public ViewStateType ViewState
        {
            get => viewState;
            set
            {
                if (viewState != value)
                {
                    viewState = value;
                    NotifyPropertyChanged("ViewState");
                }
            }
        }

        /// <summary>
        /// Waiting is the default value and stays in effect until a navigation completes or an
        /// initialisation step fails.
        /// </summary>
        public enum ViewStateType
        {
            Waiting,
            Show,
            Error
        }

        public string ErrorMessage
        {
            get => errorMessage;
            set
            {
                if (errorMessage != value)
                {
                    errorMessage = value;
                    NotifyPropertyChanged("ErrorMessage");
                }
            }
        }
        private string errorMessage = "";

        /// <summary>
        /// A single instance per view model. The handlers are attached in the constructor, and
        /// Dispose sets this to null.
        /// </summary>
        public WebView2 WebView { get; set; } = new WebView2();

        /// <summary>
        /// Exists only in popup mode. It is set to null once the item closes, so a Tick that is
        /// already queued finds it null and does nothing.
        /// </summary>
        private DispatcherTimer _popupTimer;

        /// <summary>
        /// The pointer over the surrounding item and the pointer over the page body are tracked
        /// separately; the timer restarts only when both flags are false.
        /// </summary>
        private bool isMouseOverUI = false;
        private bool isMouseOverWebView = false;
        /// <summary>
        /// Set only here in the constructor. When true, later load failures keep the caller's error
        /// title and message instead of overwriting them.
        /// </summary>
        private bool isError = false; //エラー表示が呼ばれたかどうか
        public WebViewOfferingNotifyViewModel(IPopupItemActionRepeater actionRepeater, Offering offering, string deviceUniqueId, bool isFromDeviceStatus, bool isError, string errorTitle, string errorMessage)
            : base(actionRepeater)
        {
            this.offering = offering;

            // Attached before ViewLoadedCommand can start initialisation, so neither completion
            // event is missed.
            WebView.CoreWebView2InitializationCompleted += InitializeCoreWebView2;
            WebView.NavigationCompleted += ShowWebView;

            if (isError)
            {
                this.isError = isError;
                ViewState = ViewStateType.Error;
                Title = errorTitle;
                Printer = "";
                ErrorMessage = errorMessage;
            }
            else
            {
                Title = offering.Title;
                Printer = offering.Printer;
            }

            DeviceUniqueId = deviceUniqueId;

            // This value is compared by reference-free string equality throughout, so it must be
            // one of the two constants.
            OpenFrom = isFromDeviceStatus ? OfferingLogInformation.HomeScreen : OfferingLogInformation.PopupScreen;

            if (!isFromDeviceStatus)
            {
                //デバイスステータス以外
                //10秒経過で閉じる(マウスオーバーによりカウント停止　マウスが外に出た時点でカウント再開)
                _popupTimer = new DispatcherTimer();
                // Created stopped; ShowWebView starts it when the first navigation completes, so
                // the 10 seconds count from page load, not from construction.
                _popupTimer.Interval = TimeSpan.FromSeconds(10);
                _popupTimer.Tick += (s, e) =>
                {
                    // IsEnabled is false while the pointer has paused the timer, so a stale Tick
                    // cannot close a hovered popup.
                    if (_popupTimer != null && _popupTimer.IsEnabled)
                    {
                        _popupTimer.Stop();
                        _popupTimer = null;
                        CloseWebViewOfferingCommand.Execute(null);
                        // CloseWebViewOfferingCommand has already disposed the WebView, so this
                        // second call finds it null and does nothing.
                        Dispose();
                        Common.Log.LogOutput.LogWriteAsync(Common.Log.LogOutput.Event.Trace, "Offering Popup Close");
                    }
                };

                // The mouse commands are assigned only in popup mode; in home-screen mode they
                // stay null and the ?. calls in the web message handler skip them. They act only
                // in Show state, so a popup in Error state is not paused by hovering.
                MouseEnterCommand = new DelegateCommand(() =>
                {
                    if (ViewState == ViewStateType.Show && _popupTimer != null)
                    {
                        isMouseOverUI = true;
                        _popupTimer.Stop();
                        Common.Log.LogOutput.LogWriteAsync(Common.Log.LogOutput.Event.Trace, "OfferingNotificationTimer stopped by MouseEnter.");
                    }
                });

                MouseEnterWebViewCommand = new DelegateCommand(() =>
                {
                    if (ViewState == ViewStateType.Show && _popupTimer != null)
                    {
                        isMouseOverWebView = true;
                        _popupTimer.Stop();
                        Common.Log.LogOutput.LogWriteAsync(Common.Log.LogOutput.Event.Trace, "OfferingNotificationTimer stopped by MouseEnterWebView.");
                    }
                });

                // Example: entering the item sets isMouseOverUI and stops the timer; entering the
                // page sets isMouseOverWebView. Leaving the item clears only isMouseOverUI and
                // does not restart, because the page flag is still set. Leaving the page then
                // clears that flag, and the timer starts again with a full 10-second interval.
                MouseLeaveCommand = new DelegateCommand(() =>
                {
                    if (ViewState == ViewStateType.Show && _popupTimer != null && !_popupTimer.IsEnabled)
                    {
                        isMouseOverUI = false;
                        if (!isMouseOverWebView)
                        {
                            _popupTimer.Start();
                            Common.Log.LogOutput.LogWriteAsync(Common.Log.LogOutput.Event.Trace, "OfferingNotificationTimer restarted by MouseLeave.");
                        }

                    }
                });

                MouseLeaveWebViewCommand = new DelegateCommand(() =>
                {
                    if (ViewState == ViewStateType.Show && _popupTimer != null && !_popupTimer.IsEnabled)
                    {
                        isMouseOverWebView = false;
                        if (!isMouseOverUI)
                        {
                            _popupTimer.Start();
                            Common.Log.LogOutput.LogWriteAsync(Common.Log.LogOutput.Event.Trace, "OfferingNotificationTimer restarted by MouseLeaveWebView.");
                        }

                    }
                });
            }


            // The constructor wires this to OfferingLoadSuccess; replacing it from outside would
            // stop the read marking and load reporting.
            WebViewShowCompletedAction = () =>
            {
                OfferingLoadSuccess(this.offering.Id);
            };
        }

        /// <summary>
        /// InitializeWebViewAsync catches its own failures, so the source is still assigned after a
        /// failed environment setup.
        /// </summary>
        private async Task InitializeAsync()
        {
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.CommandStart, "Start Initialize");
            await InitializeWebViewAsync();

            try
            {
                // new Uri throws on a null or malformed ContentUrl, and that exception leads into
                // the error state below.
                WebView.Source = new Uri(ContentUrl);
            }
            catch (Exception ex)
            {
                if (isError == false)
                {
                    IDisplayStringService stringService = Mvx.Resolve<IDisplayStringService>();

                    ViewState = ViewStateType.Error;
                    Title = stringService.GetString("error_bs0201_00000010_title");
                    ErrorMessage = stringService.GetString("error_bs0201_00000010_message");
                }

                // 個人情報を含むため、ContentUrlはログに出さない
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "Failed to load WebView",
                    LogOutput.ObjectContainer(ex));
            }
        }

        private async Task InitializeWebViewAsync()
        {
                try
                {
                    // The WebView2 user data goes into the offering directory from the data store
                    // service rather than the default location.
                    string userDataFolder = Mvx.Resolve<IDataStoreService>().GetOfferingDirectory().Path;
                    CoreWebView2Environment env = await CoreWebView2Environment.CreateAsync(null, userDataFolder);

                    // EnsureCoreWebView2Async is called only when no core exists yet; its
                    // completion raises CoreWebView2InitializationCompleted, which is handled by
                    // InitializeCoreWebView2.
                    if (WebView?.CoreWebView2 == null)
                    {
                        await WebView.EnsureCoreWebView2Async(env);
                    }
                }
                catch (Exception ex)
                {
                    if (isError == false)
                    {
                        IDisplayStringService stringService = Mvx.Resolve<IDisplayStringService>();
                        ViewState = ViewStateType.Error;
                        Title = stringService.GetString("error_bs0200_00000000_title");
                        ErrorMessage = stringService.GetString("error_bs0200_00000000_message");
                    }
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "Failed to initialize CoreWebView2, Message" + ex.Message,
                        LogOutput.ObjectContainer(ex));
                }
        }

        /// <summary>
        /// On success, applies the settings and subscribes to page messages. Page messages feed the
        /// mouse pause logic.
        /// </summary>
        private void InitializeCoreWebView2(object sender, CoreWebView2InitializationCompletedEventArgs e)
        {
            if (e.IsSuccess)
            {
                WebView2Settings settings = new WebView2Settings();
                ApplySettings(WebView.CoreWebView2, settings);
                WebView.CoreWebView2.WebMessageReceived += CoreWebView2_WebMessageReceived;
            }
            else
            {
                if (isError == false)
                {
                    IDisplayStringService stringService = Mvx.Resolve<IDisplayStringService>();
                    ViewState = ViewStateType.Error;
                    Title = stringService.GetString("error_bs0200_00000000_title");
                    ErrorMessage = stringService.GetString("error_bs0200_00000000_message");
                }
                
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "Failed to initialize CoreWebView2",
                    LogOutput.ObjectContainer(e));
            }
           
        }

        private void CoreWebView2_WebMessageReceived(object sender, CoreWebView2WebMessageReceivedEventArgs e)
        {
            // These strings must match the messages posted by the script injected in ShowWebView
            // exactly; any other message is ignored.
            if (e.TryGetWebMessageAsString() == "Mouse Entered WebView")
            {
                MouseEnterWebViewCommand?.Execute(null);
            }
            else if (e.TryGetWebMessageAsString() == "Mouse Left WebView")
            {
                MouseLeaveWebViewCommand?.Execute(null);
            }
        }

        /// <summary>
        /// Browser menus, keys, dev tools, zoom, autofill and the built-in error page are turned
        /// off. Scripts and web messages stay enabled, because the mouse-tracking script and the
        /// message handler depend on them.
        /// </summary>
        private void ApplySettings(CoreWebView2 webView, WebView2Settings settings)
        {
            CoreWebView2Settings webViewSettings = webView.Settings;

            webViewSettings.AreBrowserAcceleratorKeysEnabled = false;
            webViewSettings.AreDefaultContextMenusEnabled = false;
            webViewSettings.AreDefaultScriptDialogsEnabled = true;
            webViewSettings.AreDevToolsEnabled = false;
            webViewSettings.AreHostObjectsAllowed = false;
            webViewSettings.IsBuiltInErrorPageEnabled = false;
            webViewSettings.IsGeneralAutofillEnabled = false;
            webViewSettings.IsPasswordAutosaveEnabled = false;
            webViewSettings.IsPinchZoomEnabled = false;
            webViewSettings.IsReputationCheckingRequired = false;
            webViewSettings.IsScriptEnabled = true;
            webViewSettings.IsStatusBarEnabled = false;
            webViewSettings.IsSwipeNavigationEnabled = false;
            webViewSettings.IsWebMessageEnabled = true;
            webViewSettings.IsZoomControlEnabled = false;
        }

        /// <summary>
        /// Runs on every completed navigation, whether it succeeded or failed.
        /// </summary>
        private void ShowWebView(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            if (OpenFrom == OfferingLogInformation.PopupScreen)
            {
                // In popup mode the countdown starts even when navigation failed, so an error
                // popup also closes after 10 seconds.
                if (_popupTimer != null && !_popupTimer.IsEnabled)
                {
                    _popupTimer.Start();
                }
            }

            if (e.IsSuccess)
            {
                // Show is set before WebViewShowCompletedAction, so OfferingLoadSuccess and the
                // mouse commands see the shown state.
                ViewState = ViewStateType.Show;

                Title = offering.Title;
                Printer = offering.Printer;
                WebViewShowCompletedAction?.Invoke();

                try
                {
                    //webview上のマウス処理判定実施
                    StringBuilder javaScript = new StringBuilder();
                    javaScript.AppendLine("document.body.addEventListener('mouseenter', function() {");
                    javaScript.AppendLine("    window.chrome.webview.postMessage('Mouse Entered WebView');");
                    javaScript.AppendLine("});");
                    javaScript.AppendLine("document.body.addEventListener('mouseleave', function() {");
                    javaScript.AppendLine("    window.chrome.webview.postMessage('Mouse Left WebView');");
                    javaScript.AppendLine("});");

                    // Not awaited: the catch only covers exceptions thrown when the call starts.
                    // The listeners attach to the current page's body, and every later successful
                    // navigation injects them again.
                    _ = WebView.ExecuteScriptAsync(javaScript.ToString());
                }
                catch (Exception ex)
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "Failed to execute script",
                        LogOutput.ObjectContainer(ex));
                }
                
            }
            else
            {
                if (isError == false)
                {
                    IDisplayStringService stringService = Mvx.Resolve<IDisplayStringService>();
                    ViewState = ViewStateType.Error;
                    Title = stringService.GetString("error_bs0201_00000010_title");
                    ErrorMessage = stringService.GetString("error_bs0201_00000010_message");
                }

                // 個人情報を含むため、ContentUrlはログに出さない
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "Failed to load WebView",
                    LogOutput.ObjectContainer(e));
            }
        }

        /// <summary>
        /// Sets WebView to null after disposing it, so repeated calls from the several close paths
        /// do nothing.
        /// </summary>
        public void Dispose()
        {
            if (WebView != null)
            {
                WebView.Dispose();
                WebView = null;
            }
        }

        public System.Action WebViewShowCompletedAction { get; set; }

        public ICommand MouseEnterCommand { get; set; }

        public ICommand MouseLeaveCommand { get; set; }

        public ICommand MouseEnterWebViewCommand { get; set; }
        public ICommand MouseLeaveWebViewCommand { get; set; }

        /// <summary>
        /// Always executable; it brings up the main window through the operation relay service.
        /// CanExecuteChanged is never raised.
        /// </summary>
        public class OpenDetailCommand : ICommand
        {
#pragma warning disable CS0067
            public event EventHandler CanExecuteChanged;
#pragma warning restore CS0067

            public bool CanExecute(object parameter)
            {
                return true;
            }

            public void Execute(object parameter)
            {
                (Application.Current as App)?.operationRelayService?.Show(Elravo.UI.Core.Services.CommandLineOptions.ScreenIDs.MainWindow);
            }
        }

        /// <summary>
        /// The item is closed and its WebView released before the action runs, so the offering's
        /// outcome is reported only through the callback.
        /// </summary>
        private void ExecuteAction()
        {
            App app = Application.Current as App;
            if( app != null )
            {
                _ = app.notifyBalloon.DataContext;
            }

            ItemCloseCommand.Execute(null);
            Dispose();

            // The callback defaults to a no-op. It is chosen by OpenFrom, so popup opens mark the
            // offering as read and home-screen opens only report the click.
            Action<string> onOpenSuccess = id => { };
            if (OpenFrom == OfferingLogInformation.PopupScreen)
            {
                onOpenSuccess = id => OnPopupOfferingOpenSuccess(id);
            }
            if (OpenFrom == OfferingLogInformation.HomeScreen)
            {
                onOpenSuccess = id => OnDeviceStatusOfferingOpenSuccess(id);
            }

            if (offering.BehaviorWhenClicked == BehaviorWhenInduce.OpenURL)
            {
                Mvx.Resolve<IWebBrowserService>().Open(AccessUrl);

                // With a plain URL, the open is treated as successful right after the browser
                // call, and the callback runs at once.
                onOpenSuccess(offering.Id);
            }
            else
            {
                (DeviceContextContainer, DeviceStatus)? recent = app.deviceStatusManager.GetRecentDeviceAndStatus(DeviceUniqueId);
                // The last known device status is included when the device status manager has one;
                // otherwise null is passed.
                InduceParam param = new InduceParam(
                    offering.Id,
                    DeviceUniqueId,
                    OpenFrom,
                    (int)offering.BehaviorWhenClicked,
                    recent.HasValue ? recent.Value.Item2 : null,
                    offering.IntentId);

                // The parameters are written to a file before the screen is shown.
                Mvx.Resolve<IInduceService>().WriteInduceParamToFile(param);

                OperationRelayService relayService = (Application.Current as App)?.operationRelayService;
                // The callback is handed to the relay service, which invokes it when the induce
                // operation reports success; the relay then shows the reboot-status screen.
                relayService?.SetActionOnOfferingInduceSuccessChanged(onOpenSuccess);
                relayService?.Show(Elravo.UI.Core.Services.CommandLineOptions.ScreenIDs.UseRebootStatus);
            }
        }
    }
}
