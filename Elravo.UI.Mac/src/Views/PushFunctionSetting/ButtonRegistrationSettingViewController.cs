/*
 * Shows the button registration settings screen, which pairs a fixed scan input action with a
 * switchable output action. InitializeViews runs the view model's load command, sets the arrow
 * image and guide text, places the scan parts view, builds the output parts view for
 * CurrentActionType, and starts observing window resizes. When the output view's selection
 * changes, OnSelectedChanged updates the view model and rebuilds the output view through
 * SetOutputActionView and GetViewController. The scroll view's document view is resized whenever
 * the view appears and on resize notifications. The resize observer is removed when the window
 * closes.
 */
using System.Linq;
using AppKit;
using CoreGraphics;
using Foundation;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.ValueObjects.WorkflowHandling;
using Elravo.UI.Core.ViewModels.WorkflowHandling;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.WorkflowHandling;
using Elravo.UI.Mac.ViewModel.PushFunctionSetting;
using Elravo.UI.Resources.PCL.OEM.Strings;

#nullable enable

namespace Elravo.UI.Mac.Views.PushFunctionSetting
{
    using Elravo.UI.Resources.PCL.OEM.Strings;

  [Register("ButtonRegistrationSettingView")]
  public class ButtonRegistrationSettingView : ElravoViewBase
  {
    public ButtonRegistrationSettingView(ObjCRuntime.NativeHandle handle) : base(handle)
    { Initialize(); }
    [Foundation.Export("initWithCoder:")]
    public ButtonRegistrationSettingView(Foundation.NSCoder coder) : base(coder)
    { Initialize(); }
    private void Initialize()
    {
    }
  }

  [Register("ButtonRegistrationSettingViewController")]
  public class ButtonRegistrationSettingViewController : ElravoViewControllerBase
  {
    /// <summary>
    /// Token returned by AddObserver, kept so OnWindowClose can unregister the resize handler.
    /// </summary>
    private NSObject? NSWindowDidResizeNotificationObject;
    private NSView? currentView;
    private NSObject? didTextFieldChangeToken;

    public ButtonRegistrationSettingViewController(ObjCRuntime.NativeHandle handle) : base(handle)
    { Initialize(); }
    [Foundation.Export("initWithCoder:")]
    public ButtonRegistrationSettingViewController(Foundation.NSCoder coder) : base(coder)
    { Initialize(); }
    /// <summary>
    /// Loads the nib named ButtonRegistrationSettingView from the main bundle.
    /// </summary>
    public ButtonRegistrationSettingViewController() : base("ButtonRegistrationSettingView", Foundation.NSBundle.MainBundle)
    { Initialize(); }
    private void Initialize()
    {
    }

    public new ButtonRegistrationSettingView View
    {
      get
      {
        return (ButtonRegistrationSettingView)base.View;
      }
    }

    public new ButtonRegistrationSettingViewModel ViewModel
    {
      get
      {
        return (ButtonRegistrationSettingViewModel)base.ViewModel;
      }
      set
      {
        base.ViewModel = value;
      }
    }

    protected override bool IsDialogViewController
    {
      get
      {
        // False makes the base controller treat this screen as a normal window, not a dialog.
        return false;
      }
    }

    protected override void InitializeViews()
    {
      // The load command runs first because the steps after it read InputActionViewModelCollection
      // and CurrentActionType from the view model.
      if (ViewModel.ViewLoadedCommand.CanExecute())
      {
        ViewModel.ViewLoadedCommand.Execute();
      }
      this.ArrowImageView.Image = NSImage.ImageNamed("ButtonRegstration_arrow");
      this.DetailLabel.StringValue = Resources.BTNREG_GUIDE_MESSAGE;
      this.SetInputActionView();
      this.SetOutputActionView();
      // No sender is given, so a resize of any window triggers ResizeObserver.
      this.NSWindowDidResizeNotificationObject = NSNotificationCenter.DefaultCenter.AddObserver(NSWindow.DidResizeNotification, this.ResizeObserver);
    }

    protected override void OnWindowClose()
    {
      base.OnWindowClose();
      // Runs after the base close handling and unregisters the token stored in InitializeViews.
      NSNotificationCenter.DefaultCenter.RemoveObserver(this.NSWindowDidResizeNotificationObject);
    }

