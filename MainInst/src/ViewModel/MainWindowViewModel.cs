/*
 * Drives the installer wizard. The page order comes from [PageList] in MainInst.ini, and each page
 * is paired with a StepViewModel shown in the window's step list. Setting CurrentPage highlights
 * its step and clears the previous one. Back and Next move by each page's step counts and keep
 * moving past pages whose VisibilityJudge rejects the shared UiSelectParameter. Next on the last
 * page offers a restart if bUpdateDriver is set, then raises RequestClose. Static fields hold
 * state shared with pages and with MainWindow, and the constructor has to fill them before pages
 * are created.
 */
namespace MainInst.ViewModel
{
    using MainInst.Common;
    using MainInst.Command;
    using System;
    using System.Windows;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    using System.Windows.Media;
    using System.Reflection;
    using System.IO;
    using System.Threading;
    using System.Windows.Threading;
    using System.Diagnostics;
    using System.Resources;

    /// <summary>
    /// ページ遷移処理をViewModel
    /// </summary>
    class MainWindowViewModel : NotificationObject
    {
        #region static

        /// <summary>
        /// Assigned in the constructor from the application resources keyed "ResourceProvider";
        /// MainWindow also reads it for its close prompt.
        /// </summary>
        public static ResourceProvider ResourceProvider        /* リソース */
            = null;
        /// <summary>
        /// One instance shared by every page; MainWindow reads SelModelInfo from it when removing
        /// inf files on cancel.
        /// </summary>
        public static UISelectParameter UiSelectParameter = new UISelectParameter();            /* 選択されたパラメータ                 */
        public static LinkUrlInfo LinkInfo = new LinkUrlInfo();                                 /* リンク情報                           */
        public static bool IsDetectedDevice = true;                                             /* 機器が検出できているか               */
        /// <summary>
        /// When true, finishing the last page asks whether to restart the PC.
        /// </summary>
        public static bool bUpdateDriver = false;

        #endregion


        #region 画面制御

        /// <summary>
        /// ページリスト
        /// </summary>
        public ObservableCollection<BasePageViewModel> Pages { get; set; }

        /// <summary>
        /// ステップリスト
        /// </summary>
        public ObservableCollection<StepViewModel> Steps { get; set; }

        private BasePageViewModel currentPage;

        /// <summary>
        /// 現在表示しているページ
        /// </summary>
        public BasePageViewModel CurrentPage
        {
            get { return this.currentPage; }
            set
            {
                // The first assignment, from the constructor, has no previous page to reset.
                if (this.CurrentPage != null)
                {
                    this.CurrentPage.step.SetColor(Colors.White, 0.0);
                    this.CurrentPage.step.TextWeight = FontWeights.Normal;
                }
                this.currentPage = value;
                // The new page's step is drawn dark grey, fully opaque and bold; the value must be
                // non-null because its step is used directly.
                this.CurrentPage.step.SetColor(Color.FromArgb(0xFF, 0x40, 0x40, 0x40), 1.0);
                this.CurrentPage.step.TextWeight = FontWeights.Bold;

                this.RaisePropertyChange("CurrentPage");
                // NextButtonContent depends on the page index, so it has to be re-raised whenever
                // the page changes.
                this.RaisePropertyChange("NextButtonContent");      //NEXTボタンの内容（Next | Finish）を更新
            }
        }

        /// <summary>
        /// 現在表示ページのインデックス
        /// </summary>
        public int CurrentPageIndex
        {
            get
            {
                // Returns -1 if CurrentPage is not in Pages.
                return this.Pages.IndexOf(this.CurrentPage);
            }
        }

        /// <summary>
        /// Nextボタンの表示内容（Next | Finish）
        /// </summary>
        public string NextButtonContent
        {
            get
            {
                // For example, with 5 pages, index 4 shows the Finish text and indexes 0 to 3 show
                // Next.
                return (this.CurrentPageIndex == this.Pages.Count - 1) ?
                   ResourceProvider.GetResource()["STR_BTN_FINISH"] : ResourceProvider.GetResource()["STR_BTN_NEXT"];
            }
        }

        #endregion

        #region Cancel

        private DelegateCommand doCancelCommand;

