/*
 * Runs the installer's main window: the constructor reads a model argument and a language
 * argument, and it checks that the model is listed in the model ini file and that no other copy of
 * the program is running; if either check fails, it shuts the application down. Otherwise it
 * creates MainWindowViewModel as the DataContext and forces the window to the front. After
 * loading, it builds one label per wizard step, each bound to that step's view-model and to the
 * localized resource text. Closing paths (the Cancel or Finish request, the X button, Escape and
 * Alt+F4) are filtered by the type of the current page, so the window cannot be closed during the
 * software install step and is confirmed before closing elsewhere.
 */
namespace MainInst
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Interop;
    using System.Runtime.InteropServices;
    using System.Windows.Controls;
    using System.ComponentModel;
    using MainInst.Common;
    using System.IO;
    using System.Reflection;
    using MainInst.ViewModel;
    using System.Windows.Data;
    using System.Windows.Input;
    using System.Diagnostics;

    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    /// 
    public partial class MainWindow : Window
    {
        #region WindowStyle

        const int GWL_STYLE = -16;                                  // ウィンドウスタイルの「番号」を示す定数
        const int WS_MAXIMIZEBOX = 0x10000;                         // 拡大ボタンのスタイル値
        const int WS_MINIMIZEBOX = 0x20000;                         // 最小化ボタンのスタイル値
        const int WS_SYSMENU = 0x00080000;                          // システムメニューのスタイル値

        #endregion

        #region Menu

        const uint MF_BYCOMMAND = 0x00000000;                       // オプション：押下操作をメニューID指定とする
        const uint MF_GRAYED = 0x00000001;                          // オプション：無効（グレー化）にする
        const uint MF_ENABLED = 0x00000000;                         // オプション：有効にする
        const uint SC_CLOSE = 0xf060;                               // Xボタンのメニュー項目ID

        #endregion

        #region CommandShow

        const int SW_HIDE = 0;
        const int SW_SHOWNORMAL = 1;
        const int SW_SHOWMINIMIZED = 2;
        const int SW_SHOWMAXIMIZED = 3;
        const int SW_SHOWNOACTIVATE = 4;
        const int SW_RESTORE = 9;
        const int SW_SHOWDEFAULT = 10;

        #endregion

        /// <summary>
        /// Set in MainWindow_SourceInitialized and read by DisableCloseButton, so it is IntPtr.Zero
        /// until the native window exists.
        /// </summary>
        IntPtr windowHandle;                                        // ウィンドウハンドル
        IntPtr menuHandle;                                          // メニューハンドル

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("user32.dll")]
        private static extern bool EnableMenuItem(IntPtr hMenu, UInt32 uIDEnableItem, UInt32 uEnable);

        [DllImport("user32.dll")]
        private static extern IntPtr DestroyMenu(IntPtr hWnd);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        private static extern bool IsIconic(IntPtr hWnd);

        public MainWindow()
        {
            InitializeComponent();

            string[] args = App.Args;

            bool bModelFound = false;

            if (args != null && args.Length >= 2)
            {
                // Both arguments are read by position, so an argument array with fewer than two
                // entries is not read and the application shuts down.
                string strModelArg = args[ 0 ];
                string strLanguageArg = args[ 1 ];

                System.Diagnostics.Debug.WriteLine(strModelArg + "  " + strLanguageArg);

                // Keeps the text after the first "=", so "Model=ABC" gives "ABC"; with no "=",
                // IndexOf returns -1 and the whole argument is kept.
                string strModelName = strModelArg.Substring( strModelArg.IndexOf( "=" ) + 1 );
                string strLanguageName = strLanguageArg.Substring( strLanguageArg.IndexOf( "=" ) + 1 );

                // An empty model name skips the ini lookup and leaves bModelFound false.
                if( !string.IsNullOrEmpty( strModelName ) && IsExistSection( strModelName ) )
                {
                    bModelFound = true;
                }
            }

            // Application.Shutdown does not stop this constructor, so the return is what prevents
            // the view-model from being built; MainWindowViewModel's constructor reads App.Args[0]
            // and [1] itself and depends on this check having passed.
            if( !bModelFound || IsExistProcess() )
            {
                Application app = Application.Current;
                app.Shutdown();
                return;
            }

            // window handle 
            SourceInitialized += new EventHandler( this.MainWindow_SourceInitialized );

            // create window view-model.
            MainWindowViewModel hostViewModel = new MainWindowViewModel();
            // The view-model raises RequestClose for Cancel and for Finish on the last page; Close
            // then runs window_Closing, which decides whether the close goes through.
            hostViewModel.RequestClose += ( d, e ) => { Close(); };

            // DataContext bind viewModel(View -> ViewModel)
            this.DataContext = hostViewModel;

            //win32 Activateが効かない対策
            if( !IsVisible ) Show();
            if( WindowState == WindowState.Minimized ) WindowState = WindowState.Normal;
            Activate();
            // Setting Topmost to true and then straight back to false lifts the window above the
            // others in z-order without leaving it pinned on top.
            Topmost = true;
            Topmost = false;
            Focus();
        }

        /// <summary>
        /// The native handle exists only once the HWND is created, so it is captured here rather
        /// than in the constructor.
        /// </summary>
        void MainWindow_SourceInitialized( object sender, EventArgs e )
        {
            // ウィンドウハンドル取得
            windowHandle = new WindowInteropHelper( this ).Handle;
        }

        /// <summary>
        /// Greys out the system menu's Close item (SC_CLOSE); with bRevert false, GetSystemMenu
        /// returns the window's own menu handle, and nothing is changed if that handle is zero.
        /// </summary>
        protected void DisableCloseButton()
        {
            menuHandle = GetSystemMenu( windowHandle, false );

            if( menuHandle != IntPtr.Zero )
            {
                EnableMenuItem( menuHandle, SC_CLOSE, MF_GRAYED );
            }
        }

        /// <summary>
        /// Two-stage lookup: MainInst.ini beside the executable names, under [ModelInfo] FilePath,
        /// a second ini file relative to the same directory, whose [ModelList] holds Count and
        /// entries keyed "1" to Count. For example, Count=3 compares the name against keys "1", "2"
        /// and "3", ignoring case, and stops at the first match. The dictionary indexer throws if
        /// any of these keys is absent.
        /// </summary>
        private bool IsExistSection( string strModelName )
        {
            bool bModelFound = false;

            // Get the file path of the MainInst.ini.
            IniFile iniFileMainInst = new IniFile( Path.Combine( Path.GetDirectoryName( Assembly.GetExecutingAssembly().Location ), "MainInst.ini" ) );

            //model.iniのファイル取り出し
            Dictionary<string, string> modelini = iniFileMainInst.EnumKeyValues( "ModelInfo" );
            string strModelsection = modelini[ "FilePath" ];

            IniFile iniFileModel = new IniFile( Path.Combine( Path.GetDirectoryName( Assembly.GetExecutingAssembly().Location ), strModelsection ) );

            //モデル名
            Dictionary<string, string> modelInfoSection = iniFileModel.EnumKeyValues( "ModelList" );
            int ModelInfoIndexMax = Convert.ToInt32( modelInfoSection[ "Count" ] );

            for( int index = 1; index <= ModelInfoIndexMax; index++ )
            {
                if( string.Compare( strModelName, modelInfoSection[ Convert.ToString( index ) ] , true) == 0 )
                {
                    bModelFound = true;
                    break;
                }
            }

            return bModelFound;
        }

        private void Window_Loaded( object sender, RoutedEventArgs e )
        {
            // The DataContext is set in the constructor, so it is non-null by the time Loaded
            // fires.
            MainWindowViewModel mainWindowViewModel = this.DataContext as MainWindowViewModel;

            for( int index = 0; index < mainWindowViewModel.Steps.Count; index++ )
            {
                Label lblStepText = new Label();
                lblStepText.VerticalAlignment = VerticalAlignment.Center;
                lblStepText.FontSize = 15;
                // Each label takes the panel's width as measured at load time; later resizes of
                // the panel do not change it.
                lblStepText.Width = step_StackPanel.ActualWidth;

                lblStepText.DataContext = mainWindowViewModel.Steps[ index ];

                Binding contentBinding = new Binding();
                // The content binds to the resource provider's indexer, so a culture change
                // refreshes the step text; for example, ResoutceID "STR_STEP_LICENSEAGREE" gives
                // the path "[STR_STEP_LICENSEAGREE]".
                contentBinding.Source = ResourceProvider.DataProvider;
                contentBinding.Path = new System.Windows.PropertyPath( "[" + mainWindowViewModel.Steps[ index ].ResoutceID + "]" );
                lblStepText.SetBinding( ContentProperty, contentBinding );

                Binding foregroundBinding = new Binding();
                // These bindings have no Source, so they resolve against the label's DataContext,
                // the StepViewModel, whose color and weight the view-model changes as the current
                // page moves.
                foregroundBinding.Path = new PropertyPath( "TextColor" );
                lblStepText.SetBinding( ForegroundProperty, foregroundBinding );

                Binding backgroundBinding = new Binding();
                backgroundBinding.Path = new System.Windows.PropertyPath( "BackColor" );
                lblStepText.SetBinding( BackgroundProperty, backgroundBinding );

                Binding visibilityBinding = new Binding();
                visibilityBinding.Path = new PropertyPath( "Visibility" );
                lblStepText.SetBinding( VisibilityProperty, visibilityBinding );

                Binding TextWeightBinding = new Binding();
                TextWeightBinding.Path = new PropertyPath( "TextWeight" );
                lblStepText.SetBinding( FontWeightProperty, TextWeightBinding );

                lblStepText.Template = step_StackPanel.Resources[ "StepText" ] as ControlTemplate;

                step_StackPanel.Children.Add( lblStepText );
            }
        }

        /// <summary>
        /// Every close request arrives here. On the software install page the close is always
        /// refused. On the completion page the close proceeds without asking. On any other page the
        /// user must confirm with OK, or the window stays open. A null DataContext lets the close
        /// through with no checks.
        /// </summary>
        private void window_Closing( object sender, CancelEventArgs e )
        {
            MainWindow mainWin = (MainWindow)sender;
            MainWindowViewModel mainPage = mainWin.DataContext as MainWindowViewModel;
            if (mainPage != null)
            {
                //終了確認ダイアログ
                String strOrg = MainWindowViewModel.ResourceProvider.GetResource()[ "MSG_CANCEL_SETUP" ];
                String title = MainWindowViewModel.ResourceProvider.GetResource()[ "STR_WINDOW_TITLE" ];

                MessageBoxResult msgResult = MessageBoxResult.None;

                //ランソフトインストール画面か？
                if (mainPage.CurrentPage is RunSoftwareInstallViewModel)
                {
                    /* ランソフトインストール画面 */
                    mainWin.DisableCloseButton();
                    // Closing is refused while software is being installed, and the X button is
                    // also greyed out.
                    e.Cancel = true;
                    return;
                }

                //設定完了画面か？
                if (!(mainPage.CurrentPage is CompleteInstallViewModel))
                {
                    msgResult = System.Windows.MessageBox.Show(strOrg, title, MessageBoxButton.OKCancel, MessageBoxImage.Exclamation);

                    if (msgResult == MessageBoxResult.OK)
                    {
                        //接続方法を問う画面の場合
                        if ( (mainPage.CurrentPage is ConnectionWaitViewModel) ||
                             (mainPage.CurrentPage is ConnectionGuideViewModel) ||
                             (mainPage.CurrentPage is DeviceSelectViewModel) )
                        {
                            // On the connection and device-selection pages, the window is hidden
                            // before the inf cleanup runs, so it is gone from view during that
                            // work.
                            this.Hide();
                            ModelInfoClass.ModelInfo wkModelInfo = MainWindowViewModel.UiSelectParameter.SelModelInfo;

                            //ドライバインストールが完了していなかったらinfファイルを削除する処理
                            InstallUsbInf.DeleteInfFile( wkModelInfo );
                        }

                        // Detaches the view-model from the window before the close proceeds.
                        if( mainWindow.DataContext != null ) mainWindow.DataContext = null;
                        e.Cancel = false;

                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Looks up every process with this program's name. If more than one is found, it skips the
        /// current process when that process is listed first: for example, with [current, other],
        /// showIndex becomes 1. It then restores the chosen window if it is minimized and brings it
        /// to the front. The method returns true only when two or more such processes exist.
        /// </summary>
        static bool IsExistProcess()
        {
            //現在のプロセスを取得する
            Process currentProcess = Process.GetCurrentProcess();

            //参照プロセス名取得
            string processName = currentProcess.ProcessName;

            Process[] befProcess = Process.GetProcessesByName( processName );

            string megStr = string.Format( "ProcessName = {0}, Find Process count = {1}", processName, befProcess.Length );
            Debug.WriteLine( megStr );

            int showIndex = 0;

            if( 1 < befProcess.Length && befProcess[ 0 ].Id == currentProcess.Id ) showIndex = 1;

            // With a single process, index 0 is the current process itself.
            IntPtr hwnd = befProcess[ showIndex ].MainWindowHandle;

            if( IsIconic( hwnd ) ) ShowWindowAsync( hwnd, SW_RESTORE );

            SetForegroundWindow( hwnd );

            if( 1 < befProcess.Length ) return true;

            return false;
        }

        /// <summary>
        /// Escape goes through Close and therefore through window_Closing's confirmation; it is
        /// ignored on the completion page and the additional-application page.
        /// </summary>
        private void mainWindow_PreviewKeyDown( object sender, KeyEventArgs e )
        {
            MainWindow mainApp = (MainWindow)sender;
            MainWindowViewModel mainPage = mainApp.DataContext as MainWindowViewModel;

            if( mainPage != null )
            {
                if( !( mainPage.CurrentPage is CompleteInstallViewModel ) &&
                    !( mainPage.CurrentPage is InstallAdditionalAppViewModel ) )
                {
                    if( e.Key == Key.Escape )
                    {
                        this.Close();
                    }
                }
            }
        }

        private void mainWindow_KeyDown( object sender, KeyEventArgs e )
        {
            MainWindow mainApp = (MainWindow)sender;
            MainWindowViewModel mainPage = mainApp.DataContext as MainWindowViewModel;

            // The check needs Alt alone; Ctrl+Alt+F4 or Shift+Alt+F4 do not match.
            if( Keyboard.Modifiers == ModifierKeys.Alt )
            {
                // While Alt is held, WPF reports F4 in SystemKey, with Key set to System.
                if( e.SystemKey == Key.F4 )
                {
                    if( ( mainPage.CurrentPage is RunSoftwareInstallViewModel ) ||
                        ( mainPage.CurrentPage is InstallAdditionalAppViewModel ) ||
                        ( mainPage.CurrentPage is CompleteInstallViewModel ) )
                    {
                        Debug.WriteLine( "Ignore Alt + F4 key message\n" );

                        // Marking the key as handled stops Alt+F4 from closing the window on the
                        // install, additional-application and completion pages; on other pages it
                        // reaches window_Closing.
                        e.Handled = true;
                    }
                }
            }
        }
    }
}
