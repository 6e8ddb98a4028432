/*
 * Drives a macOS scan-results panel. The controller copies the view model's ScanResults, minus
 * blank pages, into an observable NSMutableArray that the collection view binds to, and rebuilds
 * that array after add-scan messages, deletes and inserts. It binds the column count and zoom
 * buttons to the view model, and it recomputes the fixed item size on every window resize and once
 * after the first layout. Each collection item view finds its buttons and image view by identifier
 * when it is attached, and shows the buttons only while the mouse is inside its tracking area. The
 * image view sets its rotation from the bound scan image's angle.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Text;
using AppKit;
using CoreGraphics;
using Foundation;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using MvvmCross.Converters;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Messages;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Resources.PCL.OEM.Controls;
using Elravo.UI.Resources.PCL.OEM.Strings;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.Parts
{
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
    /// <summary>
    /// Register exposes the class to the Objective-C runtime under its C# name, so a nib can
    /// instantiate it and resolve its outlets and exported selectors.
    /// </summary>
    [Register(nameof(ScanResultViewController))]
    public class ScanResultViewController : ElravoViewControllerBase
    {   
        /// <summary>
        /// トークン
        /// </summary>
        private MvvmCross.Plugin.Messenger.MvxSubscriptionToken scanActedToken;

        /// <summary>
        /// コレクションビューにイベントを通知するイベント
        /// </summary>
        private NotifyCollectionChangedEventHandler collectionChangedEvent;

        /// <summary>
        /// ウィンドウのリサイズイベントを購読する用のNSObject
        /// </summary>
        private NSObject NSWindowDidResizeNotificationObject;
        
        /// <summary>
        /// スキャン画像の配列(バインディング用)
        /// </summary>
        [Export(nameof(MacScanedImageArray))]
        public NSArray MacScanedImageArray { get { return macScanedImageArray; } }
        /// <summary>
        /// Backing store for MacScanedImageArray. It is always changed in place between
        /// WillChangeValue and DidChangeValue, so observers of the exported key see each rebuild.
        /// </summary>
        private NSMutableArray macScanedImageArray = new NSMutableArray();
        
        /// <summary>
        /// 最初のViewLayoutを行ったか
        /// </summary>
        private bool resizeOnce = true;
        
        #region 初期化処理

        /// <summary>
        /// フレームワークによる初期化
        /// </summary>
        /// <param name="handle"></param>
        public ScanResultViewController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public ScanResultViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// 引数なしコンストラクタ
        /// </summary>
        public ScanResultViewController() : base(nameof(ScanResultView), NSBundle.MainBundle)
        {
            // Loads the nib named after ScanResultView from the main bundle.
            Initialize();
        }

        private void Initialize()
        {
        }

        /// <summary>
        /// ビュー
        /// </summary>
        public new ScanResultView View { get { return (ScanResultView)base.View; } }

        /// <summary>
        /// ビューモデル
        /// </summary>
        public new ScanResultViewModel ViewModel
        {
            // The cast throws if the base view model is of another type, so this controller
            // expects to be paired with a ScanResultViewModel.
            get { return (ScanResultViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }
        
        /// <summary>
        /// 対象が画面下側
        /// </summary>
        protected override bool IsDialogViewController { get { return false; } }
        #endregion

        /// <summary>
        /// ビューに対する初期化設定を行います。
        /// </summary>
        protected override void InitializeViews()
        {
            // The view and the collection view get the same gray, and the scroll view is cleared
            // so that gray shows through it.
            View.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.Gray);
            CollectionView.BackgroundColors = new NSColor[] { ColorUtil.ConvertNSColorFromString(Colors.Gray) };
            ScrollView.BackgroundColor = NSColor.Clear;
                                                     
            // 明細ビュー境界線                   
            BorderLineView.WantsLayer = true;      
            // WantsLayer is set first so the view is layer-backed and Layer is non-null when its
            // color is assigned.
            BorderLineView.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.BorderLine).CGColor;
                                                   
            // バービュー                      
            BarView.WantsLayer = true;             
            BarView.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.MainBackground).CGColor;
                                                   
            // 画面読み込み完了イベント           
            if (ViewModel.ViewLoadedCommand.CanExecute())
            {                                      
                // Runs before the first SetMacScanedImageArray call, so the initial array reflects
                // whatever state this command leaves in ScanResults.
                ViewModel.ViewLoadedCommand.Execute();
            }                                      
                                                   
            // Observing DidResizeNotification with a null object means a resize of any window
            // calls ResizeObserver. The returned handle is kept so that OnWindowClose can remove
            // exactly this observer.
            SetMacScanedImageArray();              
                                                   
            // ウィンドウのリサイズ通知設定
            NSWindowDidResizeNotificationObject = NSNotificationCenter.DefaultCenter.AddObserver(
                NSWindow.DidResizeNotification, ResizeObserver, null);

            PButton.Image = NSImage.ImageNamed("preview_zoom_up");
            MButton.Image = NSImage.ImageNamed("preview_zoom_out");
                                                     
            // 文言の設定                 
            AddScanButton.Title = Resources.SCN_ADD_SCAN_FUNCTION;
            // This shadow belongs to the layer that was enabled on the border line view above.
            BorderLineView.Layer.ShadowOpacity = 0.3f;
        }

        /// <summary>
        /// コントロールに対してバインディングを行います。
        /// </summary>
        protected override void SetBindings()
        {
            // The binding set ties view properties to view model members; none of them take effect
            // until Apply is called.
            var bindingSet = this.CreateBindingSet<ScanResultViewController, ScanResultViewModel>();
              
            // MaxNumberOfColumns follows Column, converted from int to nint.
            bindingSet.Bind(CollectionView).For(v => v.MaxNumberOfColumns).To(vm => vm.Column).
                WithConversion(new IntToNintConverter(), nint.MaxValue);
              
            // Min and max item size both come from the same Column converter with ScrollView as
            // its parameter, so every item gets one fixed size. ResizeObserver repeats this
            // calculation when the window changes size.
            bindingSet.Bind(CollectionView).For(v => v.MinItemSize).To(vm => vm.Column).
                WithConversion(new ColumnToItemSizeConverter(ViewModel), ScrollView);
               
            bindingSet.Bind(CollectionView).For(v => v.MaxItemSize).To(vm => vm.Column).
                WithConversion(new ColumnToItemSizeConverter(ViewModel), ScrollView);
            
            // Enabled follows the command's Executable flag, so each zoom button greys out
            // whenever its command cannot run.
            bindingSet.Bind(PButton).For(v => v.Enabled).To(vm => vm.ZoomInCommand.Executable);
            bindingSet.Bind(PButton).To(vm => vm.ZoomInCommand);
              
            bindingSet.Bind(MButton).For(v => v.Enabled).To(vm => vm.ZoomOutCommand.Executable);
            bindingSet.Bind(MButton).To(vm => vm.ZoomOutCommand);
             
            bindingSet.Bind(AddScanButton).To(vm => vm.AddScanCommand);

            bindingSet.Apply();

            // Column is set after Apply, so the bindings are already in place when it changes. The
            // test counts all ScanResults, including blank pages. For example, one real page plus
            // one blank page gives a count of 2, which yields 3 columns.
            if(ViewModel.ScanResults.Count > 1)
            {
                ViewModel.Column = 3;
            }
            else
            {
                ViewModel.Column = 1;
            }

            // ビュー間でメッセージを送受信するための通信機構の初期化を実施します。
            var messenger = Mvx.IoCProvider.Resolve<MvvmCross.Plugin.Messenger.IMvxMessenger>();
            // The token is kept in a field because the messenger holds subscriptions weakly by
            // default, and a dropped token lets the handler be collected. HasFlag means any
            // message that includes AddScanCompleted triggers a rebuild, even when other flags
            // are set too.
            scanActedToken = messenger.Subscribe<ScanActedMessage>(message =>
            {
                var e = message.ScanEvent;
                if (e.HasFlag(ScanActedMessage.EventKind.AddScanCompleted))
                {
                    SetMacScanedImageArray();
                }
            });
        }

        /// <summary>
        /// スキャン画像の配列の設定
        /// </summary>
        private void SetMacScanedImageArray()
        {
            // Rebuilds the array from scratch with fresh MacScanedImage objects and brackets the
            // change with KVO notifications for the exported key.
            WillChangeValue(nameof(MacScanedImageArray));
            macScanedImageArray.RemoveAllObjects();

            // The lazy query is enumerated twice, once for the total and once for the loop. Both
            // passes see the same filtered sequence as long as ScanResults does not change in
            // between.
            var scanImageViews = ViewModel.ScanResults.Where(e => !e.IsBlankPage);
            var count = scanImageViews.Count();
            foreach (var (v, i) in scanImageViews.Select((v, i) => (v, i)))
            {
                // Labels count only non-blank pages. For ScanResults [A, blank, B], count is 2, so
                // A gets "1/2" and B gets "2/2".
                string imageNumber = $"{i + 1}/{count}";
                macScanedImageArray.Add(new MacScanedImage(imageNumber, v));
            }
            DidChangeValue(nameof(MacScanedImageArray));
        }
 
        /// <summary>
        /// ウィンドウのサイズ変更を監視する処理
        /// </summary>
        /// <param name="notify"></param>
        public void ResizeObserver(NSNotification notify)
        {
            // Uses the same converter as the item-size bindings, with the current Column and
            // ScrollView, to get one size for both limits.
            var converter = new ColumnToItemSizeConverter(ViewModel);
            var cgSize = converter.Convert(ViewModel.Column, ScrollView);
            // Each limit is assigned only when it differs from the new size, so a resize that
            // keeps the computed size leaves the collection view untouched.
            if (!CollectionView.MinItemSize.Equals(cgSize))
            {
                CollectionView.MinItemSize = cgSize;
            }
            if (!CollectionView.MaxItemSize.Equals(cgSize))
            {
                CollectionView.MaxItemSize = cgSize;
            }
        }

        /// <summary>
        /// ビューのレイアウト後の処理
        /// </summary>
        public override void ViewDidLayout()
        {
            base.ViewDidLayout();
            // The flag makes this forced size pass run only after the first layout, and not on
            // every later layout.
            if (resizeOnce)
            {
                // 初回用(Imageが描画できなかったのを治す用)
                ResizeObserver(null);
                resizeOnce = false;
            }
        }

        /// <summary>
        /// ビュー表示初回フック
        /// </summary>
        protected override void OnViewAppearAtFirstTime()
        {
            base.OnViewAppearAtFirstTime();
            // The handler is attached only on first appearance, and OnWindowClose detaches it.
            ViewModel.ScanResults.CollectionChanged += collectionChangedEvent;
        }

        /// <summary>
        /// ウィンドウを閉じた時の追加処理
        /// </summary>
        protected override void OnWindowClose()
        {
            base.OnWindowClose();
            // Pairs with the AddObserver call in InitializeViews and uses the handle that call
            // returned.
            NSNotificationCenter.DefaultCenter.RemoveObserver(NSWindowDidResizeNotificationObject);
            if (collectionChangedEvent != null)
            {
                ViewModel.ScanResults.CollectionChanged -= collectionChangedEvent;
            }
        }
        
        /// <summary>
        /// 左回転ボタンクリック時
        /// </summary>
        /// <param name="macScanedImage"></param>
        [Export("LeftRotationButtonClicked:")]
        private void LeftRotationButtonClicked(MacScanedImage macScanedImage)
        {
            // The command runs first so the scan image's Angle is already updated when the item
            // view reapplies its rotation from that angle.
            ViewModel.RotateLeftCommand.Execute(macScanedImage.ScanImage);
            RotateScanedImageView(macScanedImage);
        }

        /// <summary>
        /// 右回転ボタンクリック時
        /// </summary>
        /// <param name="macScanedImage"></param>
        [Export("RightRotationButtonClicked:")]
        private void RightRotationButtonClicked(MacScanedImage macScanedImage)
        {
            // Same order as the left rotation: the model changes first, then the view rereads the
            // angle.
            ViewModel.RotateRightCommand.Execute(macScanedImage.ScanImage);
            RotateScanedImageView(macScanedImage);
        }

        /// <summary>
        /// 削除ボタンクリック時
        /// </summary>
        /// <param name="macScanedImage"></param>
        [Export("DeleteButtonClicked:")]
        private void DeleteButtonClicked(MacScanedImage macScanedImage)
        {
            // The array is rebuilt only when the user did not cancel, so the page numbering is
            // renumbered only after a real delete.
            ViewModel.DeleteCommand.Execute(macScanedImage.ScanImage);
            if (!ViewModel.GetUserCanceled())
            {
                SetMacScanedImageArray();
            }
        }
        
        /// <summary>
        /// 前に挿入ボタンクリック時
        /// </summary>
        /// <param name="macScanedImage"></param>
        [Export("InsertForwardButtonClicked:")]
        private void InsertForwardButtonClicked(MacScanedImage macScanedImage)
        {
            // As with delete, a cancelled insert leaves the current array and labels as they are.
            ViewModel.InsertForwardCommand.Execute(macScanedImage.ScanImage);

            if (!ViewModel.GetUserCanceled())
            {
                SetMacScanedImageArray();
            }
        }

        /// <summary>
        /// 回転ボタンクリック時の画像回転処理
        /// </summary>
        /// <param name="macScanedImage"></param>
        private void RotateScanedImageView(MacScanedImage macScanedImage)
        {
            // The array position is used directly as the subview index, so this expects
            // CollectionView.Subviews to be in the same order as macScanedImageArray.
            nuint index = macScanedImageArray.IndexOf(macScanedImage);
            (CollectionView.Subviews[index] as ScanPreviewItemView).AdaptRotation();
        }

        /// <summary>
        /// Outlets are connected from the nib at load time; ReleaseDesignerOutlets disposes all
        /// seven of them.
        /// </summary>
        [Outlet]
        private NSButton AddScanButton { get; set; }

        [Outlet]
        private NSView BarView { get; set; }

        [Outlet]
        private NSView BorderLineView { get; set; }

        [Outlet]
        private NSCollectionView CollectionView { get; set; }

        [Outlet]
        private NSButton MButton { get; set; }

        [Outlet]
        private NSButton PButton { get; set; }

        [Outlet]
        private NSScrollView ScrollView { get; set; }

        /// <summary>
        /// Each outlet is disposed and then nulled, and the null checks make a second call do
        /// nothing.
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            if (AddScanButton != null)
            {
                AddScanButton.Dispose();
                AddScanButton = null;
            }
            if (BarView != null)
            {
                BarView.Dispose();
                BarView = null;
            }
            if (BorderLineView != null)
            {
                BorderLineView.Dispose();
                BorderLineView = null;
            }
            if (CollectionView != null)
            {
                CollectionView.Dispose();
                CollectionView = null;
            }
            if (MButton != null)
            {
                MButton.Dispose();
                MButton = null;
            }
            if (PButton != null)
            {
                PButton.Dispose();
                PButton = null;
            }
            if (ScrollView != null)
            {
                ScrollView.Dispose();
                ScrollView = null;
            }
        }
    }

    /// <summary>
    /// NSCollectionViewのアイテム
    /// </summary>
    [Register(nameof(MacScanedImage))]
    public class MacScanedImage : NSObject
    {
        /// <summary>
        /// スキャンした画像
        /// </summary>
        public readonly ScanImage ScanImage;

        /// <summary>
        /// コンストラクタ
        /// <param name="count">何番目の画像か</param>
        /// <param name="scanImage">スキャンされた画像のデータ</param>
        /// </summary>
        public MacScanedImage(string count, ScanImage scanImage)
        {
            // Count is the preformatted position label, such as "2/5", built in
            // SetMacScanedImageArray.
            Count = count;
            ScanImage = scanImage;
            // Path is copied once. A later change to ScanImagePath appears only after the
            // controller rebuilds the array with new items.
            Path = scanImage.ScanImagePath;
        }

        // バインディング用のプロパティ
        [Export(nameof(Count))]
        public string Count { get; private set; }
        /// <summary>
        /// Export makes Count and Path key-value accessible so the item's nib bindings can read
        /// them.
        /// </summary>
        [Export(nameof(Path))]
        public string Path { get; private set; }
    }

    /// <summary>
    /// NSCollectionViewの中のViewのクラス
    /// </summary>
    [Register(nameof(ScanPreviewItemView))]
    public class ScanPreviewItemView : NSView
    {
        /// <summary>
        /// マウスオーバー検知用領域
        /// </summary>
        private NSTrackingArea trackingArea;

        /// <summary>
        /// viewが作成され、スタッフカードに追加完了後の左回転ボタン
        /// </summary>
        private NSButton leftButton;

        /// <summary>
        /// viewが作成され、スタッフカードに追加完了後の右回転ボタン
        /// </summary>
        private NSButton rightButton;

        /// <summary>
        /// viewが作成され、スタッフカードに追加完了後の削除ボタン
        /// </summary>
        private NSButton deleteButton;

        /// <summary>
        /// viewが作成され、スタッフカードに追加完了後の前に挿入ボタン
        /// </summary>
        private NSButton insertForwardButton;

        /// <summary>
        /// viewが作成され、スタッフカードに追加完了後の画像情報
        /// </summary>
        private ScanedImageView scanedImageView;

        /// <summary>
        /// ボタン背景画像
        /// </summary>
        private NSImageView buttonBackPanelView;
        
        /// <summary>
        /// nativeオーバーライド用
        /// </summary>
        /// <param name="handle"></param>
        public ScanPreviewItemView(NativeHandle handle) : base(handle)
        {
        }

        /// <summary>
        /// ビューのサイズが変更された時の処理
        /// </summary>
        /// <param name="newSize"></param>
        public override void SetFrameSize(CGSize newSize)
        {
            // A size change rebuilds the tracking area to match the new frame and hides the
            // buttons again.
            base.SetFrameSize(newSize);
            ResizeProcess();
        }
                
        /// <summary>
        /// ビューの位置が変更された時の処理
        /// </summary>
        /// <param name="newOrigin"></param>
        public override void SetFrameOrigin(CGPoint newOrigin)
        {
            // Origin changes take the same path, so items moved during a relayout also start with
            // hidden buttons.
            base.SetFrameOrigin(newOrigin);
            ResizeProcess();
        }

        /// <summary>
        /// ウィンドウのサイズが変更された時の処理
        /// </summary>
        private void ResizeProcess()
        {
            // Hiding here means the buttons reappear only when a new MouseEntered arrives from the
            // rebuilt area.
            SetTrackingArea();
            SetButtonHidden(true);
        }

        /// <summary>
        /// マウスオーバー検知用領域の設定
        /// </summary>
        private void SetTrackingArea()
        {
            // The old area is removed first so that the view only ever holds one tracking area
            // from this code.
            if (trackingArea != null)
            {
                RemoveTrackingArea(trackingArea);
            }
            // The rectangle is in the view's own coordinates, origin (0,0) with the frame's size,
            // so it covers the whole item. ActiveInKeyWindow limits enter and exit events to when
            // the window is key.
            trackingArea = new NSTrackingArea(new CGRect(new CGPoint(0, 0), Frame.Size), 
                NSTrackingAreaOptions.MouseEnteredAndExited |
                NSTrackingAreaOptions.ActiveInKeyWindow,
                this, null);
            AddTrackingArea(trackingArea);
        }
        
        /// <summary>
        /// ボタンと背景画像の表示設定
        /// </summary>
        /// <param name="hidden">非表示にするならtrue</param>
        private void SetButtonHidden(bool hidden)
        {
            // Each control is checked for null because frame changes can arrive before
            // ViewDidMoveToSuperview has looked the controls up.
            if (leftButton != null)
            {
                leftButton.Hidden = hidden;
            }
            if (rightButton != null)
            {
                rightButton.Hidden = hidden;
            }
            if (deleteButton != null)
            {
                deleteButton.Hidden = hidden;
            }
            if (insertForwardButton != null)
            {
                insertForwardButton.Hidden = hidden;
            }
            if (buttonBackPanelView != null)
            {
                buttonBackPanelView.Hidden = hidden;
            }
        }

        /// <summary>
        /// 回転の表示変更処理
        /// </summary>
        public void AdaptRotation()
        {
            // Does nothing until the image view has been found in ViewDidMoveToSuperview.
            scanedImageView?.AdaptRotation();
        }

        /// <summary>
        /// 新規登録時にコントロール追加
        /// </summary>
        public override void ViewDidMoveToSuperview()
        {
            base.ViewDidMoveToSuperview();
            // This hook also fires on removal, when Superview is null, and then nothing is looked
            // up.
            if (Superview == null)
            {
                return;
            }
            if (leftButton == null)
            {
                // Each lookup searches only the direct subviews by Identifier and runs once, while
                // its field is still null. After that the found control is reused across later
                // re-parenting.
                leftButton = Subviews.FirstOrDefault(view => view.Identifier == "LeftButton") as NSButton;
                leftButton.Image = NSImage.ImageNamed("thumbnail_rotate_left");
                leftButton.ToolTip = Resources.SCN_ROTATE_LEFT;
                
            }
            if (rightButton == null)
            {
                rightButton = Subviews.FirstOrDefault(view => view.Identifier == "RightButton") as NSButton;
                rightButton.Image = NSImage.ImageNamed("thumbnail_rotate_right");
                rightButton.ToolTip = Resources.SCN_ROTATE_RIGHT;
            }
            if (deleteButton == null)
            {
                deleteButton = Subviews.FirstOrDefault(view => view.Identifier == "DeleteButton") as NSButton;
                deleteButton.Image = NSImage.ImageNamed("thumbnail_delete");
                deleteButton.ToolTip = Resources.SCN_DELETE_IMAGE_TOOLTIP;
            }
            if (insertForwardButton == null)
            {
                insertForwardButton = Subviews.FirstOrDefault(view => view.Identifier == "InsertForwardButton") as NSButton;
                insertForwardButton.Image = NSImage.ImageNamed("thumbnail_addpages");
                insertForwardButton.ToolTip = Resources.SCN_INSERT_IMAGE_BEFORE_TOOLTIP;
            }
            if (scanedImageView == null)
            {
                scanedImageView = Subviews.FirstOrDefault(view => view.Identifier == "ScanedImageView") as ScanedImageView;
            }
            if (buttonBackPanelView == null)
            {
                buttonBackPanelView = Subviews.FirstOrDefault(view => view.Identifier == "ButtonBackPanel") as NSImageView;
            }
            // Buttons start hidden and appear only on MouseEntered.
            SetButtonHidden(true);
        }

        /// <summary>
        /// マウスがビューに入った時の処理
        /// </summary>
        /// <param name="theEvent"></param>
        public override void MouseEntered(NSEvent theEvent)
        {
            base.MouseEntered(theEvent);
            // Shows all four buttons and their background panel while the pointer is inside the
            // tracking area.
            SetButtonHidden(false);
        }

        /// <summary>
        /// マウスがビューから出た時の処理
        /// </summary>
        /// <param name="theEvent"></param>
        public override void MouseExited(NSEvent theEvent)
        {
            base.MouseExited(theEvent);
            // Hides them again when the pointer leaves, matching the state set after resizes.
            SetButtonHidden(true);
        }
    }

    /// <summary>
    /// スキャンした画像を表示するビュー
    /// </summary>
    [Register(nameof(ScanedImageView))]
    public class ScanedImageView : NSImageView
    {
        /// <summary>
        /// nativeオーバーライド用
        /// </summary>
        /// <param name="handle"></param>
        public ScanedImageView(NativeHandle handle) : base(handle)
        {
        }

        /// <summary>
        /// ビューがウィンドウに追加された時に呼ばれる
        /// </summary>
        public override void ViewDidMoveToWindow()
        {
            base.ViewDidMoveToWindow();
            // Applies the bound image's angle as soon as the view joins a window, so a rotated
            // page is drawn with its rotation from the start.
            AdaptRotation();
        }

        /// <summary>
        /// 回転の表示変更処理
        /// </summary>
        public void AdaptRotation()
        {
            // 不具合調査資料No000003対応 start
            // 回転した画像はAppKit.NSImageView.FittingSizeプロパティを使用してを元のサイズに戻して
            // ビューの画像を初期化しています。不具合調査資料では360度回転の場合、右回りにボタンを3回押下し、
            // その後に左回りにボタンを4回押下しています。
            // 回転した時に表示されているビューの画像を左回りに回転する操作を行った時、
            // ビューに表示されている画像が元のサイズに戻して表示さていることが課題になっています。
            BoundsRotation = 360 - GetBindingObject().ScanImage.Angle;
             
            // Before this check, BoundsRotation is set to 360 minus the model angle; for example,
            // Angle 90 gives 270. The version test is true for 10.14 and later 10.x versions and
            // for any major version of 11 or higher. For example, 10.13 gives false and 10.15 or
            // 12.0 gives true.
            var os = NSProcessInfo.ProcessInfo.OperatingSystemVersion; // OSのバージョン情報
            // ・Mojaveの場合、4番目の右回りを行った時に問題の現象が発生しているため、
            //   3回目の右回りの時に強制的にサイズの調整を行うことにより、回避しています。 
            // ・Catalinaの場合、回っていない問題が発生していだ。そのため、回転後強制的にサイズの調整を行う
            //   出来るだけテストケースの中、3rdPartyの動作確認を行チェックします。
            if (os.Major == 10 && os.Minor >= 14 || os.Major >= 11)
            {
                // Frame is a struct copy. Assigning it once with one extra point of height and
                // then again with the original height makes the view go through a real size change
                // and end up at its original frame.
                var frame = Frame;
                frame.Height += 1;
                Frame = frame;
                frame.Height -= 1;
                Frame = frame;
            }
            // Display redraws the view immediately instead of waiting for the next display cycle.
            Display();
            // 不具合調査資料No000003対応 end
        }
        /// <summary>
        /// Finds the MacScanedImage this image view shows through its bindings, and not through a
        /// stored reference.
        /// </summary>
        private MacScanedImage GetBindingObject()
        {
            // Walks the info of the "valuePath" binding and returns the RepresentedObject of the
            // first value that is an NSCollectionViewItem. It returns null when no entry matches
            // or the represented object is not a MacScanedImage.
            foreach (var v in GetBindingInfo(new NSString("valuePath")))
            {
                if (v.Value is NSCollectionViewItem item)
                {
                    return item.RepresentedObject as MacScanedImage;
                }
            }

            return null;
        }
    }
}