    public void ResizeObserver(Foundation.NSNotification notify)
    {
      // The notification's content is ignored; every resize simply recomputes the document view
      // frame.
      this.updateDocumentAView();
    }

    public override void ViewDidAppear()
    {
      base.ViewDidAppear();
      this.updateDocumentAView();
    }

    private void updateDocumentAView()
    {
      // The document view never gets narrower than 822: with a view width of 700 it is 822 wide
      // and scrolls horizontally, while with a view and scroll view 1000 wide it is 998 wide; the
      // height is always the scroll view's height minus 17.
      if (this.View.Frame.Width < 824)
      {
        documentView.Frame = new CoreGraphics.CGRect(0, 0, 822, ButtonRegistrationSettingScrollView.Frame.Height-17);
      }
      else
      {
        documentView.Frame = new CoreGraphics.CGRect(0, 0, ButtonRegistrationSettingScrollView.Frame.Width-2, ButtonRegistrationSettingScrollView.Frame.Height-17);
      }
    }

    public void OnSelectedChanged(WorkflowActionType currentType)
    {
      // Reselecting the current type returns early, so the output view is not rebuilt for nothing.
      if (this.ViewModel.CurrentActionType == currentType)
      {
        return;
      }
      // Order matters: the old output state is reloaded, the new type is stored, and the parts
      // view models are updated before SetOutputActionView reads CurrentActionType to build the
      // new view.
      this.ViewModel.ReloadOutActionView();
      this.ViewModel.CurrentActionType = currentType;
      this.ViewModel.UpdateActionPartsViewModels();
      this.SetOutputActionView();
    }

    protected override void SetBindings()
    {
#pragma warning disable CS0618 // 型またはメンバーが旧式です
      // The binding set declares no bindings, so Apply here only completes the binding setup.
      var bindingSet = this.CreateBindingSet<ButtonRegistrationSettingViewController, ButtonRegistrationSettingViewModel>();
#pragma warning restore CS0618 // 型またはメンバーが旧式です
      bindingSet.Apply();
    }

    private void SetInputActionView()
    {
      // Only the first input entry is used, so the collection must hold at least one entry.
      var firstViewModel = this.ViewModel.InputActionViewModelCollection[0];
      // ScanActionのみ
      if (firstViewModel != null && firstViewModel is ScanActionPartsViewModel)
      {
        // The scan parts view model is handed to ReplacePlaceHolderView together with the input
        // placeholder it should fill.
        this.ReplacePlaceHolderView(this.PHInputActionView, firstViewModel as ScanActionPartsViewModel);
      }
    }

    private void SetOutputActionView()
    {
      // KVOを利用して表示が更新されるようにしているのだが、Viewを増減させたランすると高確率で画面が消える問題が発生するため、Viewの削除とViewModelの初期化は別途行っている
      this.PHOutputActionView.Superview
        .Subviews
        .FirstOrDefault(x => x is WorkflowActionPartsBaseView)
        ?.RemoveFromSuperview();
      // The previous parts view is already gone at this point, so a null controller for an
      // unmapped type leaves the output area empty.
      var viewController  = this.GetViewController(this.ViewModel.CurrentActionType);
      if (viewController == null)
      {
        return;
      }
      // Autoresizing-mask constraints are turned off so that the four constraints below alone pin
      // the new view to the placeholder's edges.
      viewController.View.TranslatesAutoresizingMaskIntoConstraints = false;
      this.PHOutputActionView.Superview.AddSubview(viewController.View);
      this.View.AddConstraint(NSLayoutConstraint.Create(viewController.View, NSLayoutAttribute.Top, NSLayoutRelation.Equal, this.PHOutputActionView, NSLayoutAttribute.Top, 1, 0));
      this.View.AddConstraint(NSLayoutConstraint.Create(viewController.View, NSLayoutAttribute.Leading, NSLayoutRelation.Equal, this.PHOutputActionView, NSLayoutAttribute.Leading, 1, 0));
      this.View.AddConstraint(NSLayoutConstraint.Create(viewController.View, NSLayoutAttribute.Bottom, NSLayoutRelation.Equal, this.PHOutputActionView, NSLayoutAttribute.Bottom, 1, 0));
      this.View.AddConstraint(NSLayoutConstraint.Create(viewController.View, NSLayoutAttribute.Trailing, NSLayoutRelation.Equal, this.PHOutputActionView, NSLayoutAttribute.Trailing, 1, 0));

      // Removing the handler before adding it keeps a single subscription if the same parts view
      // model returns on a later rebuild.
      viewController.ViewModel.SelectedItemChangedEvent -= this.OnSelectedChanged;
      viewController.ViewModel.SelectedItemChangedEvent += this.OnSelectedChanged;
      // 何度か来る。時間がかかるのでいつも反映させる
      if ((int)viewController.ActionNamePopUpButton.IndexOfSelectedItem != (int)this.ViewModel.CurrentActionType)
      {
        viewController.ActionNamePopUpButton.SelectItem((int)this.ViewModel.CurrentActionType);
      }

      // Wait blocks the calling thread until the load task finishes, so SetConfiguredParameters
      // works on the loaded state.
      viewController.ViewModel.OnViewLoaded(this.ViewModel.Mode).Wait();
      viewController.SetConfiguredParameters();
    }

