/*
 * Registers an NSView subclass under the name FileSaveSettingView so the Objective-C runtime and
 * nib loading can create it; its constructors add no setup of their own.
 */
using AppKit;

using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.FileActionSetting;

/// <summary>
/// ファイル保存設定
/// </summary>
[Register("FileSaveSettingView")]
public class FileSaveSettingView : NSView
{
	#region Public Constructors

	public FileSaveSettingView(NativeHandle handle) : base(handle)
	{
		this.Initialize();
	}

	[Export("initWithCoder:")]
	public FileSaveSettingView(NSCoder coder) : base(coder)
	{
		this.Initialize();
	}

	private void Initialize()
	{
	}

	#endregion
}
