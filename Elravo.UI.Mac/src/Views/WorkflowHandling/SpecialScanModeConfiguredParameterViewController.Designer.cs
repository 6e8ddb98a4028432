using ObjCRuntime; // NativeHandleを使うのに必要

using Foundation;
using AppKit;

namespace Elravo.UI.Mac.Views.WorkflowHandling;

partial class SpecialScanModeConfiguredParameterViewController
{
	[Outlet]
	AppKit.NSTextField SettingNameLabel { get; set; }

	void ReleaseDesignerOutlets()
	{
		if (SettingNameLabel != null) {
			SettingNameLabel.Dispose ();
			SettingNameLabel = null;
		}
	}
}
