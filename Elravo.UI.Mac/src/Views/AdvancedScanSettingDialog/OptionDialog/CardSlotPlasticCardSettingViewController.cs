/*
 * Drives the card-slot plastic card option page of the advanced scan settings. It localizes the
 * labels, picks a guidance image by card mode, and shows face and back sample images that follow
 * the view model's binding direction, rotation and back-invert settings. InitializeViews
 * subscribes to the view model's PropertyChanged event and fills the face and back image lists,
 * and every later redraw goes through UpdateCardSamplePreview, which reads those lists. User input
 * flows into the view model: the radio buttons and popup write its properties directly, and the
 * invert checkbox goes through an MvvmCross binding. The PropertyChanged events that follow
 * refresh the radio states and the preview, and OnWindowClose removes the subscription.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using AppKit;
using CoreGraphics;
using Foundation;
using MvvmCross.Binding.BindingContext;
using ObjCRuntime;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog
{
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
    /// <summary>
    /// Registers the class with the Objective-C runtime under this name, so the nib's outlets and
    /// actions connect to this class.
    /// </summary>
    [Register("CardSlotPlasticCardSettingViewController")]
    public class CardSlotPlasticCardSettingViewController : ElravoViewControllerBase
    {
        /// <summary>
        /// 回転設定を変化させる画像の List
        /// </summary>
        private List<NSImageView> faceSampleImageViewList;

        /// <summary>
        /// Rotate Invert を行う画像の List
        /// </summary>
        private List<NSImageView> backSampleImageViewList;

        /// <summary>
        /// RotateDegree と NSImageView の Bounds をどの程度回転させれば実現できるかを記述した Dictionary
        /// </summary>
        private static Dictionary<Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types.RotateDegree, int> RotateDegreeTable = new Dictionary<
            Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types.RotateDegree, int>()
            {
                {  Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types.RotateDegree.ROTATE_CLOCKWISE_0, 0  },
                {  Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types.RotateDegree.ROTATE_CLOCKWISE_90, 270  },
                {  Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types.RotateDegree.ROTATE_CLOCKWISE_180, 180  },
                {  Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types.RotateDegree.ROTATE_CLOCKWISE_270, 90  },
            };
            
        #region コンストラクタ

        /// <summary>
        /// There are three construction paths. This one wraps an existing native handle, the next
        /// runs when the controller is decoded from a nib, and the parameterless one loads the
        /// "CardSlotPlasticCardSettingView" nib from the main bundle. All three call Initialize,
        /// which has an empty body.
        /// </summary>
        public CardSlotPlasticCardSettingViewController(NativeHandle handle) : base(handle)
        {
            // 初期化
            Initialize();
        }
		
        [Export ("initWithCoder:")]
        public CardSlotPlasticCardSettingViewController (NSCoder coder) : base (coder)
        {
            // 初期化
            Initialize();
        }
		
        public CardSlotPlasticCardSettingViewController () : base ("CardSlotPlasticCardSettingView", NSBundle.MainBundle)
        {
            // 初期化
            Initialize();
        }

        private void Initialize()
        {
            
        }

        #endregion


        #region ViewModels の公開
        
        /// <summary>
        /// このビューコントローラと関連づけられたビュー
        /// </summary>
        /// <value>The view.</value>
        public new CardSlotPlasticCardSettingView View
        {
            // Hides the base View with a typed version; the cast throws InvalidCastException if
            // the loaded view is of another class.
            get { return (CardSlotPlasticCardSettingView)base.View; }
        }
        
        /// <summary>
        /// データバインディングされているビューモデル
        /// </summary>
        /// <value>The view model.</value>
        public new CardSlotPlasticCardSettingViewModel ViewModel
        {
            // The getter casts the base ViewModel, so every member that reads ViewModel assumes
            // the bound view model is of this type; the setter stores into the base property
            // unchanged.
            get { return (CardSlotPlasticCardSettingViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        #endregion

        /// <summary>
        /// Overrides the base flag with false, marking this controller as not a dialog view
        /// controller.
        /// </summary>
        protected override bool IsDialogViewController => false;

        /// <summary>
        /// Order matters here. The PropertyChanged handler is attached first, and both image lists
        /// must be filled before UpdateCardSamplePreview runs at the end, because that method
        /// iterates them and would throw on a null list. Label and button texts come from the
        /// localized Resources strings.
        /// </summary>
        protected override void InitializeViews()
        {
            // Paired with the removal in OnWindowClose; without that removal the view model would
            // keep a reference to this controller and keep calling its handler.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;

            ImageRotationLabel.StringValue = Resources.SCN_ROTATE_IMAGE;
            InvertCheckBox.Title = Resources.SCN_ROTATE_IMAGE_AUTO_ROTATE_REAR_IMAGE_180;
            ImageBindingDirectionLabel.StringValue = Resources.SCN_BINDING_METHOD;
            DirectionHorizontalRadioButton.Title = Resources.SCN_BINDING_METHOD_HORIZONTAL;
            DirectionVerticalRadioButton.Title = Resources.SCN_BINDING_METHOD_VERTICAL;
            SampleImageLabel.StringValue = Resources.SCN_SAMPLE_IMAGE;

            // The guidance image depends on the card mode. Any mode other than the card-slot or ADS-4 mode
            // gets the generic image.
            switch (ViewModel.CurrentPlasticCardMode)
            {
                case CardSlotPlasticCardSettingViewModel.PlasticCardMode.CardSlotPlasticCard:
                    CardSlotGuidanceImage.Image = NSImage.ImageNamed("setting_cardslot_mds3");
                    break;
                case CardSlotPlasticCardSettingViewModel.PlasticCardMode.ADFPlasticCardForADS4:
                    CardSlotGuidanceImage.Image = NSImage.ImageNamed("setting_cardslot_ads4");
                    break;
                default:
                    CardSlotGuidanceImage.Image = NSImage.ImageNamed("setting_cardslot");
                    break;
            }

            // Each list holds one image view per layout combination (horizontal or vertical
            // container by horizontal or vertical inner view), so a rotation can be applied to all
            // four whether or not they are currently hidden.
            faceSampleImageViewList = new List<NSImageView>()
            {
                HorizontalHorizontalFaceSampleImage,
                HorizontalVerticalFaceSampleImage,
                VerticalHorizontalFaceSampleImage,
                VerticalVerticalFaceSampleImage,
            };

            backSampleImageViewList = new List<NSImageView>()
            {
                HorizontalHorizontalBackSampleImage,
                HorizontalVerticalBackSampleImage,
                VerticalHorizontalBackSampleImage,
                VerticalVerticalBackSampleImage,
            };

            // Face and back views get fixed artwork here; afterwards only their rotation changes.
            foreach (var e in faceSampleImageViewList)
            {
                e.Image = NSImage.ImageNamed("setting_sample_card_face");
            }

            foreach (var e in backSampleImageViewList)
            {
                e.Image = NSImage.ImageNamed("setting_sample_card_back");
            }

            // Brings the radio buttons, popup and preview in line with the view model's values at
            // load time, since the PropertyChanged handler reacts only to later changes.
            UpdateRadioButtonState();
            InitializePopupButton();
            UpdateCardSamplePreview();
        }

        protected override void SetBindings()
        {
            // Only the invert checkbox is data-bound; the radio buttons and the popup are kept in
            // sync by hand through their actions and the PropertyChanged handler.
            var bindingSet = this.CreateBindingSet<CardSlotPlasticCardSettingViewController, CardSlotPlasticCardSettingViewModel>();
            
            // Binds the checkbox State to PlasticCardInvertBack; a PropertyChanged for that
            // property then redraws the back sample images through ViewModel_PropertyChanged.
            bindingSet.Bind(InvertCheckBox).For(v => v.State).To(vm => vm.PlasticCardInvertBack);
            bindingSet.Apply();
        }

        protected override void OnWindowClose()
        {
            // Base cleanup runs first. Then the handler added in InitializeViews is detached, so
            // later view model changes no longer touch this controller's views.
            base.OnWindowClose();
            
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        /// <summary>
        /// Routes view model changes to redraws. A change of the 2-in-1 method updates both the
        /// radio buttons and the preview. A change of the back-invert flag or the selected rotation
        /// affects only the images, so only the preview is redrawn. Other property names are
        /// ignored.
        /// </summary>
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.PlasticCardScan2in1Method))
            {
                UpdateRadioButtonState();
                UpdateCardSamplePreview();
            }

            if (e.PropertyName == nameof(ViewModel.PlasticCardInvertBack) || e.PropertyName == nameof(ViewModel.SelectedRotateDegree))
            {
                UpdateCardSamplePreview();
            }
        }

        /// <summary>
        /// 縦横のラジオボタンの状態を更新する
        /// </summary>
        private void UpdateRadioButtonState()
        {
            // Sets the two radio buttons as a mutually exclusive pair: FRONT_ON_LEFT turns on
            // horizontal, and FRONT_ON_TOP turns on vertical. Any other method value leaves both
            // states unchanged.
            switch (ViewModel.PlasticCardScan2in1Method)
            {
                case Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types.Scan2in1Method.FRONT_ON_LEFT:
                    DirectionHorizontalRadioButton.State = NSCellStateValue.On;
                    DirectionVerticalRadioButton.State = NSCellStateValue.Off;
                    break;
                case Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types.Scan2in1Method.FRONT_ON_TOP:
                    DirectionHorizontalRadioButton.State = NSCellStateValue.Off;
                    DirectionVerticalRadioButton.State = NSCellStateValue.On;
                    break;
            }
        }

        private void InitializePopupButton()
        {
            // Clearing first prevents duplicate items if this runs more than once. Item i of the
            // popup is item i of RotateDegreeDisplayObjectCollection, and
            // ImageRotationPopupButtonAction relies on that order to map a selection back.
            ImageRotaionPopupButton.RemoveAllItems();
            var displayNames = ViewModel.RotateDegreeDisplayObjectCollection.Select(e => e.DisplayName).ToArray();
            ImageRotaionPopupButton.AddItems(displayNames);
            // The initial selection is the position of SelectedRotateDegree found by IndexOf,
            // which is -1 when that object is not in the collection.
            ImageRotaionPopupButton.SelectItem(ViewModel.RotateDegreeDisplayObjectCollection.IndexOf(ViewModel.SelectedRotateDegree));
        }

        /// <summary>
        /// ViewModel の設定に従ってカードのサンプル画像を更新する
        /// </summary>
        private void UpdateCardSamplePreview()
        {
            // 1. 使用する View を切り替える
            
            switch (ViewModel.PlasticCardScan2in1Method)
            {
                // FRONT_ON_LEFT shows the horizontal container and hides the vertical one. Inside
                // it, 0 and 180 degrees share one sample view, and the quarter turns 90 and 270
                // share the other, so exactly one inner view stays visible. A method matching
                // neither case leaves visibility as it was, but the rotation below is still
                // applied.
                case Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types.Scan2in1Method.FRONT_ON_LEFT:
                    HorizontalCardSampleView.Hidden = false;
                    VerticalCardSampleView.Hidden = true;
                    switch (ViewModel.SelectedRotateDegree.RotateDegree)
                    {
                        case Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types.RotateDegree.ROTATE_CLOCKWISE_0:
                        case Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types.RotateDegree.ROTATE_CLOCKWISE_180:
                            HorizontalHorizontalSampleView.Hidden = false;
                            HorizontalVerticalSampleView.Hidden = true;
                            break;
                        case Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types.RotateDegree.ROTATE_CLOCKWISE_90:
                        case Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types.RotateDegree.ROTATE_CLOCKWISE_270:
                            HorizontalHorizontalSampleView.Hidden = true;
                            HorizontalVerticalSampleView.Hidden = false;
                            break;
                    }
                    
                    break;
                // FRONT_ON_TOP makes the same choice inside the vertical container.
                case Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types.Scan2in1Method.FRONT_ON_TOP:
                    HorizontalCardSampleView.Hidden = true;
                    VerticalCardSampleView.Hidden = false;
                    switch (ViewModel.SelectedRotateDegree.RotateDegree)
                    {
                        case Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types.RotateDegree.ROTATE_CLOCKWISE_0:
                        case Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types.RotateDegree.ROTATE_CLOCKWISE_180:
                            VerticalHorizontalSampleView.Hidden = false;
                            VerticalVerticalSampleView.Hidden = true;
                            break;
                        case Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types.RotateDegree.ROTATE_CLOCKWISE_90:
                        case Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types.RotateDegree.ROTATE_CLOCKWISE_270:
                            VerticalHorizontalSampleView.Hidden = true;
                            VerticalVerticalSampleView.Hidden = false;
                            break;
                    }
                    
                    break;
            }

            // 2. 回転設定を変化させる
            var rotateDegree = (nfloat)RotateDegreeTable[ViewModel.SelectedRotateDegree.RotateDegree];

            // The table lookup needs the selected degree to be one of its four keys; otherwise the
            // indexer throws KeyNotFoundException. It maps clockwise degrees to BoundsRotation
            // values: 0 to 0, 90 to 270, 180 to 180 and 270 to 90. All four face views get the
            // same value, whether visible or not.
            foreach (var e in faceSampleImageViewList)
            {
                e.BoundsRotation = rotateDegree;
                // Runs after the rotation is set and before Display redraws the view.
                SetFrameIfNeeded(e);
                e.Display();
            }
            
            // 180度回転する
            rotateDegree = ViewModel.PlasticCardInvertBack ? rotateDegree + 180 : rotateDegree;
            // 360 度を超えたら戻してやる
            rotateDegree = rotateDegree <= 360 ? rotateDegree : rotateDegree - 360;
            
            // Back images add the invert turn before the wrap. For example, ROTATE_CLOCKWISE_90
            // gives 270, plus 180 makes 450, which exceeds 360 and becomes 90.
            // ROTATE_CLOCKWISE_180 with invert gives exactly 360, which the <= test keeps as 360
            // rather than 0. Without invert, the back gets the same rotation as the face.
            foreach (var e in backSampleImageViewList)
            {
                e.BoundsRotation = rotateDegree;
                SetFrameIfNeeded(e);
                e.Display();
            }
        }

        /// <summary>
        /// Sets the frame one point taller and then back to its original height, so the net frame
        /// is unchanged but the view receives two frame changes. This happens only on macOS 10.14
        /// or later, or any major version 11 and above; on older systems the method does nothing.
        /// </summary>
        private void SetFrameIfNeeded(NSImageView imageView)
        {
            var version = NSProcessInfo.ProcessInfo.OperatingSystemVersion;
            if ((version.Major == 10 && version.Minor >= 14) || (version.Major >= 11))
            {
                var frame = imageView.Frame; 
                frame.Height += 1;
                imageView.Frame = frame;
                frame.Height -= 1;
                imageView.Frame = frame;
            }
        }

        #region Designerプロパティの公開
        /// <summary>
        /// Outlets are connected from the nib by name and are null before the view is loaded, so
        /// any member that uses them must run after loading.
        /// </summary>
        [Outlet]
        AppKit.NSImageView CardSlotGuidanceImage { get; set; }

        [Outlet]
        AppKit.NSButton DirectionHorizontalRadioButton { get; set; }

        [Outlet]
        AppKit.NSButton DirectionVerticalRadioButton { get; set; }

        [Outlet]
        AppKit.NSView HorizontalCardSampleView { get; set; }

        [Outlet]
        AppKit.NSImageView HorizontalHorizontalBackSampleImage { get; set; }

        [Outlet]
        AppKit.NSImageView HorizontalHorizontalFaceSampleImage { get; set; }

        [Outlet]
        AppKit.NSView HorizontalHorizontalSampleView { get; set; }

        [Outlet]
        AppKit.NSImageView HorizontalVerticalBackSampleImage { get; set; }

        [Outlet]
        AppKit.NSImageView HorizontalVerticalFaceSampleImage { get; set; }

        [Outlet]
        AppKit.NSView HorizontalVerticalSampleView { get; set; }

        [Outlet]
        AppKit.NSTextField ImageBindingDirectionLabel { get; set; }

        [Outlet]
        AppKit.NSView ImageBindingDirectionView { get; set; }

        /// <summary>
        /// The outlet name is the property name as spelled here, so renaming the property requires
        /// the same change in the nib.
        /// </summary>
        [Outlet]
        AppKit.NSPopUpButton ImageRotaionPopupButton { get; set; }

        [Outlet]
        AppKit.NSTextField ImageRotationLabel { get; set; }

        [Outlet]
        AppKit.NSView ImageRotationSettingView { get; set; }

        [Outlet]
        AppKit.NSView ImageSampleView { get; set; }

        [Outlet]
        AppKit.NSButton InvertCheckBox { get; set; }

        [Outlet]
        AppKit.NSTextField SampleImageLabel { get; set; }

        [Outlet]
        AppKit.NSView VerticalCardSampleView { get; set; }

        [Outlet]
        AppKit.NSImageView VerticalHorizontalBackSampleImage { get; set; }

        [Outlet]
        AppKit.NSImageView VerticalHorizontalFaceSampleImage { get; set; }

        [Outlet]
        AppKit.NSView VerticalHorizontalSampleView { get; set; }

        [Outlet]
        AppKit.NSImageView VerticalVerticalBackSampleImage { get; set; }

        [Outlet]
        AppKit.NSImageView VerticalVerticalFaceSampleImage { get; set; }

        [Outlet]
        AppKit.NSView VerticalVerticalSampleView { get; set; }
        #endregion
        
        #region Designerアクションの実装

        /// <summary>
        /// The radio actions only write the view model. The buttons' visible states are then set by
        /// UpdateRadioButtonState when the PropertyChanged for PlasticCardScan2in1Method arrives.
        /// </summary>
        [Action("DirectionHorizontalRadioButtonAction:")]
        void DirectionHorizontalRadioButtonAction(NSButton sender)
        {
            ViewModel.PlasticCardScan2in1Method = Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types.Scan2in1Method.FRONT_ON_LEFT;
        }

        [Action("DirectionVerticalRadioButtonAction:")]
        void DirectionVerticalRadioButtonAction(NSButton sender)
        {
            ViewModel.PlasticCardScan2in1Method = Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types.Scan2in1Method.FRONT_ON_TOP;
        }

        [Action("ImageRotationPopupButtonAction:")]
        void ImageRotationPopupButtonAction(NSPopUpButton sender)
        {
            // The popup index is used directly as a position in
            // RotateDegreeDisplayObjectCollection. This works because InitializePopupButton added
            // the items in the same order. With no item selected, the index is -1, which is out of
            // range for the indexer.
            var index = (int)ImageRotaionPopupButton.IndexOfSelectedItem;
            ViewModel.SelectedRotateDegree = ViewModel.RotateDegreeDisplayObjectCollection[index];
        }
        
        #endregion

        /// <summary>
        /// Disposes each outlet's managed wrapper and clears the property. The null checks mean
        /// that a second call, or an outlet that was never connected, is skipped.
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            if (CardSlotGuidanceImage != null)
            {
                CardSlotGuidanceImage.Dispose ();
                CardSlotGuidanceImage = null;
            }

            if (DirectionHorizontalRadioButton != null)
            {
                DirectionHorizontalRadioButton.Dispose ();
                DirectionHorizontalRadioButton = null;
            }

            if (DirectionVerticalRadioButton != null)
            {
                DirectionVerticalRadioButton.Dispose ();
                DirectionVerticalRadioButton = null;
            }
            
            if (HorizontalCardSampleView != null)
            {
                HorizontalCardSampleView.Dispose ();
                HorizontalCardSampleView = null;
            }
            
            if (HorizontalHorizontalBackSampleImage != null)
            {
                HorizontalHorizontalBackSampleImage.Dispose ();
                HorizontalHorizontalBackSampleImage = null;
            }
            
            if (HorizontalHorizontalFaceSampleImage != null)
            {
                HorizontalHorizontalFaceSampleImage.Dispose ();
                HorizontalHorizontalFaceSampleImage = null;
            }
            
            if (HorizontalHorizontalSampleView != null)
            {
                HorizontalHorizontalSampleView.Dispose ();
                HorizontalHorizontalSampleView = null;
            }
            
            if (HorizontalVerticalBackSampleImage != null)
            {
                HorizontalVerticalBackSampleImage.Dispose ();
                HorizontalVerticalBackSampleImage = null;
            }
            
            if (HorizontalVerticalFaceSampleImage != null)
            {
                HorizontalVerticalFaceSampleImage.Dispose ();
                HorizontalVerticalFaceSampleImage = null;
            }
            
            if (HorizontalVerticalSampleView != null)
            {
                HorizontalVerticalSampleView.Dispose ();
                HorizontalVerticalSampleView = null;
            }
            
            if (ImageBindingDirectionLabel != null)
            {
                ImageBindingDirectionLabel.Dispose ();
                ImageBindingDirectionLabel = null;
            }
            
            if (ImageBindingDirectionView != null)
            {
                ImageBindingDirectionView.Dispose ();
                ImageBindingDirectionView = null;
            }
            
            if (ImageRotaionPopupButton != null)
            {
                ImageRotaionPopupButton.Dispose ();
                ImageRotaionPopupButton = null;
            }
            
            if (ImageRotationLabel != null)
            {
                ImageRotationLabel.Dispose ();
                ImageRotationLabel = null;
            }
            
            if (ImageRotationSettingView != null)
            {
                ImageRotationSettingView.Dispose ();
                ImageRotationSettingView = null;
            }
            
            if (ImageSampleView != null)
            {
                ImageSampleView.Dispose ();
                ImageSampleView = null;
            }
            
            if (InvertCheckBox != null)
            {
                InvertCheckBox.Dispose ();
                InvertCheckBox = null;
            }
            
            if (VerticalCardSampleView != null)
            {
                VerticalCardSampleView.Dispose ();
                VerticalCardSampleView = null;
            }
            
            if (VerticalHorizontalBackSampleImage != null)
            {
                VerticalHorizontalBackSampleImage.Dispose ();
                VerticalHorizontalBackSampleImage = null;
            }
            
            if (VerticalHorizontalFaceSampleImage != null)
            {
                VerticalHorizontalFaceSampleImage.Dispose ();
                VerticalHorizontalFaceSampleImage = null;
            }
            
            if (VerticalHorizontalSampleView != null)
            {
                VerticalHorizontalSampleView.Dispose ();
                VerticalHorizontalSampleView = null;
            }
            
            if (VerticalVerticalBackSampleImage != null)
            {
                VerticalVerticalBackSampleImage.Dispose ();
                VerticalVerticalBackSampleImage = null;
            }
            
            if (VerticalVerticalFaceSampleImage != null)
            {
                VerticalVerticalFaceSampleImage.Dispose ();
                VerticalVerticalFaceSampleImage = null;
            }
            
            if (VerticalVerticalSampleView != null)
            {
                VerticalVerticalSampleView.Dispose ();
                VerticalVerticalSampleView = null;
            }
            
            if (SampleImageLabel != null)
            {
                SampleImageLabel.Dispose ();
                SampleImageLabel = null;
            }
        }
    }
}
