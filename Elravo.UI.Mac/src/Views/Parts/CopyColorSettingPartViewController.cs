/*
 * Drives the copy colour panel, which has a colour button, a mono button, a title label, two icons
 * and a warning icon. InitializeViews fills in the background, texts and images, and SetBindings
 * ties the controls to CopyColorSettingPartViewModel. The two buttons bind their State to the same
 * ColorModeChecked value through RemoveBackGroudColorConverter, each with its own CopyColorMode as
 * the parameter. The converter works out each button's state from that one value and the button's
 * own mode. Pressing either button runs its own command, and the warning icon is hidden while the
 * view model reports IsValid.
 */
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Converters;
using ObjCRuntime;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Resources.PCL.OEM.Controls;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views.Parts
{
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
    /// <summary>
    /// コピー機能の色設定を行うViewのビューコントローラーです
    /// </summary>
    [Register("CopyColorSettingPartViewController")]
    public class CopyColorSettingPartViewController : ElravoViewControllerBase
    {
        public CopyColorSettingPartViewController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        /// <summary>
        /// Used when the controller is unarchived through initWithCoder:.
        /// </summary>
        [Export("initWithCoder:")]
        public CopyColorSettingPartViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// Loads the CopyColorSettingPartView xib from the main bundle.
        /// </summary>
        public CopyColorSettingPartViewController() : base("CopyColorSettingPartView", NSBundle.MainBundle)
        {
            Initialize();
        }

        /// <summary>
        /// Has no body; every constructor calls it, so setup placed here runs however the
        /// controller is created.
        /// </summary>
        void Initialize()
        {
        }

        /// <summary>
        /// Hides the base View; the cast requires the xib's root view to be a
        /// CopyColorSettingPartView, or reading it throws InvalidCastException.
        /// </summary>
        public new CopyColorSettingPartView View
        {
            get
            {
                return (CopyColorSettingPartView)base.View;
            }
        }

        /// <summary>
        /// Hides the base ViewModel; the getter's cast throws InvalidCastException if a view model
        /// of another type was assigned.
        /// </summary>
        public new CopyColorSettingPartViewModel ViewModel
        {
            get
            {
                return (CopyColorSettingPartViewModel)base.ViewModel;
            }

            set
            {
                base.ViewModel = value;
            }
        }

        /// <summary>
        /// False marks this as an embedded panel, unlike the continue dialog controller, which
        /// returns true.
        /// </summary>
        protected override bool IsDialogViewController
        {
            get
            {
                return false;
            }
        }

        protected override void InitializeViews()
        {
            // Uses the same MainBackground colour string as the parent copy capabilities view, so
            // the panel blends into it.
            View.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.MainBackground);

            // The label text is the colour type caption followed by the colon-and-space suffix.
            ColorSettingTitle.StringValue = Resources.PRT_COLO_TYPE + StringUtil.ColonAndSpace;
            // Only the button titles are set here; their checked state comes from the bindings.
            ColorSettingButton.Title = Resources.PRT_COLO_TYPE_COLOR;
            MonoSettingButton.Title = Resources.PRT_COLO_TYPE_MONO;

            // Images are looked up by name in the app bundle, and a missing name leaves the image
            // view empty.
            StatusIcon.Image = NSImage.ImageNamed("top_status_warning");
            IconColorRadio.Image = NSImage.ImageNamed("setting_colorscan");
            IconMonoRadio.Image = NSImage.ImageNamed("setting_monoscan");
        }

        protected override void SetBindings()
        {
            // The typed binding set lets the lambdas below name controller and view model members,
            // and each button gets two bindings: one for its State and one that runs a command on
            // Activated.
            var bindingSet = this.CreateBindingSet<CopyColorSettingPartViewController, CopyColorSettingPartViewModel>();

            // Erorr マーク情報
            bindingSet.Bind(StatusIcon).For(v => v.Hidden).To(vm => vm.IsValid);

            // カラー選択ボタンの状態
            bindingSet.Bind(ColorSettingButton).For(v => v.State).To(vm => vm.ColorModeChecked).WithConversion(new RemoveBackGroudColorConverter(), Elravo.Common.Descriptor.Element.CopyColorMode.COLORMODE_COLOR);

            // 白黒or白黒以外の選択をViewModelに返す
            bindingSet.Bind(ColorSettingButton).For("Activated").To(vm => vm.ChangeRemoveBackgroundStatusToColorCommand);

            // 白黒選択ボタンの状態
            bindingSet.Bind(MonoSettingButton).For(v => v.State).To(vm => vm.ColorModeChecked).WithConversion(new RemoveBackGroudColorConverter(), Elravo.Common.Descriptor.Element.CopyColorMode.COLORMODE_MONO);

            // 白黒or白黒以外の選択をViewModelに返す
            bindingSet.Bind(MonoSettingButton).For("Activated").To(vm => vm.ChangeRemoveBackgroundStatusToMonoCommand);

            // None of the bindings above take effect until Apply, so any Bind added after this
            // call would not be applied by it.
            bindingSet.Apply();
        }

        /// <summary>
        /// Outlet names must match the connections in the xib.
        /// </summary>
        [Outlet]
        NSButton ColorSettingButton { get; set; }

        [Outlet]
        NSTextField ColorSettingTitle { get; set; }

        /// <summary>
        /// Icon beside the colour button; its image is set once in InitializeViews and is not
        /// bound.
        /// </summary>
        [Outlet]
        NSImageView IconColorRadio { get; set; }

        [Outlet]
        NSImageView IconMonoRadio { get; set; }

        [Outlet]
        NSButton MonoSettingButton { get; set; }

        /// <summary>
        /// Visible only while IsValid is false, through the Hidden binding.
        /// </summary>
        [Outlet]
        NSImageView StatusIcon { get; set; }

        /// <summary>
        /// Disposes each outlet and clears it; the null checks let it run again without touching
        /// already released outlets.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if (ColorSettingButton != null)
            {
                ColorSettingButton.Dispose();
                ColorSettingButton = null;
            }

            if (ColorSettingTitle != null)
            {
                ColorSettingTitle.Dispose();
                ColorSettingTitle = null;
            }

            if (IconColorRadio != null)
            {
                IconColorRadio.Dispose();
                IconColorRadio = null;
            }

            if (IconMonoRadio != null)
            {
                IconMonoRadio.Dispose();
                IconMonoRadio = null;
            }

            if (MonoSettingButton != null)
            {
                MonoSettingButton.Dispose();
                MonoSettingButton = null;
            }

            if (StatusIcon != null)
            {
                StatusIcon.Dispose();
                StatusIcon = null;
            }
        }
    }
}