        /// <summary>
        /// Cancelする処理(コマンド)
        /// </summary>
        public DelegateCommand DoCancelCommand
        {
            get
            {
                // Created once on first access; the CanExecute lambda is re-evaluated on each
                // query, so it follows the current page.
                return doCancelCommand ?? ( doCancelCommand =
                    new DelegateCommand( Cancel, () => CanCancelPage ) );
            }
        }

        /// <summary>
        /// キャンセル処理
        /// </summary>
        void Cancel()
        {
            this.OnRequestClose();
        }

        /// <summary>
        /// RequestCloseイベント発生時の追加処理
        /// </summary>
        public event EventHandler RequestClose;

        // <summary>
        /// RequestCloseイベントの発生
        /// </summary>
        void OnRequestClose()
        {
            if( this.RequestClose != null )
                this.RequestClose( this, EventArgs.Empty );
        }


        /// <summary>
        /// ページ単位のCancel可否
        /// </summary>
        bool CanCancelPage
        {
            get
            {
                return this.CurrentPage.CanDoCancel();
            }
        }

        #endregion

        #region Back

        private DelegateCommand moveBackCommand;

        /// <summary>
        /// 戻る処理(コマンド)
        /// </summary>
        public DelegateCommand MoveBackCommand
        {
            get
            {
                return moveBackCommand ?? ( moveBackCommand =
                    new DelegateCommand( MoveToBackPage, () => CanMoveToBackPage ) );
            }
        }

        /// <summary>
        /// 戻る処理
        /// </summary>
        void MoveToBackPage()
        {
            // Steps back BackStepCount pages and keeps stepping back past hidden pages; InitPage
            // is then called once, on the visible page finally landed on.
            this.CurrentPage = this.Pages[ this.CurrentPageIndex - this.CurrentPage.BackStepCount ];

            if( !CurrentPage.VisibilityJudge( UiSelectParameter ) )
            {
                MoveToBackPage();
            }
            else
            {
                this.CurrentPage.InitPage();
            }
        }

        /// <summary>
        /// 前のページへ戻れるかどうかを判定する。
        /// </summary>
        bool CanMoveToBackPage
        {
            get
            {
                // Back requires a page behind the current one, the page's own permission, and no
                // software install page behind it once hidden pages are skipped.
                return 0 < this.CurrentPageIndex && this.CurrentPage.CanMoveBack() && this.CanCancelInstalledFirstPage( this.CurrentPageIndex );
            }
        }

        /// <summary>
        /// Walks backward from index: the previous page being the install page blocks going back, a
        /// hidden previous page passes the check one step further back, and a visible non-install
        /// page allows it. For example, with [A, Install, Hidden, C] at index 3, Pages[2] is
        /// hidden, so index 2 is checked, and Pages[1] is the install page, which gives false.
        /// </summary>
        bool CanCancelInstalledFirstPage( int index )
        {
            bool bTurnback = true;

            if( 0 < index )
            {
                if( Pages[ index - 1 ] is RunSoftwareInstallViewModel )
                {
                    bTurnback = false;
                }
                else if( !Pages[index-1].VisibilityJudge( UiSelectParameter ) )
                {
                    bTurnback = CanCancelInstalledFirstPage( index-1 );
                }
            }

            return bTurnback;
        }

        #endregion

        #region Next

        private DelegateCommand moveNextCommand;

        public DelegateCommand MoveNextCommand
        {
            get
            {
                return moveNextCommand ?? ( moveNextCommand =
                    new DelegateCommand( MoveToNextPage, () => CanMoveToNextPage ) );
            }
        }

