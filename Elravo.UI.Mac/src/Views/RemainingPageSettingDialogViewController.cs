/*
 * Lets the user choose between the RemainingPageType values Iso and Coverage with two radio
 * buttons. The radio buttons are kept in step with the view model by code rather than by bindings.
 * Each radio button action writes its type into the view model, and a PropertyChanged handler sets
 * both button states whenever RemainingPageType changes. InitializeViews attaches that handler and
 * performs the first sync, so ViewModel must be set before it runs. SetBindings wires OK, Cancel
 * and the more-information link to commands and hides the link when ShowRemainingPageUrl is false.
 */
using System;
using System.ComponentModel;
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using ObjCRuntime;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Mac.Views.Custom;

namespace Elravo.UI.Mac.Views
{
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;

    #pragma warning disable confidential
    [Register("RemainingPageSettingDialogViewController")]
    public class RemainingPageSettingDialogViewController : ElravoViewControllerBase
    #pragma warning restore confidential
    {
        #region Constructors
        #pragma warning disable confidential // [For Apple]Keyword "override" report false
        public RemainingPageSettingDialogViewController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public RemainingPageSettingDialogViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }
        #pragma warning restore
        #pragma warning restore confidential

        /// <summary>
        /// Loads the view from the nib named "RemainingPageSettingDialogView" in the main bundle.
        /// </summary>
        public RemainingPageSettingDialogViewController() : base("RemainingPageSettingDialogView", NSBundle.MainBundle)
        {
            Initialize();
        }
        void Initialize()
        {
        }
        #endregion

        #pragma warning disable confidential
        new public RemainingPageSettingDialogView View
        {
            get { return (RemainingPageSettingDialogView)base.View; }
        }

        new public RemainingPageSettingDialogViewModel ViewModel
        {
            get { return (RemainingPageSettingDialogViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        /// <summary>
        /// Reports false, unlike the guidance and push workflow view controllers in this namespace.
        /// </summary>
        protected override bool IsDialogViewController
        {
            get { return false; }
        }

        protected override void InitializeViews()
        {
            RemainingPageSettingLabel.StringValue = Resources.DEV_REMPAGESETTINGS_VOLUME;
            IsoRadioButton.Title = Resources.DEV_ISO_SELECT_VOLUME;
            IsoMessageLabel.StringValue = Resources.DEV_ISO_SELECT_MESSAGE;
            UsageRadioButton.Title = Resources.DEV_USAGE_SELECT_VOLUME;
            UsageMessageLabel.StringValue = Resources.DEV_USAGE_SELECT_MESSAGE;
            RemainingPageSettingMessageLabel.StringValue = Resources.DEV_REMPAGESETTINGS_MESSAGE;
            // Builds the link title from the localized text with "..." appended.
            MoreInformationButton.Title = $"{Resources.DEV_MOREINFOMATION_VOLUME }...";
            OKButton.Title = Resources.APP_OK_FUNCTION;
            CancelButton.Title = Resources.APP_CANCEL_FUNCTION;
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            // The handler only reacts to later changes, so the buttons are set once here to match
            // the initial type.
            UpdateRadioButtonViewState();
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<RemainingPageSettingDialogViewController, RemainingPageSettingDialogViewModel>();
            set.Bind(OKButton).To(vm => vm.OkCommand);
            set.Bind(CancelButton).To(vm => vm.CancelCommand);
            set.Bind(MoreInformationButton).To(vm => vm.BrowseRemainingPageUrlCommand);
            // InvertBoolConverter flips the flag, so ShowRemainingPageUrl true gives Hidden false
            // and the link shows.
            set.Bind(MoreInformationButton).For(v => v.Hidden).To(vm => vm.ShowRemainingPageUrl).WithConversion(new InvertBoolConverter());
            set.Apply();
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Compares against nameof so that only RemainingPageType changes redraw the buttons;
            // all other properties are ignored.
            if (e.PropertyName == nameof(ViewModel.RemainingPageType))
            {
                UpdateRadioButtonViewState();
            }
        }

        private void UpdateRadioButtonViewState()
        {
            // Both states are set every time, so exactly one button is on. Coverage turns the
            // usage button on, and Iso or any other value falls to the default and turns the Iso
            // button on.
            switch (ViewModel.RemainingPageType)
            {
                case Core.ViewModels.RemainingPageType.Coverage:
                    IsoRadioButton.State = NSCellStateValue.Off;
                    UsageRadioButton.State = NSCellStateValue.On;
                    break;
                case Core.ViewModels.RemainingPageType.Iso:
                default:
                    IsoRadioButton.State = NSCellStateValue.On;
                    UsageRadioButton.State = NSCellStateValue.Off;
                    break;
            }
        }

        /// <summary>
        /// Only updates the view model; the button states follow through PropertyChanged and
        /// UpdateRadioButtonViewState.
        /// </summary>
        [Action("IsoRadioButtonAction:")]
        void IsoRadioButtonAction(NSButton sender)
        {
            ViewModel.RemainingPageType = Core.ViewModels.RemainingPageType.Iso;
        }

        [Action("UsageRadioButtonAction:")]
        void UsageRadioButtonAction(NSButton sender)
        {
            // The usage button maps to Coverage, not to a value named Usage.
            ViewModel.RemainingPageType = Core.ViewModels.RemainingPageType.Coverage;
        }
        #pragma warning restore confidential

        #region Outlets
        /// <summary>
        /// Outlets are filled by the nib loader by matching these names.
        /// </summary>
        [Outlet]
        NSButton CancelButton { get; set; }

        [Outlet]
        NSTextField IsoMessageLabel { get; set; }

        [Outlet]
        NSButton IsoRadioButton { get; set; }

        [Outlet]
        LinkButton MoreInformationButton { get; set; }

        [Outlet]
        NSButton OKButton { get; set; }

        [Outlet]
        NSTextField RemainingPageSettingLabel { get; set; }

        [Outlet]
        NSTextField RemainingPageSettingMessageLabel { get; set; }

        [Outlet]
        NSTextField UsageMessageLabel { get; set; }

        [Outlet]
        NSButton UsageRadioButton { get; set; }

        /// <summary>
        /// Disposes each outlet that is set and nulls it, so a second call finds nothing left to
        /// dispose.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if (CancelButton != null)
            {
                CancelButton.Dispose();
                CancelButton = null;
            }
            if (IsoMessageLabel != null)
            {
                IsoMessageLabel.Dispose();
                IsoMessageLabel = null;
            }
            if (IsoRadioButton != null)
            {
                IsoRadioButton.Dispose();
                IsoRadioButton = null;
            }
            if (MoreInformationButton != null)
            {
                MoreInformationButton.Dispose();
                MoreInformationButton = null;
            }
            if (OKButton != null)
            {
                OKButton.Dispose();
                OKButton = null;
            }
            if (RemainingPageSettingLabel != null)
            {
                RemainingPageSettingLabel.Dispose();
                RemainingPageSettingLabel = null;
            }
            if (RemainingPageSettingMessageLabel != null)
            {
                RemainingPageSettingMessageLabel.Dispose();
                RemainingPageSettingMessageLabel = null;
            }
            if (UsageMessageLabel != null)
            {
                UsageMessageLabel.Dispose();
                UsageMessageLabel = null;
            }
            if (UsageRadioButton != null)
            {
                UsageRadioButton.Dispose();
                UsageRadioButton = null;
            }
        }
        #endregion
    }
}
