/*
 * Lets the user pick a copy enlargement/reduction mode from four radio buttons bound to the view
 * model's CurrentEnlargeReduce, choose a paper-size scale from a popup, and enter a custom scale
 * from 25 to 400 with a text field and a stepper. The text field and stepper are kept in step
 * through two exported key-value properties that both read ViewModel.CustomScale, with change
 * notifications raised for the other key on each write. InitializeViews sets titles and the
 * stepper range and, when paper-size scales exist, fills the popup and subscribes to the view
 * model's PropertyChanged. That handler refreshes the two keys, rebuilds the popup and clamps the
 * typed value when custom ratio mode is left. OnWindowClose removes the subscription.
 */
using System;
using System.ComponentModel;
using System.Linq;
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Resources.PCL.OEM.Controls;
using Elravo.UI.Resources.PCL.OEM.Strings;
using Strings = Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views.Parts
{
    [Register("CopyScaleSettingPartViewController")]
    public partial class CopyScaleSettingPartViewController : ElravoViewControllerBase
    {
        #region Lifecycle

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="handle">The handle</param>
        public CopyScaleSettingPartViewController(ObjCRuntime.NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        /// <summary>
        /// Constructor for YAMM
        /// </summary>
        /// <param name="coder">The coder.</param>
        [Export("initWithCoder:")]
        public CopyScaleSettingPartViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public CopyScaleSettingPartViewController() : base("CopyScaleSettingPartView", NSBundle.MainBundle)
        {
            Initialize();
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        private void Initialize()
        {
        }

        #endregion Lifecycle

        #region IMvxView

        /// <summary>
        /// Gets the view.
        /// </summary>
        /// <value>The view.</value>
        public new CopyScaleSettingPartView View
        {
            get { return (CopyScaleSettingPartView)base.View; }
        }

        /// <summary>
        /// Gets or sets the view model.
        /// </summary>
        /// <value>
        /// The view model.
        /// </value>
        public new CopyScaleSettingPartViewModel ViewModel
        {
            get { return (CopyScaleSettingPartViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }
        #endregion IMvxView

        protected override bool IsDialogViewController
        {
            get => false;
        }

        /// <summary>
        /// Exported so Cocoa key-value observing can read it; the setter stores into CustomScale
        /// and brackets that with change notices for the text-field key, so observers of
        /// CustomScaleForTextField re-read the new value.
        /// </summary>
        [Export("CustomScaleForStepper")]
        public int CustomScaleForStepper
        {
            get => ViewModel.CustomScale;
            set
            {
                WillChangeValue("CustomScaleForTextField");
                ViewModel.CustomScale = value;
                DidChangeValue("CustomScaleForTextField");
            }
        }

        /// <summary>
        /// The getter reads the view model, but the setter only pushes the value into the stepper
        /// and announces a change of the stepper key; it does not write CustomScale itself.
        /// </summary>
        [Export("CustomScaleForTextField")]
        public int CustomScaleForTextField
        {
            get => ViewModel.CustomScale;
            set
            {
                WillChangeValue("CustomScaleForStepper");
                CustomScaleStepper.IntValue = value;
                DidChangeValue("CustomScaleForStepper");
            }
        }

        #region Override Method

        protected override void InitializeViews()
        {
            // Set background color
            View.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.MainBackground);

            // Assign event for custom ratio gist text field
            CustomScaleTextField.ChangedEventHandler += (object sender, EventArgs e) =>
            {
                // The chained assignment runs right to left: the text field's integer first goes
                // through the CustomScaleForTextField setter, updating the stepper, and then the
                // same value is stored into ViewModel.CustomScale.
                ViewModel.CustomScale = CustomScaleForTextField = CustomScaleTextField.IntValue;
            };

            // Label String
            EqualScaleButton.Title = Strings.Resources.CPY_SAME_SCALE;
            PaperSizeScaleButton.Title = Strings.Resources.CPY_FIXED_MAGNIFICATION;
            FitToPageScaleButton.Title = Strings.Resources.CPY_FIT_TO_PAGE;
            CustomRatioScaleButton.Title = Strings.Resources.CPY_CUSTOM_MAGNIFICATION;
            PaperSizeScaleDetailTitle.StringValue = Strings.Resources.CPY_MAGNIFICATION + StringUtil.ColonAndSpace;
            // The stepper cannot leave 25..400, while typed values outside it are clamped only
            // when custom ratio mode is left, in ViewModel_PropertyChanged.
            CustomScaleStepper.MaxValue = 400d;
            CustomScaleStepper.MinValue = 25d;
            SettingNameLabel.StringValue = Strings.Resources.CPY_ENLARGE_REDUCE + StringUtil.ColonAndSpace;
            CopyScaleExclusionIcon.Image = NSImage.ImageNamed("top_status_warning");

            // Create specific setting pop up button control
            if (ViewModel.PaperSizeScaleCollection.Count == 0)
            {
                // With no paper-size scales the popup stays unfilled and PropertyChanged is never
                // subscribed, so the key refreshes and clamping in ViewModel_PropertyChanged do
                // not run.
                return;
            }
            SetupSpecificSettingCombox();
            
            // Attach property changed event
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        protected override void SetBindings()
        {
            // Create binding set use for binding data context to controller.
            var set = this.CreateBindingSet<CopyScaleSettingPartViewController, CopyScaleSettingPartViewModel>();

            // Binding icon
            set.Bind(CopyScaleExclusionIcon).For(v => v.Hidden).To(vm => vm.IsValid);
            // The warning icon is hidden while IsValid is true, and its tooltip shows
            // ErrorMessage.
            set.Bind(CopyScaleExclusionIcon).For(v => v.ToolTip).To(vm => vm.ErrorMessage);

            // Bind Radio button
            set.Bind(EqualScaleButton).For(v => v.State).To(vm => vm.CurrentEnlargeReduce).WithConversion(
                new EnlargeReduceToNSCellStatusConverter(), CopySettingValidator.EnlargeReduceType.COPYENLARGEREDUCETYPE_EQUAL);
            // Each radio button's state is converted from CurrentEnlargeReduce with that button's
            // own mode passed as the converter parameter, and clicking it runs the command for
            // that mode.
            set.Bind(EqualScaleButton).For("Activated").To(vm => vm.ChangeScaleStatusToEqualCommand);

            set.Bind(PaperSizeScaleButton).For(v => v.State).To(vm => vm.CurrentEnlargeReduce).WithConversion(
                new EnlargeReduceToNSCellStatusConverter(), CopySettingValidator.EnlargeReduceType.COPYENLARGEREDUCETYPE_PAPERSIZESCALE);
            set.Bind(PaperSizeScaleButton).For("Activated").To(vm => vm.ChangeScaleStatusToPaperSizeScaleCommand);

            set.Bind(FitToPageScaleButton).For(v => v.State).To(vm => vm.CurrentEnlargeReduce).WithConversion(
                new EnlargeReduceToNSCellStatusConverter(), CopySettingValidator.EnlargeReduceType.COPYENLARGEREDUCETYPE_FITTOPAGE);
            set.Bind(FitToPageScaleButton).For("Activated").To(vm => vm.ChangeScaleStatusToFitToPageCommand);

            set.Bind(CustomRatioScaleButton).For(v => v.State).To(vm => vm.CurrentEnlargeReduce).WithConversion(
                new EnlargeReduceToNSCellStatusConverter(), CopySettingValidator.EnlargeReduceType.COPYENLARGEREDUCETYPE_RATIO);
            set.Bind(CustomRatioScaleButton).For("Activated").To(vm => vm.ChangeScaleStatusToRatioCommand);
            set.Bind(PaperSizeScaleDetail).For(v => v.StringValue).To(vm => vm.PaperSizeScaleTxt);

            // Bind enable status with shouldset.
            set.Bind(PaperSizeScalePopupButton).For(v => v.Enabled).To(vm => vm.PaperSizeScaleShouldSet);
            // PaperSizeScaleShouldSet drives both the popup's Enabled state and the text colour of
            // the magnification title and detail; RatioShouldSet drives the text field and stepper
            // in the same way.
            set.Bind(PaperSizeScaleDetailTitle).For(v => v.TextColor).To(vm => vm.PaperSizeScaleShouldSet).WithConversion(new BooleanToDisableTextColorConverter(), null);
            set.Bind(PaperSizeScaleDetail).For(v => v.TextColor).To(vm => vm.PaperSizeScaleShouldSet).WithConversion(new BooleanToDisableTextColorConverter(), null);
            set.Bind(CustomScaleTextField).For(v => v.Enabled).To(vm => vm.RatioShouldSet);
            set.Bind(CustomScaleStepper).For(v => v.Enabled).To(vm => vm.RatioShouldSet);
            
            set.Apply();
        }
        #endregion Override Method

        /// <summary>
        /// Setup specific setting combobox
        /// </summary>
        private void SetupSpecificSettingCombox()
        {
            // Clearing first lets this run again on every mode change without duplicating items.
            PaperSizeScalePopupButton.RemoveAllItems();
            
            foreach (CopyScaleSettingPartViewModel.PaperSizeScaleObject paramObj in ViewModel.PaperSizeScaleCollection)
            {
                PaperSizeScalePopupButton.AddItem(paramObj.DisplayName);
            }

            // Selects by title, so display names need to be unique for the shown selection to
            // match SelectedPaperSizeScale.
            PaperSizeScalePopupButton.SelectItem(ViewModel.SelectedPaperSizeScale.DisplayName);
        }

        /// <summary>
        /// ViewModel property change event handler.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The e.</param>
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Raising will/did notices without a new value forces observers of both exported keys
            // to re-read CustomScale after the view model changes it.
            if(e.PropertyName == nameof(ViewModel.CustomScale))
            {
                WillChangeValue("CustomScaleForStepper");
                DidChangeValue("CustomScaleForStepper");
                WillChangeValue("CustomScaleForTextField");
                DidChangeValue("CustomScaleForTextField");
            }

            if (e.PropertyName == nameof(ViewModel.CurrentEnlargeReduce))
            {
                // The popup is rebuilt and re-selected on every mode change.
                SetupSpecificSettingCombox();

                if (ViewModel.CurrentEnlargeReduce != CopySettingValidator.EnlargeReduceType.COPYENLARGEREDUCETYPE_RATIO &&
                    CustomRatioScaleButton.State != NSCellStateValue.On)
                {
                    // Leaving custom ratio mode clamps the typed value to 25..400. For example,
                    // 520 becomes 400 and 10 becomes 25. Text that is not an integer is left as
                    // it is.
                    if (int.TryParse(CustomScaleTextField.StringValue, out int typedScale) && typedScale > 400)
                    {
                        // As in the text-field handler, the chain sets the field first, then the
                        // stepper through CustomScaleForTextField, then the view model.
                        ViewModel.CustomScale = CustomScaleForTextField = CustomScaleTextField.IntValue = 400;
                    }
                    else if (int.TryParse(CustomScaleTextField.StringValue, out typedScale) && typedScale < 25)
                    {
                        ViewModel.CustomScale = CustomScaleForTextField = CustomScaleTextField.IntValue = 25;
                    }
                }
            }
        }


        partial void PopupButtonSelect(NSPopUpButton sender)
        {
            // Maps the chosen title back to a scale object by the first equal DisplayName; if none
            // matches, SelectedPaperSizeScale becomes null before the command runs.
            string selectedItemTitle = sender.SelectedItem.Title;
            ViewModel.SelectedPaperSizeScale = ViewModel.PaperSizeScaleCollection.FirstOrDefault(paramObj =>
            {
                return paramObj.DisplayName == selectedItemTitle;
            });

            // Runs after SelectedPaperSizeScale is assigned, so the command sees the new
            // selection.
            ViewModel.PaperSizeScaleChangedCommand.Execute();
        }

        protected override void OnWindowClose()
        {
            base.OnWindowClose();
            // Removes the handler added at the end of InitializeViews, after the base close
            // handling has run.
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }
    }
}
