/*
 * Drives the printer status window. It fills fixed sets of four view slots for model numbers,
 * remaining page counts, simple cartridge and tank bars, non-genuine color icons and the main
 * supply bars. The data comes from the view model's DeviceStatusDisplayObject, and the main supply
 * bars are filled through SupplyBarHelper. InitializeViews sets static texts, builds the slot
 * collections, subscribes to property and collection change events, and then fills every section
 * from the current supply collection. SetBindings uses MvvmCross to bind labels, visibility and
 * button commands. Later collection events go through UpdateDisplayObject, which clears slots or
 * rewrites them by index, and OnWindowClose detaches the handlers that InitializeViews attached.
 */
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using ObjCRuntime;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Mac.Views.Custom;
using Elravo.UI.Mac.Views.Parts;
using Elravo.UI.Resources.PCL.OEM.Controls;
using Elravo.UI.Resources.PCL.OEM.Strings;
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Strings = Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views
{
    public partial class StatusInformationDialogViewController : ElravoViewControllerBase
    {
        /// <summary>
        /// One slot of the non-genuine color row. As a struct, indexing its collection returns a
        /// copy, so code may set properties on ColorIcon but cannot reassign the field through the
        /// collection indexer.
        /// </summary>
        private struct InkTonerSupplyNonGenuineColorViewCollection
        {
            public NSImageView ColorIcon;
        }

        /// <summary>
        /// One remaining-page slot, a count label and its color icon, which
        /// UpdateRemainingPageCount and ClearRemainingPage show and hide together.
        /// </summary>
        private struct RemainingPageCountItem
        {
            public NSTextField Label;
            public NSImageView Icon;
        }

        /// <summary>
        /// One slot of the simple cartridge layout, with a color icon, a status icon and two bars
        /// for cartridge and tank quantity; slot i shows the supply at index i of
        /// InkTonerSupplyStatusDisplayObjectCollection.
        /// </summary>
        private struct SimpleCartridgeVarViewCollection
        {
            public NSImageView ColorIcon;
            public NSImageView StatusIcon;
            public SupplyBarView Cartridge;
            public SupplyBarView Tank;
        }

        #region Variables

        /// <summary>
        /// Four model-number labels kept in the same order as colorIconImageCollection;
        /// ReplaseSupplyModelNumber checks bounds against this collection only, so the two must
        /// keep the same length.
        /// </summary>
        private Collection<NSTextField> supplyModelNumberCollection;

        private Collection<NSImageView> colorIconImageCollection;

        /// <summary>
        /// Four slots; ReplaseRemainingPage drops supplies at index 4 or higher through its Count
        /// check.
        /// </summary>
        private Collection<RemainingPageCountItem> remainingPageCountViewCollection;

        /// <summary>
        /// Assigned in InitializeCartridge, the last step of InitializeViews; UpdateDisplayObject
        /// calls Add, Replace and AllClear on it.
        /// </summary>
        private SupplyBarHelper supplyBarHelper;

        private Collection<SimpleCartridgeVarViewCollection> simpleCartridgeVarViewCollection;

        /// <summary>
        /// Filled in collection order by ReplaseInkTonerSupplyNonGenuineColor, not by event index.
        /// </summary>
        private Collection<InkTonerSupplyNonGenuineColorViewCollection> inkTonerSupplyNonGenuineColorViewCollection;

        #endregion Variables

        #region Constructors

        // Called when created from unmanaged code
        public StatusInformationDialogViewController(NativeHandle handle) : base(handle)
        {
            // Each constructor calls Initialize, whose body is empty, so construction adds nothing
            // beyond the base constructor; view setup lives in InitializeViews.
            Initialize();
        }

        // Called when created directly from a XIB file
        [Export("initWithCoder:")]
        public StatusInformationDialogViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        // Call to load from the XIB/NIB file
        public StatusInformationDialogViewController() : base("StatusInformationDialogView", NSBundle.MainBundle)
        {
            Initialize();
        }

        // Shared initialization code
        void Initialize()
        {
        }

        #endregion Constructors

        #region Properties

        public new StatusInformationDialogView View
        {
            // Hard cast of the base view; it throws InvalidCastException if the loaded root view
            // is of another type.
            get { return (StatusInformationDialogView)base.View; }
        }

        public new StatusInformationDialogViewModel ViewModel
        {
            get
            {
                // Hard cast on read, while the setter stores any value in the base property, so a
                // view model of the wrong type only fails when it is next read.
                return (StatusInformationDialogViewModel)base.ViewModel;
            }

            set
            {
                base.ViewModel = value;
            }
        }

        /// <summary>
        /// Always false; the base class reads this value.
        /// </summary>
        protected override bool IsDialogViewController { get => false; }

        #endregion Properties

        #region Override methods

        /// <summary>
        /// Order matters here. The slot collections are built before the event subscriptions and
        /// the Initialize calls, because each handler indexes into them. WantsLayer is set before
        /// Layer is read, since AppKit gives a view its backing layer only once WantsLayer is true.
        /// </summary>
        protected override void InitializeViews()
        {
            // ボーダー
            BorderLine.WantsLayer = true;
            // The border color is a string from the Colors resource, converted to NSColor and then
            // to CGColor for the layer.
            BorderLine.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.BorderLine).CGColor;
            // ソリューションリンクボタン
            StatusLinkButton.Title = Strings.Resources.DEV_ACCESS_ONLINE_HELP_TOOLTIP;
            // ボーダー
            BorderLine2.WantsLayer = true;
            BorderLine2.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.BorderLine).CGColor;
            // ボーダー
            BorderLine3.WantsLayer = true;
            BorderLine3.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.BorderLine).CGColor;
            // BoCLOG設定関連
            BOCLogSettingButton.Title = Strings.Resources.DEV_BOCLOG_SETTING_FUNCTION + StringUtil.HorizontalEllipsis;
            // ノーマル構成 - カートリッジ容量タイトル
            CartridgeLabel.StringValue = Strings.Resources.DEV_CARTRIDGE_VOLUME;
            // ノーマル構成 - タンク容量
            TankLabel.StringValue = Strings.Resources.DEV_SUBTANK_VOLUME;
            // ノーマル構成コレクション
            simpleCartridgeVarViewCollection = new Collection<SimpleCartridgeVarViewCollection>()
            {
                new SimpleCartridgeVarViewCollection()
                {
                    ColorIcon = SupplyBarColorIconImage1,
                    StatusIcon = CartridgeStatusIconImage1,
                    Cartridge = CartridgeBarView1,
                    Tank = TankBarView1
                },
                new SimpleCartridgeVarViewCollection()
                {
                    ColorIcon = SupplyBarColorIconImage2,
                    StatusIcon = CartridgeStatusIconImage2,
                    Cartridge = CartridgeBarView2,
                    Tank = TankBarView2
                },
                new SimpleCartridgeVarViewCollection()
                {
                    ColorIcon = SupplyBarColorIconImage3,
                    StatusIcon = CartridgeStatusIconImage3,
                    Cartridge = CartridgeBarView3,
                    Tank = TankBarView3
                },
                new SimpleCartridgeVarViewCollection()
                {
                    ColorIcon = SupplyBarColorIconImage4,
                    StatusIcon = CartridgeStatusIconImage4,
                    Cartridge = CartridgeBarView4,
                    Tank = TankBarView4
                },
            };
            // Borders are set once here; ClearSimpleCartridge only toggles Hidden and leaves
            // Border as set.
            foreach (SimpleCartridgeVarViewCollection collection in simpleCartridgeVarViewCollection)
            {
                collection.Cartridge.Border = true;
                collection.Tank.Border = true;
            }
            // サプライボタン
            BuyOnlineButton.Title = Strings.Resources.DEV_BUY_CARTRIDGE_FUNCTION;
            // EWS起動リンク
            OpenEWSButton.Title = Strings.Resources.APP_ALLSETTING_FUNCTION;
            // 残印刷可能枚数
            RemainingPageMessageLabel.StringValue = Strings.Resources.DEV_REMPAGE_MESSAGE;
            // 残印刷可能枚数（コメント）
            RemainingPageAnnotationMessageLabel.StringValue = Strings.Resources.DEV_REMPAGE_ANNOTATION_MESSAGE;
            //残印刷可能枚数設定
            RemainingPageSettingButton.Title = Strings.Resources.DEV_REMPAGESETTINGS_FUNCTION + StringUtil.HorizontalEllipsis;
            // 消耗品型番
            supplyModelNumberCollection = new Collection<NSTextField>()
            {
                SupplyModelNumber1,
                SupplyModelNumber2,
                SupplyModelNumber3,
                SupplyModelNumber4
            };
            // 消耗品型番表示用のアイコン
            colorIconImageCollection = new Collection<NSImageView>()
            {
                ColorIconImage1,
                ColorIconImage2,
                ColorIconImage3,
                ColorIconImage4
            };
            // 残印刷可能枚数コレクション
            remainingPageCountViewCollection = new Collection<RemainingPageCountItem>()
            {
                new RemainingPageCountItem()
                {
                    // The order of these items decides which label shows the supply at each
                    // collection index.
                    Label =  RemainingPageValueLabel1,
                    Icon = RemainingPageColorImage1
                },
                new RemainingPageCountItem()
                {
                    Label =  RemainingPageValueLabel2,
                    Icon = RemainingPageColorImage2
                },
                new RemainingPageCountItem()
                {
                    Label =  RemainingPageValueLabel3,
                    Icon = RemainingPageColorImage3
                },
                new RemainingPageCountItem()
                {
                    Label =  RemainingPageValueLabel4,
                    Icon = RemainingPageColorImage4
                }
            };
            // 非純正カートリッジまたは非純正インク容器使用
            InkTonerSupplyNonGenuineColorStatusMessage.StringValue = Strings.Resources.DEV_SUPPLY_NONGENUINE_MESSAGE;
            // Only the icons are collected; the message text is set once above and its visibility
            // is bound in SetBindings.
            inkTonerSupplyNonGenuineColorViewCollection = new Collection<InkTonerSupplyNonGenuineColorViewCollection>()
            {
                new InkTonerSupplyNonGenuineColorViewCollection()
                {
                    ColorIcon =  InkTonerSupplyNonGenuineColorIcon1
                },
                new InkTonerSupplyNonGenuineColorViewCollection()
                {
                    ColorIcon =  InkTonerSupplyNonGenuineColorIcon2
                },
                new InkTonerSupplyNonGenuineColorViewCollection()
                {
                    ColorIcon =  InkTonerSupplyNonGenuineColorIcon3
                },
                new InkTonerSupplyNonGenuineColorViewCollection()
                {
                    ColorIcon =  InkTonerSupplyNonGenuineColorIcon4
                }
            };
            // キャンセルボタン
            CloseButton.Title = Strings.Resources.APP_CLOSE_FUNCTION;

            // Each += here has a matching -= in OnWindowClose. A new subscription needs the same
            // pairing, or the view model keeps calling into this controller after the window
            // closes.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            ViewModel.DeviceStatusDisplayObject.PropertyChanged += DeviceStatusDisplayObject_PropertyChanged;
            // Both collections share UpdateDisplayObject. The type tests in each Replase method
            // let an item update only the sections that expect its class, while supplyBarHelper
            // receives the items of either collection.
            ViewModel.DeviceStatusDisplayObject.InkTonerSupplyStatusDisplayObjectCollection.CollectionChanged += UpdateDisplayObject;
            ViewModel.DeviceStatusDisplayObject.InkTonerSupplyNonGenuineDisplayObjectCollection.CollectionChanged += UpdateDisplayObject;

            // 残印刷可能枚数
            RemainingPageHelpLinkButton.Hidden = true;

            // These calls read the current state once; later changes arrive through the handlers
            // above. InitializeCartridge runs last because it is where supplyBarHelper gets
            // assigned.
            UpdateStatusStackView();
            UpdateSupplyViewHiddenStatus();
            InitializeSupplyModelNumber(ViewModel.DeviceStatusDisplayObject);
            InitializeRemainingPage(ViewModel.DeviceStatusDisplayObject);
            InitializeSimpleCartridge(ViewModel.DeviceStatusDisplayObject);
            InitializeInkTonerSupplyNonGenuineColor(ViewModel.DeviceStatusDisplayObject);
            ChangeSupplyViewPriority();
            InitializeCartridge();
        }

        private void UpdateStatusStackView()
        {
            // In AppKit stack views, 1000 means must-hold and 0 means not-visible. The link button
            // therefore stays in the stack when a solution URL exists and is detached otherwise,
            // which collapses its space.
            float priority = ViewModel.DeviceStatusDisplayObject.ExistsSolutionUrl ? 1000f : 0f;
            StatusStackView.SetVisibilityPriority(priority, StatusLinkButton);
        }

        /// <summary>
        /// Hidden when either condition holds. For example, ShowInkTonerInfo true with IsOffline
        /// true still hides the view. Every collection change and every IsOffline change recomputes
        /// it.
        /// </summary>
        private void UpdateSupplyViewHiddenStatus()
        {
            // オフライン中はプリンタ情報を表示しない.
            SupplyView.Hidden = !ViewModel.ShowInkTonerInfo || ViewModel.DeviceStatusDisplayObject.IsOffline;
        }

        /// <summary>
        /// Pairs each main bar with its status icon and color icon in a SupplyBarViewContainer,
        /// turns on bar borders, and gives the four containers to a new SupplyBarHelper before
        /// filling them.
        /// </summary>
        private void InitializeCartridge()
        {
            // サプライ情報一個ずつまとめる
            Collection<SupplyBarViewContainer> containerCollection = new Collection<SupplyBarViewContainer>()
            {
                new SupplyBarViewContainer(SupplyBarView1, SupplyStatusIcon1, SupplyColorIconImage1),
                new SupplyBarViewContainer(SupplyBarView2, SupplyStatusIcon2, SupplyColorIconImage2),
                new SupplyBarViewContainer(SupplyBarView3, SupplyStatusIcon3, SupplyColorIconImage3),
                new SupplyBarViewContainer(SupplyBarView4, SupplyStatusIcon4, SupplyColorIconImage4),
            };

            foreach (var container in containerCollection)
            {
                container.BarView.Border = true;
            }

            // Outlets are connected only after the nib loads, so the containers and the helper can
            // only be built from within InitializeViews.
            supplyBarHelper = new SupplyBarHelper() { SupplyBarViewContainerCollection = containerCollection };

            InitializeDisplayObject();
        }

        // ビューモデルとの初期表示（途中で外部からの変更もある）
        // コレクションを処理するとき、各サプライごとに処理するようにして添字でアクセスしないように注意
        private void InitializeDisplayObject()
        {
            // Each supply is passed as a one-item collection with its index, the same shape a
            // Replace collection event delivers, so the first fill and later updates use the same
            // helper call.
            int index = 0;
            foreach (InkTonerSupplyStatusDisplayObject displayObject in ViewModel.DeviceStatusDisplayObject.InkTonerSupplyStatusDisplayObjectCollection)
            {
                supplyBarHelper.Replace(index, new Collection<InkTonerSupplyStatusDisplayObject> { displayObject });
                index++;
            }
        }


        private void InitializeInkTonerSupplyNonGenuineColor(DeviceStatusDisplayObject deviceStatusDisplayObject)
        {
            int index = 0;
            // Each pass ends in a full redraw of the icon row from the whole collection, so the
            // final state matches the collection however many items there are.
            foreach (InkTonerSupplyGenuineStatusDisplayObject displayObject in deviceStatusDisplayObject.InkTonerSupplyNonGenuineDisplayObjectCollection)
            {
                ReplaseInkTonerSupplyNonGenuineColor(index, new Collection<InkTonerSupplyGenuineStatusDisplayObject> { displayObject });
                index++;
            }
        }

        /// <summary>
        /// The index does not pick a slot. After the type check, every icon is hidden. The method
        /// returns if index is past the four slots or ShowNonGenuineMessage is false; otherwise it
        /// shows icons for the whole collection in order. Example: three items with the flag true
        /// give icons 1 to 3 with their ColorIconPath images and icon 4 hidden.
        /// </summary>
        private void ReplaseInkTonerSupplyNonGenuineColor(int index, IList list)
        {
            // Items from the supply status collection fail this test and leave the row as it was.
            if (!(list[0] is InkTonerSupplyGenuineStatusDisplayObject))
            {
                return;
            }

            ClearInkTonerSupplyNonGenuineColorCollection();

            // When ShowNonGenuineMessage is false, the row stays fully hidden after the clear
            // above.
            if (inkTonerSupplyNonGenuineColorViewCollection.Count() <= index || !ViewModel.DeviceStatusDisplayObject.ShowNonGenuineMessage)
            {
                return;
            }

            int i = 0;
            foreach (InkTonerSupplyGenuineStatusDisplayObject displayObject in ViewModel.DeviceStatusDisplayObject.InkTonerSupplyNonGenuineDisplayObjectCollection)
            {
                // Items beyond the fourth slot are not shown.
                if (inkTonerSupplyNonGenuineColorViewCollection.Count() <= i)
                {
                    break;
                }
                // NSImage.ImageNamed returns null when no image has that name, which leaves the
                // icon blank but visible.
                inkTonerSupplyNonGenuineColorViewCollection[i].ColorIcon.Image = NSImage.ImageNamed(displayObject.ColorIconPath);
                inkTonerSupplyNonGenuineColorViewCollection[i].ColorIcon.Hidden = false;
                i++;
            }
        }

        private void ClearInkTonerSupplyNonGenuineColorCollection()
        {
            foreach (InkTonerSupplyNonGenuineColorViewCollection collection in inkTonerSupplyNonGenuineColorViewCollection)
            {
                collection.ColorIcon.Hidden = true;
            }
        }

        /// <summary>
        /// Unlike InitializeSupplyModelNumber, no clear runs first, so slots beyond the
        /// collection's count keep the state they already have.
        /// </summary>
        private void InitializeSimpleCartridge(DeviceStatusDisplayObject deviceStatusDisplayObject)
        {
            int index = 0;
            foreach (InkTonerSupplyStatusDisplayObject displayObject in deviceStatusDisplayObject.InkTonerSupplyStatusDisplayObjectCollection)
            {
                ReplaseSimpleCartridge(index, new Collection<InkTonerSupplyStatusDisplayObject> { displayObject });
                index++;
            }
        }

        /// <summary>
        /// ShowSimpleCartridge recomputes only the container's visibility. The loop then hides the
        /// color icons and both bars, but leaves the status icons unchanged.
        /// </summary>
        private void ClearSimpleCartridge()
        {
            ShowSimpleCartridge();

            foreach (SimpleCartridgeVarViewCollection collection in simpleCartridgeVarViewCollection)
            {
                collection.ColorIcon.Hidden = true;
                collection.Cartridge.Hidden = true;
                collection.Tank.Hidden = true;
            }
        }

        /// <summary>
        /// Reads only list[0] as the item for position index and ignores any further items. Returns
        /// without changes if that item is not a supply status object, index is past the four
        /// slots, or ShowSimpleCartridgeSupplyInfo is false.
        /// </summary>
        private void ReplaseSimpleCartridge(int index, IList list)
        {
            // リストの中に1つのデータしか入っていないことを前提としたもの
            if (!(list[0] is InkTonerSupplyStatusDisplayObject displayObject) || simpleCartridgeVarViewCollection.Count() <= index || !ViewModel.DeviceStatusDisplayObject.ShowSimpleCartridgeSupplyInfo)
            {
                return;
            }

            simpleCartridgeVarViewCollection[index].ColorIcon.Image = NSImage.ImageNamed(displayObject.ColorIconPath);
            simpleCartridgeVarViewCollection[index].ColorIcon.Hidden = false;

            // Both bars get the same false first argument and the supply's ShortName, each with
            // its own current and maximum quantity.
            simpleCartridgeVarViewCollection[index].Cartridge.Update(false, displayObject.ShortName, displayObject.SimpleCartridgeResidualQuantity, displayObject.SimpleCartridgeMaxResidualQuantity);
            simpleCartridgeVarViewCollection[index].Tank.Update(false, displayObject.ShortName, displayObject.TankResidualQuantity, displayObject.TankMaxResidualQuantity);

            // The status icon follows SupplyStatus.SupplyStatusType.ID, mapped to an image by
            // UpdateSupplyStatusIcon.
            UpdateSupplyStatusIcon(simpleCartridgeVarViewCollection[index].StatusIcon, displayObject.SupplyStatus.SupplyStatusType.ID);

            ShowSimpleCartridge();
        }

        /// <summary>
        /// SetBindings binds the same flag to SimpleCartridgeSupplyBarView.Hidden, so the binding
        /// and this method agree.
        /// </summary>
        private void ShowSimpleCartridge()
        {
            // ノーマル構成時は表示しない
            SimpleCartridgeSupplyBarView.Hidden = !ViewModel.DeviceStatusDisplayObject.ShowSimpleCartridgeSupplyInfo;
        }

        /// <summary>
        /// Maps the ID to a SupplyStatusType through DeviceStatusService. EmptyOrError and
        /// NeedSupply share the empty icon, NearEmptyOrWarning shows the low icon, None shows the
        /// unknown icon, and any other type hides the view. A null imageView is ignored.
        /// </summary>
        private void UpdateSupplyStatusIcon(NSImageView imageView, string iD)
        {
            if (imageView == null) { return; }

            SupplyStatusType type = DeviceStatusService.GetSupplyStatusType(iD);

            switch (type)
            {
                case SupplyStatusType.EmptyOrError:
                case SupplyStatusType.NeedSupply:
                    imageView.Image = NSImage.ImageNamed("ink_empty");
                    imageView.Hidden = false;
                    break;
                case SupplyStatusType.NearEmptyOrWarning:
                    imageView.Image = NSImage.ImageNamed("ink_low");
                    imageView.Hidden = false;
                    break;
                case SupplyStatusType.None:
                    imageView.Image = NSImage.ImageNamed("ink_unknown");
                    imageView.Hidden = false;
                    break;
                default:
                    imageView.Hidden = true;
                    break;
            }

        }

        /// <summary>
        /// 消耗品情報の表示優先度の変更
        /// </summary>
        private void ChangeSupplyViewPriority()
        {
            // 751 is one above AppKit's default-high priority of 750, so in the normal layout this
            // trailing constraint beats default-high constraints. When the simple cartridge layout
            // is shown, the value 1 lets almost any other constraint override it.
            ConstraintSpplyBarTrailing.Priority = (float)(ViewModel.DeviceStatusDisplayObject.ShowSimpleCartridgeSupplyInfo ? 1 : 751);

        }

        #region Remaining Page

        /// <summary>
        /// Runs again whenever RemainingPageType changes and overwrites each slot that has a
        /// supply; slots past the collection's count are left untouched.
        /// </summary>
        private void InitializeRemainingPage(DeviceStatusDisplayObject deviceStatusDisplayObject)
        {
            int index = 0;
            foreach (InkTonerSupplyStatusDisplayObject displayObject in deviceStatusDisplayObject.InkTonerSupplyStatusDisplayObjectCollection)
            {
                ReplaseRemainingPage(index, new Collection<InkTonerSupplyStatusDisplayObject> { displayObject });
                index++;
            }
        }

        private void ClearRemainingPage()
        {
            // The section's visibility still follows ShowRemainingPage while its items are being
            // hidden.
            ShowRemainingPage();

            foreach (RemainingPageCountItem collection in remainingPageCountViewCollection)
            {
                collection.Label.Hidden = true;
                collection.Icon.Hidden = true;
            }
        }

        /// <summary>
        /// The icon image is set before the switch. A RemainingPageType other than Iso or Coverage
        /// updates the image but leaves the label text and visibility as they were.
        /// </summary>
        private void ReplaseRemainingPage(int index, IList list)
        {
            // リストの中に1つのデータしか入っていないことを前提としたもの
            if (!(list[0] is InkTonerSupplyStatusDisplayObject displayObject) || remainingPageCountViewCollection.Count() <= index)
            {
                return;
            }

            remainingPageCountViewCollection[index].Icon.Image = NSImage.ImageNamed(displayObject.ColorIconPath);

            // Iso reads IsoLifePageCounts and Coverage reads CoverageLifePageCounts; both are
            // strings passed straight to the label.
            switch (ViewModel.RemainingPageType)
            {
                case RemainingPageType.Iso:
                    UpdateRemainingPageCount(remainingPageCountViewCollection[index], displayObject.IsoLifePageCounts);
                    break;
                case RemainingPageType.Coverage:
                    UpdateRemainingPageCount(remainingPageCountViewCollection[index], displayObject.CoverageLifePageCounts);
                    break;
                default:
                    break;
            }

            ShowRemainingPage();
        }

        /// <summary>
        /// Label and icon share one rule: a null or empty count hides both. For example, "" hides
        /// the pair and "120" shows it.
        /// </summary>
        private void UpdateRemainingPageCount(RemainingPageCountItem item, string count)
        {
            item.Label.StringValue = count;
            item.Label.Hidden = string.IsNullOrEmpty(count);
            item.Icon.Hidden = string.IsNullOrEmpty(count);
        }

        /// <summary>
        /// BorderLineView follows the same flag. SetBindings also binds both views to
        /// ShowRemainingPage, so either path gives the same visibility.
        /// </summary>
        private void ShowRemainingPage()
        {
            bool hideRemainingPage = !ViewModel.ShowRemainingPage;
            RemainingPageView.Hidden = hideRemainingPage;
            BorderLineView.Hidden = hideRemainingPage;
        }

        #endregion Remaining Page

        #region 消耗品型番

        /// <summary>
        /// Hides all labels and icons first, so slots with no supply at their index stay hidden,
        /// then refills from index 0.
        /// </summary>
        private void InitializeSupplyModelNumber(DeviceStatusDisplayObject deviceStatusDisplayObject)
        {
            ClearSupplyModelNumber();

            int index = 0;
            foreach (InkTonerSupplyStatusDisplayObject displayObject in deviceStatusDisplayObject.InkTonerSupplyStatusDisplayObjectCollection)
            {
                ReplaseSupplyModelNumber(index, new Collection<InkTonerSupplyStatusDisplayObject> { displayObject });
                index++;
            }
        }

        private void ClearSupplyModelNumber()
        {
            foreach (NSTextField textField in supplyModelNumberCollection)
            {
                textField.Hidden = true;
            }
            foreach (NSImageView imageView in colorIconImageCollection)
            {
                imageView.Hidden = true;
            }
        }

        private void ReplaseSupplyModelNumber(int index, IList list)
        {
            // リストの中に1つのデータしか入っていないことを前提としたもの
            if (!(list[0] is InkTonerSupplyStatusDisplayObject displayObject) || supplyModelNumberCollection.Count() <= index)
            {
                return;
            }

            // When SupplyStatus is null, the null-conditional gives null text and the label stays
            // hidden.
            supplyModelNumberCollection[index].StringValue = displayObject.SupplyStatus?.SupplyModelNumber;
            supplyModelNumberCollection[index].Hidden = string.IsNullOrEmpty(displayObject.SupplyStatus?.SupplyModelNumber);

            colorIconImageCollection[index].Image = NSImage.ImageNamed(displayObject.ColorIconPath);
            // Icon visibility depends on ColorIconPath alone, whether or not a model number
            // exists.
            colorIconImageCollection[index].Hidden = string.IsNullOrEmpty(displayObject.ColorIconPath);
        }

        #endregion

        protected override void SetBindings()
        {
            // Bindings added to this set take effect at set.Apply at the end of the method.
            var set = this.CreateBindingSet<StatusInformationDialogViewController, StatusInformationDialogViewModel>();
            // ステータス
            set.Bind(StatusIconImage).For(v => v.Image).To(vm => vm.DeviceStatusDisplayObject.StatusLargeIcon).WithConversion(new IconNameToNSImageConverter());
            set.Bind(StatusMessageLabel).For(v => v.StringValue).To(vm => vm.DeviceStatusDisplayObject.StatusMessage);
            // ソリューションリンクボタン
            set.Bind(StatusLinkButton).For("Activated").To(vm => vm.DeviceStatusDisplayObject.BrowseSolutionUrlCommand);
            // InvertBoolConverter turns each Show or Exists flag into a Hidden value: true shows
            // the view and false hides it.
            set.Bind(StatusLinkButton).For(v => v.Hidden).To(vm => vm.DeviceStatusDisplayObject.ExistsSolutionUrl).WithConversion(new InvertBoolConverter());
            // サプライ情報
            set.Bind(SupplyVolumeLabel).For(v => v.StringValue).To(vm => vm.DeviceStatusDisplayObject.SupplyVolumeLabel);
            // The volume label, the main bar view and the simple cartridge view each follow a
            // separate flag, so each can appear or hide independently.
            set.Bind(SupplyVolumeLabel).For(v => v.Hidden).To(vm => vm.DeviceStatusDisplayObject.ShowSupplyInfo).WithConversion(new InvertBoolConverter());
            set.Bind(SupplyBarView).For(v => v.Hidden).To(vm => vm.DeviceStatusDisplayObject.ShowInkTonerSupplyInfo).WithConversion(new InvertBoolConverter());
            // ノーマル構成
            set.Bind(SimpleCartridgeSupplyBarView).For(v => v.Hidden).To(vm => vm.DeviceStatusDisplayObject.ShowSimpleCartridgeSupplyInfo).WithConversion(new InvertBoolConverter());
            set.Bind(SupplyCartridgeModelLabel).For(v => v.StringValue).To(vm => vm.SupplyCartridgeModelLabel);
            set.Bind(SupplyCartridgeModelLabel).For(v => v.Hidden).To(vm => vm.DeviceStatusDisplayObject.HasSupplyModelNumber).WithConversion(new InvertBoolConverter());
            // Online購入
            set.Bind(PurchaseButton).For(v => v.Hidden).To(vm => vm.ShowSupplyLink).WithConversion(new InvertBoolConverter());
            set.Bind(PurchaseButton).For("Activated").To(vm => vm.BrowseSupplyUrlCommand);
            // オンライン購入リンク
            set.Bind(BuyOnlineButton).For(v => v.Hidden).To(vm => vm.ShowSupplyLink).WithConversion(new InvertBoolConverter());
            set.Bind(BuyOnlineButton).For("Activated").To(vm => vm.BrowseSupplyUrlCommand);
            // 残印刷可能枚数
            set.Bind(BorderLineView).For(v => v.Hidden).To(vm => vm.ShowRemainingPage).WithConversion(new InvertBoolConverter());
            set.Bind(RemainingPageView).For(v => v.Hidden).To(vm => vm.ShowRemainingPage).WithConversion(new InvertBoolConverter());
            set.Bind(RemainingPageAnnotationMessageView).For(v => v.Hidden).To(vm => vm.ShowRemainingPageAnnotation).WithConversion(new InvertBoolConverter());
            set.Bind(RemainingPageLabel).For(v => v.StringValue).To(vm => vm.RemainingPageLabel);
            // Bindings without For, here and for CloseButton, use the default target of the view
            // type; the others bind the Activated event to a command.
            set.Bind(RemainingPageHelpLinkButton).To(vm => vm.BrowseRemainingPageUrlCommand);
            set.Bind(RemainingPageSettingButton).For("Activated").To(vm => vm.ShowRemainingPageSettingCommand);
            // Close
            set.Bind(CloseButton).To(vm => vm.CloseCommand);
            // Open EWS
            set.Bind(OpenEWSButton).For("Activated").To(vm => vm.OpenEWSCommand);
            set.Bind(OpenEWSButton).For(v => v.Hidden).To(vm => vm.DeviceStatusDisplayObject.ShowOpenEWSbutton).WithConversion(new InvertBoolConverter());
            // BoCLOG設定
            set.Bind(BOCLogSettingView).For(v => v.Hidden).To(vm => vm.DeviceStatusDisplayObject.ShowBOCLogSetting).WithConversion(new InvertBoolConverter());
            // The BOC log view and two border views share ShowBOCLogSetting, so they appear and
            // disappear together.
            set.Bind(BorderLineView2).For(v => v.Hidden).To(vm => vm.DeviceStatusDisplayObject.ShowBOCLogSetting).WithConversion(new InvertBoolConverter());
            set.Bind(BorderLineView3).For(v => v.Hidden).To(vm => vm.DeviceStatusDisplayObject.ShowBOCLogSetting).WithConversion(new InvertBoolConverter());
            set.Bind(BOCLogSettingButton).For("Activated").To(vm => vm.ShowBOCLogSettingCommand);
            // 非純正カートリッジまたは非純正インク容器使用
            set.Bind(InkTonerSupplyNonGenuineColorStatusMessage).For(v => v.Hidden).To(vm => vm.DeviceStatusDisplayObject.ShowNonGenuineMessage).WithConversion(new InvertBoolConverter());
            set.Bind(InkTonerSupplyNonGenuineColorStatusView).For(v => v.Hidden).To(vm => vm.DeviceStatusDisplayObject.ShowNonGenuineMessage).WithConversion(new InvertBoolConverter());

            set.Apply();
        }

        // ビューモデルの値に変更がある場合の表示の更新
        private void UpdateDisplayObject(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Reset clears every section and the helper. Add and Replace rewrite the slot at
            // NewStartingIndex in each section and pass NewItems to the helper. Remove and Move
            // fall to default and change nothing here.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Reset:
                    // The outer supply view's visibility is recomputed before the slot updates in
                    // each handled case.
                    UpdateSupplyViewHiddenStatus();
                    ClearSupplyModelNumber();
                    ClearRemainingPage();
                    ClearSimpleCartridge();
                    ClearInkTonerSupplyNonGenuineColorCollection();
                    supplyBarHelper.AllClear();
                    break;
                case NotifyCollectionChangedAction.Add:
                    UpdateSupplyViewHiddenStatus();
                    // Each Replase method reads only NewItems[0] and skips it if its class or
                    // index does not fit that section.
                    ReplaseSupplyModelNumber(e.NewStartingIndex, e.NewItems);
                    ReplaseRemainingPage(e.NewStartingIndex, e.NewItems);
                    ReplaseSimpleCartridge(e.NewStartingIndex, e.NewItems);
                    ReplaseInkTonerSupplyNonGenuineColor(e.NewStartingIndex, e.NewItems);
                    supplyBarHelper.Add(e.NewStartingIndex, e.NewItems);
                    break;
                case NotifyCollectionChangedAction.Replace:
                    UpdateSupplyViewHiddenStatus();
                    ReplaseSupplyModelNumber(e.NewStartingIndex, e.NewItems);
                    ReplaseRemainingPage(e.NewStartingIndex, e.NewItems);
                    ReplaseSimpleCartridge(e.NewStartingIndex, e.NewItems);
                    ReplaseInkTonerSupplyNonGenuineColor(e.NewStartingIndex, e.NewItems);
                    supplyBarHelper.Replace(e.NewStartingIndex, e.NewItems);
                    break;
                default:
                    break;
            }
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // Only RemainingPageType is handled; the remaining page slots are rewritten from
                // the other count source.
                case nameof(StatusInformationDialogViewModel.RemainingPageType):
                    //表示種別切り替え
                    InitializeRemainingPage(ViewModel.DeviceStatusDisplayObject);
                    break;
            }
        }

        private void DeviceStatusDisplayObject_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // A binding also drives StatusLinkButton.Hidden from this flag; this case updates
                // the stack view's visibility priority as well.
                case nameof(DeviceStatusDisplayObject.ExistsSolutionUrl):
                    UpdateStatusStackView();
                    break;
                case nameof(DeviceStatusDisplayObject.ShowSimpleCartridgeSupplyInfo):
                    ChangeSupplyViewPriority();
                    break;
                case nameof(DeviceStatusDisplayObject.IsOffline):
                    UpdateSupplyViewHiddenStatus();
                    break;
            }
        }

        protected override void OnWindowClose()
        {
            // Detaches the same four handlers attached in InitializeViews, so later view model
            // changes no longer reach these views.
            base.OnWindowClose();
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            ViewModel.DeviceStatusDisplayObject.PropertyChanged -= DeviceStatusDisplayObject_PropertyChanged;
            ViewModel.DeviceStatusDisplayObject.InkTonerSupplyStatusDisplayObjectCollection.CollectionChanged -= UpdateDisplayObject;
            ViewModel.DeviceStatusDisplayObject.InkTonerSupplyNonGenuineDisplayObjectCollection.CollectionChanged -= UpdateDisplayObject;
        }
        #endregion
    }
}
