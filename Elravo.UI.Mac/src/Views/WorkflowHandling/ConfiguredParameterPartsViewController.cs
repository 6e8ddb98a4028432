/*
 * Loads the ConfiguredParameterPartsView nib and shows a setting name supplied by the caller in
 * its label.
 */
using Foundation;
using AppKit;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;
using strs = Elravo.UI.Resources.PCL.OEM.Strings;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.ViewModels;

namespace Elravo.UI.Mac.Views.WorkflowHandling
{
    [Register("ConfiguredParameterPartsViewController")]
    public class ConfiguredParameterPartsViewController : NSViewController
    {
        public ConfiguredParameterPartsViewController (NativeHandle handle) : base (handle)
        {
            Initialize ();
        }

        [Export ("initWithCoder:")]
        public ConfiguredParameterPartsViewController (NSCoder coder) : base (coder)
        {
            Initialize ();
        }

        /// <summary>
        /// nameof yields ConfiguredParameterPartsView, the name of the nib loaded from the main
        /// bundle.
        /// </summary>
        public ConfiguredParameterPartsViewController () : base (nameof (ConfiguredParameterPartsView), NSBundle.MainBundle)
        {
            Initialize ();
        }

        void Initialize ()
        {

        }

        new public ConfiguredParameterPartsView View => (ConfiguredParameterPartsView)base.View;

        public string SettingName { get; set; }

        public override void ViewDidLoad ()
        {
            base.ViewDidLoad ();

            // SettingName is copied to the label only once, when the view loads, so it must be set
            // before the view is first accessed; later assignments do not update the label, and a
            // null name leaves the nib's text unchanged.
            if (SettingName != null) {
                SettingNameLabel.StringValue = SettingName;
            }
        }

        #region Control properties

        [Outlet]
        NSTextField SettingNameLabel { get; set; }

        void ReleaseDesignerOutlets ()
        {
            if (SettingNameLabel != null) {
                SettingNameLabel.Dispose ();
                SettingNameLabel = null;
            }
        }
        #endregion
    }
}