        /// <summary>
        /// 次のページへ送る。
        /// </summary>
        private void MoveToNextPage()
        {
            // Moves only if index + NextStepCount stays within the list. With 6 pages and a step
            // of 2, index 3 goes to 5 (3 < 4), while index 4 falls through to the finish branch (4
            // < 4 is false).
            if( this.CurrentPageIndex < this.Pages.Count - this.CurrentPage.NextStepCount )
            {
                // ExitPage runs only on the page being left, not on hidden pages skipped during
                // recursion.
                this.CurrentPage.ExitPage();
                this.CurrentPage = this.Pages[ this.CurrentPageIndex + this.CurrentPage.NextStepCount ];

                if( !CurrentPage.VisibilityJudge( UiSelectParameter ) )
                {
                    // A hidden page whose own step would run past the end lands in the finish
                    // branch below.
                    MoveToNextPage();
                }
                else
                {
                    this.CurrentPage.InitPage();
                }
            } 
            else
            {
                //ドライバ更新があった?
                if( bUpdateDriver )
                {
                    //完了後のメッセージ
                    string strOrg = ResourceProvider.GetResource()[ "MSG_RESTART_PC" ];
                    String title = ResourceProvider.GetResource()[ "STR_WINDOW_TITLE" ];
                    // The message resource takes the selected model name as its {0} placeholder.
                    string strMessage = string.Format( strOrg, UiSelectParameter.SelModelInfo.modelName );

                    MessageBoxResult msgResult = System.Windows.MessageBox.Show( strMessage, title, MessageBoxButton.OKCancel, MessageBoxImage.Exclamation );

                    if( msgResult == MessageBoxResult.OK )
                    {
                        // Starts the Windows shutdown command with restart and zero delay;
                        // RequestClose is still raised afterwards.
                        Process.Start( "shutdown", "/r /t 0" );
                    }
                }
                
                //終了計装画面の「Finish」ボタンクリック
                OnRequestClose();
            }
        }


        /// <summary>
        /// 次のページへ送れるかどうかを判定する。
        /// </summary>
        bool CanMoveToNextPage
        {
            get
            {
                return CurrentPage.CanMoveNext();
            }
        }

        #endregion

        #region Constructor / Destructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MainWindowViewModel( )
        {
            // Assumes at least two arguments; MainWindow only creates this view-model after that
            // check passes.
            string strModelArg = App.Args[0];
            string strLanguageArg = App.Args[1];

            string strModelName = strModelArg.Substring( strModelArg.IndexOf( "=" ) + 1 );
            string strLanguageName = strLanguageArg.Substring( strLanguageArg.IndexOf( "=" ) + 1 );

            UiSelectParameter.UsedLanguageName = strLanguageName;
            // Two languages are kept: the argument language selects UI resources, and the thread's
            // culture name selects the link information.
            UiSelectParameter.SysLanguageName = Thread.CurrentThread.CurrentCulture.Name;
            
            //リソースファイル名変更
            ResourceProvider = System.Windows.Application.Current.Resources["ResourceProvider"] as ResourceProvider;
            ResourceProvider.ChangeCulture( UiSelectParameter.UsedLanguageName );
            SearchDeviceLibrary.SearchDevice.SetSearchConfigInfo();

            LinkInfo.GetLinkLanguage( UiSelectParameter.SysLanguageName );

            // No connection type is chosen until the user picks one on a connection page.
            UiSelectParameter.ConnectType = (int)ConnectType.NONE;

            List<ModelInfoClass.ModelInfo> wkModelInfoClass = ModelInfoClass.GetModelInfoList();

            //モデル特定
            for( int index = 0; index < wkModelInfoClass.Count; index ++ )
            {
                // Case-insensitive match on model name; if none matches, SelModelInfo is left as
                // it was.
                if( string.Compare( strModelName, wkModelInfoClass[ index ].modelName, true ) == 0 )
                {
                    UiSelectParameter.SelModelInfo = wkModelInfoClass[ index ];
                    break;
                }
            }

            // Must come after model selection, because the CONNECTTYPE entry reads SelModelInfo's
            // LAN and WLAN flags.
            CreatePages();
            this.CurrentPage = this.Pages[ 0 ];
            // The first page is shown without a VisibilityJudge check, unlike pages reached by
            // Back or Next.
            this.CurrentPage.InitPage();
        }

        ~MainWindowViewModel( )
        {
            // Clears the page list and resets the static ResourceProvider shared with MainWindow.
            if( Pages != null ) Pages.Clear();
            if( ResourceProvider != null ) ResourceProvider = null;
        }

        #endregion

        #region Private

