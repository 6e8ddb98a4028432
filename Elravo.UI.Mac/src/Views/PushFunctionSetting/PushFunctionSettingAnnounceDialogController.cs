/*
 * Window controller that loads the "PushFunctionSettingAnnounceDialog" window. The constructor
 * that takes a view controller and a title hands both to the base and keeps the view controller.
 * AwakeFromNib then installs a window delegate built from that view controller, and the delegate
 * decides whether the window may close.
 */
using System;
using AppKit;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.PushFunctionSetting
{
	[Foundation.Register("PushFunctionSettingAnnounceDialogController")]
public partial class PushFunctionSettingAnnounceDialogController : ElravoWindowControllerBase
{
    /// <summary>
    /// Stays null when the controller is made with any other constructor. In that case the delegate
    /// gets null and always allows closing.
    /// </summary>
    private ElravoViewControllerBase? viewController;

    public PushFunctionSettingAnnounceDialogController(NativeHandle handle) : base(handle){}

    [Foundation.Export("initWithCoder:")]
    public PushFunctionSettingAnnounceDialogController(Foundation.NSCoder coder) : base(coder){}

    public PushFunctionSettingAnnounceDialogController() : 
    base("PushFunctionSettingAnnounceDialog") {}

    /// <summary>
    /// view
    /// </summary>
    public PushFunctionSettingAnnounceDialogController(ElravoViewControllerBase viewController, string title)
      : base("PushFunctionSettingAnnounceDialog", viewController, title)
    {
      this.viewController = viewController;
    }

    /// <summary>
    /// AwakeFromNib
    /// </summary>
    public override void AwakeFromNib()
    {
      base.AwakeFromNib();
      // Set after base.AwakeFromNib, once the window has loaded from the nib. It replaces any
      // delegate the window already had.
      Window.Delegate = new PushFunctionSettingAnnounceDialogDelegate(viewController);
    }

    /// <summary>
    /// Window
    /// </summary>
      public new PushFunctionSettingAnnounceDialog Window => (PushFunctionSettingAnnounceDialog)base.Window;
}
}