    /// <summary>
    /// Each supported action type maps to its own parts view model; any other type, and any created
    /// controller that is not a WorkflowActionPartsBaseViewController, gives null.
    /// </summary>
    public WorkflowActionPartsBaseViewController? GetViewController(WorkflowActionType type)
    {
      switch (type)
      {
        case WorkflowActionType.SaveLocal:
          return this.CreateViewController(this.ViewModel.SaveLocalActionPartsViewModel) as WorkflowActionPartsBaseViewController;
        case WorkflowActionType.OpenApplication:
          return this.CreateViewController(this.ViewModel.OpenApplicationActionPartsViewModel) as WorkflowActionPartsBaseViewController;
        case WorkflowActionType.SendEmail:
          return this.CreateViewController(this.ViewModel.SendEmailActionPartsViewModel) as WorkflowActionPartsBaseViewController;
        case WorkflowActionType.SaveCloud:
          return this.CreateViewController(this.ViewModel.SaveCloudActionPartsViewModel) as WorkflowActionPartsBaseViewController;
        default:
          return null;
      }
    }

    /// <summary>
    /// Designer outlets stay null until the nib loads.
    /// </summary>
    [Outlet]
    private NSImageView ArrowImageView { get; set; }

    [Outlet]
    private NSBox BottomView { get; set; }

    [Outlet]
    private NSScrollView ButtonRegistrationSettingScrollView { get; set; }

    [Outlet]
    private NSView CustomView { get; set; }

    [Outlet]
    private NSTextField DetailLabel { get; set; }

    [Outlet]
    private NSView documentView { get; set; }

    [Outlet]
    private NSView PHInputActionView { get; set; }

    [Outlet]
    private NSView PHOutputActionView { get; set; }

    /// <summary>
    /// Each outlet is disposed and then nulled, and the null checks make a repeat call harmless.
    /// </summary>
    private void ReleaseDesignerOutlets()
    {
      if (ArrowImageView != null)
      {
        ArrowImageView.Dispose();
        ArrowImageView = null;
      }
      if (BottomView != null)
      {
        BottomView.Dispose();
        BottomView = null;
      }
      if (CustomView != null)
      {
        CustomView.Dispose();
        CustomView = null;
      }
      if (DetailLabel != null)
      {
        DetailLabel.Dispose();
        DetailLabel = null;
      }
      if (PHInputActionView != null)
      {
        PHInputActionView.Dispose();
        PHInputActionView = null;
      }
      if (PHOutputActionView != null)
      {
        PHOutputActionView.Dispose();
        PHOutputActionView = null;
      }
      if (ButtonRegistrationSettingScrollView != null)
      {
        ButtonRegistrationSettingScrollView.Dispose();
        ButtonRegistrationSettingScrollView = null;
      }
      if (documentView != null)
      {
        documentView.Dispose();
        documentView = null;
      }
    }
  }
}