        /// <summary>
        /// ページリストを生成。
        /// </summary>
        private void CreatePages()
        {
            List<StepViewModel> works_Step = new List<StepViewModel>();
            List<BasePageViewModel> works_Page = new List<BasePageViewModel>();

            // Get the file path of the MainInst.ini.
            IniFile iniFileMainInst = new IniFile( Path.Combine( Path.GetDirectoryName( Assembly.GetExecutingAssembly().Location ), "MainInst.ini" ) );
            Dictionary<string, string> pagesection = iniFileMainInst.EnumKeyValues( "PageList" );
            int iCount = Int32.Parse( pagesection[ "Count" ] );

            //ファイルチェック
            if( iCount == pagesection.Count - 1 )
            {
                // Keys are read as "1", "2" and so on, so the page order follows the ini
                // numbering.
                for( int i = 1; i < pagesection.Count; i++ )
                {
                    string pageID = pagesection[ Convert.ToString( i ) ];

                    switch( pageID )
                    {
                    case "LANGUAGESELECT":
                        StepViewModel langSelect = new StepViewModel( "STR_STEP_LANGUAGESELECT" );
                        works_Step.Add( langSelect );
                        LanguageSelectViewModel langSelectViewModel = new LanguageSelectViewModel( langSelect );
                        works_Page.Add( langSelectViewModel );
                        break;

                    case "LICENSEAGREE":
                        StepViewModel licenseAgree = new StepViewModel( "STR_STEP_LICENSEAGREE" );
                        works_Step.Add( licenseAgree );
                        LicenseAgreeViewModel licenseAgreeViewModel = new LicenseAgreeViewModel( licenseAgree );
                        works_Page.Add( licenseAgreeViewModel );
                        break;

                    // One step is shared by up to three pages, so Steps can have fewer entries
                    // than Pages. The connection-type page exists only for models with LAN or WLAN
                    // enabled, while the wait and guide pages are always added.
                    case "CONNECTTYPE":
                        StepViewModel connectType = new StepViewModel( "STR_STEP_CONNECTTYPE" );
                        works_Step.Add( connectType );

                        //USB/LAN/WLAN
                        if( ( 1 == UiSelectParameter.SelModelInfo.enableWLAN ) ||
                            ( 1 == UiSelectParameter.SelModelInfo.enableLAN ) )
                        {
                            ConnectionTypeSelectViewModel connectionTypeSelectViewModel = new ConnectionTypeSelectViewModel( connectType );
                            works_Page.Add( connectionTypeSelectViewModel );
                        }

                        //USB
                        ConnectionWaitViewModel connectionWaitViewModel = new ConnectionWaitViewModel( connectType );
                        works_Page.Add( connectionWaitViewModel );

                        //USB接続ガイド
                        ConnectionGuideViewModel connectionGuideViewModel = new ConnectionGuideViewModel( connectType );
                        works_Page.Add( connectionGuideViewModel );
                        break;

                    case "DEVICESELECT":
                        StepViewModel deviceSelect = new StepViewModel( "STR_STEP_DEVICESELECT" );
                        works_Step.Add( deviceSelect );
                        DeviceSelectViewModel deviceSelectViewModel = new DeviceSelectViewModel( deviceSelect );
                        works_Page.Add( deviceSelectViewModel );
                        break;

                    case "INSTALLSOFT":
                        StepViewModel installSoft = new StepViewModel( "STR_STEP_INSTALLSOFT" );
                        works_Step.Add( installSoft );
                        RunSoftwareInstallViewModel runSoftwareInstallViewModel = new RunSoftwareInstallViewModel( installSoft );
                        works_Page.Add( runSoftwareInstallViewModel );
                        break;

                    case "INSTALLADDAPP":
                        StepViewModel installApp = new StepViewModel( "STR_STEP_INSTALLADDAPP" );
                        works_Step.Add( installApp );
                        InstallAdditionalAppViewModel installAdditionalAppViewModel = new InstallAdditionalAppViewModel( installApp );
                        works_Page.Add( installAdditionalAppViewModel );
                        break;

                    case "COMPLETEINSTALL":
                        StepViewModel completeInstall = new StepViewModel( "STR_STEP_COMPLETEINSTALL" );
                        works_Step.Add( completeInstall );
                        CompleteInstallViewModel completeInstallViewModel = new CompleteInstallViewModel( completeInstall );
                        works_Page.Add( completeInstallViewModel );
                        break;

                    // Unknown page IDs add neither a step nor a page.
                    default:
                        //何もしない
                        break;
                    }
                }
            }

            // Replaces both collections even when they are empty.
            Pages = new ObservableCollection< BasePageViewModel >( works_Page );
            Steps = new ObservableCollection<StepViewModel>( works_Step );
        }

        #endregion
    }
}
