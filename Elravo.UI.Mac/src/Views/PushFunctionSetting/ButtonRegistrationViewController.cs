/*
 * Shows the push-scan button registration dialog: a table of buttons on the left and the settings
 * page of the selected button beside it. InitializeViews loads the stored registrations, fills the
 * shared NavigationDataStore and creates one settings view model per device button. It then wires
 * the table delegate, whose callback does all page switching. Pages are built on demand through
 * ViewUtil.CreateViewController and held only by weak references, so a collected page is rebuilt
 * on its next visit. Leaving a button whose settings fail IsValidSettings asks through
 * ConfirmCancel whether to discard them. Closing the window clears the workflow data kept in
 * NavigationDataStore.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using AppKit;

using Foundation;

using MvvmCross.Base;

using MvvmCross.Binding.BindingContext;

using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects.WorkflowHandling;
using Elravo.UI.Mac.Services.PushScan;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.ViewModel.PushFunctionSetting;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Custom;
using Elravo.UI.PushWorkflow;

using Controls = Elravo.UI.Resources.PCL.OEM.Controls;
using Strings = Elravo.UI.Resources.PCL.OEM.Strings.Resources;

namespace Elravo.UI.Mac.Views.PushFunctionSetting;

/// <summary>
/// Push スキャンルールの新規作成 / 変更画面
/// </summary>
[Register("ButtonRegistrationViewController")]
public class ButtonRegistrationViewController : ElravoViewControllerBase, IMessageDialogListener
{
    /// <summary>
    /// 表示中の View
    /// </summary>
    private NSView currentView;

    /// <summary>
    /// ItemSelect での SelectedItem 変更により、
    /// SelectionChanged が Fire してしまうのを防ぐ意図のフラグ
    /// </summary>
    private bool isIgnoreTabItemSelectionChanged;

    protected override void OnViewAppearAtFirstTime() => base.OnViewAppearAtFirstTime();

    /// <summary>
    /// Keyed by button number from 1 to the device's button count, all added in InitializeViews; a
    /// value is null until that button's page is built, or after its settings were discarded. The
    /// indexer throws for any other number.
    /// </summary>
    private Dictionary<int, WeakReference<NSView>> viewDic = new();
    /// <summary>
    /// Resolved once when the controller is created; ConfirmCancel shows its dialog through it with
    /// this controller as listener, so button presses come back to MessageDialogButtonSelected.
    /// </summary>
    private readonly IMessageDialogService messageDialogService = MvvmCross.Mvx.IoCProvider!.Resolve<IMessageDialogService>();

    public ButtonRegistrationViewController(ObjCRuntime.NativeHandle handle) : base(handle) => Initialize();

    [Export("initWithCoder:")]
    public ButtonRegistrationViewController(NSCoder coder) : base(coder) => Initialize();

    public ButtonRegistrationViewController() : base("ButtonRegistrationView", NSBundle.MainBundle) => Initialize();

    private void Initialize()
    {
    }

    /// <summary>
    /// Casts the base view to the nib's concrete type; the same cast pattern gives ViewModel its
    /// concrete type.
    /// </summary>
    public new ButtonRegistrationView View => (ButtonRegistrationView)base.View;

    public new ButtonRegistrationViewModel ViewModel
    {
        get => (ButtonRegistrationViewModel)base.ViewModel;
        set => base.ViewModel = value;
    }

    /// <summary>
    /// ダイアログ状のビューコントローラか
    /// </summary>
    protected override bool IsDialogViewController => true;

    /// <summary>
    /// 各ビューの初期化
    /// </summary>
    protected override void InitializeViews()
    {
        // The file visit service and the button registration directory are passed to WorkflowUtil
        // to read the stored registrations for this device.
        var visitService = MvvmCross.Mvx.IoCProvider!.Resolve<IFileVisitService>();
        var dateStoreService = MvvmCross.Mvx.IoCProvider!.Resolve<IDataStoreService>();
        var directory = dateStoreService.GetButtonRegistrationDataDirectory();

        var context = this.ViewModel.Context;
        // Registrations are matched by serial number and model name; the last flag is true only
        // for a LAN connection. Only the second tuple item, the workflow, is kept from each entry.
        var workflows = WorkflowUtil.LoadButtonRegistrations(
                                     visitService!,
                                     directory!,
                                     context.DeviceInfoCapability.SerialNumber,
                                     context.DeviceInfoCapability.ModelName,
                                     context.DeviceInfoCapability.ConnectionInfo.Interface ==
                                     ConnectionType.Lan)
                                 .Select(x => x.Item2)
                                 .ToList();


        // NavigationDataStore is a shared instance that the workflow pages read; OnWindowClose
        // clears its workflow UI data again.
        var navigationDataStore = NavigationDataStore.GetInstance();
        // ボタン登録の LoadButtonRegistration にて、outputDir がロードされている場合は、そちらの処理が使われる
        // ロードされていない場合、外部フォルダ設定を使用する
        if (string.IsNullOrEmpty(navigationDataStore.DefaultOutputDir))
        {
            // When the bookmark lookup yields null, the output folder becomes an empty string
            // rather than null.
            navigationDataStore.DefaultOutputDir = PushScanBookmarkService.LoadUrlWithValidation(PushScanSettingInfo.Types.ScanKeyType.FILE, context.DeviceInfoCapability)?.Path ?? string.Empty;
        }
        navigationDataStore.WorkflowInputActionTypes = [WorkflowActionType.Scan];
        navigationDataStore.WorkflowTargetDeviceContext = context;

        // Buttons are numbered from 1, so settings view model N sits at list index N − 1; the
        // discard branch below relies on this when it replaces an entry by index.
        Enumerable.Range(1, context.DeviceInfoCapability.NumberOfButtonsForButtonRegistration)
                  .ToList()
                  .ForEach(x =>
                   {
                       var vw = new ButtonRegistrationSettingViewModel(x, workflows);
                       this.viewDic.Add(x, null);
                       this.ViewModel.ButtonRegistrationSettingViewModels.Add(vw);
                   });

        // Called only after every per-button settings view model has been added.
        ViewModel.ListenPartViewModelChanged();

        ButtonRegistrationScrollView.ScrollEnable = false;
        // The delegate callback runs on each table selection change, including the programmatic
        // SelectRow calls in this method and in the discard branch.
        this.ButtonRegistrationCategoryTableView.Delegate =
                new ButtonRegistrationTableViewDelegate(this.ViewModel.ButtonRegistrationCategoryDisplayObjectCollection,
                                                        () =>
                                                        {
                                                            // Set only around the SelectRow that puts the old
                                                            // selection back, so that change does nothing here.
                                                            if (this.isIgnoreTabItemSelectionChanged)
                                                            {
                                                                return;
                                                            }

                                                            // True only while no page has been built yet, as on
                                                            // the first selection at start-up; the check on the
                                                            // page being left is then skipped.
                                                            var empty10View = this.viewDic.All(x => x.Value == null!);

                                                            // Table rows are zero-based and buttons one-based:
                                                            // selecting row 2 shows button 3.
                                                            var nextNumber = (int)this.ButtonRegistrationCategoryTableView.SelectedRow + 1;

                                                            // Each page is created lazily on the first visit to
                                                            // its button, and again if it has been collected.
                                                            NSView? builtView = null;
                                                            // Rebuilds when the page was never built, was
                                                            // discarded (null) or was collected.
                                                            if (this.viewDic[nextNumber] == null || !this.viewDic[nextNumber].TryGetTarget(out _))
                                                            {
                                                                var ps = this.ViewModel.ButtonRegistrationSettingViewModels
                                                                    .FirstOrDefault(x => x.ButtonRegistrationNumber == nextNumber)!;
                                                                builtView = ViewUtil.CreateViewController(ps).View;
                                                                this.viewDic[nextNumber] = new WeakReference<NSView>(builtView);
                                                            }

                                                            //　いま選んだやつ
                                                            var ce = this.ViewModel.ButtonRegistrationCategoryDisplayObjectCollection.ToList()[(int)this.ButtonRegistrationCategoryTableView.SelectedRow];

                                                            // Settings view model of the button being left,
                                                            // checked before the selection moves on.
                                                            var sovm = this.ViewModel.ButtonRegistrationSettingViewModels
                                                                                     .FirstOrDefault(x => x.ButtonRegistrationNumber == this.ViewModel
                                                                                                                .SelectedButtonRegistrationCategoryItem!.Number)!;

                                                            if (empty10View == false && this.ViewModel.IsValidSettings(sovm) == false)
                                                            {
                                                                // Becomes true only when the discard button's action
                                                                // has run by the time of the check below.
                                                                var isOK = false;
                                                                this.ConfirmCancel(() => isOK = true);

                                                                if (isOK == false)
                                                                {
                                                                    // Selection returns to the old button's row, number
                                                                    // − 1, with the ignore flag raised so this callback
                                                                    // returns at once and the page stays unchanged.
                                                                    this.isIgnoreTabItemSelectionChanged = true;
                                                                    this.ButtonRegistrationCategoryTableView.SelectRow(this.ViewModel.SelectedButtonRegistrationCategoryItem
                                                                                                                                .Number - 1, false);

                                                                    this.isIgnoreTabItemSelectionChanged = false;
                                                                    return;
                                                                }

                                                                // On discard, the old button gets a fresh view model
                                                                // whose setting changes refresh the OK command, and
                                                                // its page slot is cleared so a fresh page is built
                                                                // on its next visit.
                                                                var number = this.ViewModel.SelectedButtonRegistrationCategoryItem.Number;
                                                                var replacementViewModel = new ButtonRegistrationSettingViewModel(number, workflows);
                                                                replacementViewModel.PartViewModelSettingChanged += () => this.ViewModel.OKCommand.RaiseCanExecuteChanged();
                                                                this.ViewModel.ButtonRegistrationSettingViewModels[number - 1] = replacementViewModel;
                                                                this.viewDic[number] = null!;

                                                                this.ViewModel.OKCommand.RaiseCanExecuteChanged();
                                                            }
                                                            // The selection moves to the new button only after
                                                            // the check on the old one has passed or its
                                                            // settings were discarded.
                                                            this.ViewModel.SelectedButtonRegistrationCategoryItem = ce;

                                                            // A collected page was rebuilt above, so the
                                                            // selected page is found here.
                                                            if (this.viewDic.TryGetValue(this.ViewModel.SelectedButtonRegistrationCategoryItem!.Number,
                                                                                         out var selectedViewReference) &&
                                                                selectedViewReference.TryGetTarget(out var selectedViewBody))
                                                            {
                                                                // The page shown so far is swapped for the selected
                                                                // one, and currentView is updated so the next swap
                                                                // replaces the right view.
                                                                ViewUtil.ReplacePlaceHolderView(this.View, this.currentView, selectedViewBody!);
                                                                this.currentView = selectedViewBody!;
                                                            }
                                                            // builtView is the only strong reference to a newly
                                                            // built page, so keeping it alive until here stops
                                                            // it from being collected before the weak reference
                                                            // is read above.
                                                            GC.KeepAlive(builtView);
                                                        });
        this.ButtonRegistrationCategoryTableView.DataSource =
                new ButtonRegistrationCategoryTableViewDataSource(this.ViewModel
                                                                      .ButtonRegistrationCategoryDisplayObjectCollection);
        // Before the first page is shown, the nib's placeholder view stands as the current view
        // and is the one the first swap replaces.
        this.currentView = this.PHCurrentButtonRegistrationView;
        var selectedIndex = this.ViewModel.ButtonRegistrationCategoryDisplayObjectCollection.ToList()
                                .IndexOf(this.ViewModel.SelectedButtonRegistrationCategoryItem);
        // Falls back to row 0 when the view model's selected item is not in the collection, since
        // IndexOf then returns −1.
        this.ButtonRegistrationCategoryTableView.SelectRow(selectedIndex == -1 ? 0 : selectedIndex, false);
        this.ButtonRegistrationCategoryTableView.AllowsEmptySelection = false;
        this.BorderRightView.WantsLayer = true;
        this.BorderRightView.Layer.BorderColor = Controls.Colors.Line02.ConvertNSColorFromString().CGColor;
        this.BorderRightView.Layer.BorderWidth = 1;

        this.View.BackgroundColor = Controls.Colors.MainBackground.ConvertNSColorFromString();

        this.OKButton.Title = Strings.APP_SAVE_FUNCTION;
        // A carriage return key equivalent makes the Return key press Save.
        this.OKButton.KeyEquivalent = "\r";
        this.CancelButton.Title = Strings.APP_CANCEL_FUNCTION;

        RemoteSetupLabel.StringValue = Strings.SCN_DESTINATION_MESSAGE;
        // The line breaks before and after the title make the button taller.
        this.RemoteSetupButton.Title = $"\n{Strings.SCN_DESTINATION_FUNCTION}\n";
        this.RemoteSetupBox.WantsLayer = true;
        this.RemoteSetupBox.Layer.BorderColor = Controls.Colors.HomeClicked.ConvertNSColorFromString().CGColor;
        this.RemoteSetupBox.Layer.BorderWidth = 1;
    }

    /// <summary>
    /// 未設定で終了しようとしたか聞くメッセージが出ます。
    /// </summary>
    /// <param name="OKAction">はい　を押したときに実行するアクション</param>
    public void ConfirmCancel(Action OKAction)
    {
        // The title text is read through the display string service and its {0} is filled with the
        // selected button number, so for button 3 it names button 3. Only the discard button
        // carries an action; Cancel just closes the dialog.
        var displayStringService = MvvmCross.Mvx.IoCProvider!.Resolve<IDisplayStringService>();
        var OKButton = new MessageDialogButton
        {
                Title = Strings.APP_DISCARD_FUNCTION,
                PressedAction = OKAction
        };
        var CancelButton = new MessageDialogButton
        {
                Title = Strings.APP_CANCEL_FUNCTION
        };
        var messageDialogButtons = new List<MessageDialogButton> { OKButton, CancelButton };

        messageDialogService.Show(this,
                                  MessageDialogType.Information,
                                  string.Format(displayStringService.GetString("BTNREG_NOTSETTING_COMPLETE_ERROR_TITLE"),
                                                ViewModel.SelectedButtonRegistrationCategoryItem!.Number),
                                  Strings.BTNREG_NOTSETTING_ERROR_MESSAGE,
                                  messageDialogButtons);
    }

    /// <summary>
    /// 関連付けを行います。
    /// </summary>
    protected override void SetBindings()
    {
        // OK is enabled from the command's Executable, which RaiseCanExecuteChanged refreshes
        // after settings change or are discarded.
        var set = this.CreateBindingSet<ButtonRegistrationViewController, ButtonRegistrationViewModel>();
        _ = set.Bind(this.OKButton)
            .To(vm => vm.OKCommand);

        _ = set.Bind(this.OKButton)
            .For(v => v.Enabled)
            .To(vm => vm.OKCommand.Executable);
        _ = set.Bind(this.CancelButton)
            .To(vm => vm.CancelCommand);
        _ = set.Bind(this.RemoteSetupButton)
            .To(vm => vm.RemoteSetupCommand);
        set.Apply();
    }

    /// <summary>
    /// View が表示された後に呼ばれます
    /// </summary>
    public override void ViewDidAppear()
    {
        base.ViewDidAppear();

        // The table becomes first responder only once it belongs to a window, so arrow keys move
        // between buttons right away.
        if (this.ButtonRegistrationCategoryTableView.Window != null)
        {
            this.ButtonRegistrationCategoryTableView.Window.MakeFirstResponder(this.ButtonRegistrationCategoryTableView);
        }
    }

    /// <summary>
    /// ウィンドウが閉じられたときに呼び出されます
    /// </summary>
    protected override void OnWindowClose()
    {
        base.OnWindowClose();
        NavigationDataStore.GetInstance().ClearWorkflowUIData();
    }

    /// <summary>
    /// The dialog is dismissed before the pressed button's action runs; a button without an action,
    /// such as Cancel, only closes the dialog.
    /// </summary>
    public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
    {
        dialogService.Dismiss();
        button.PressedAction?.Invoke();
    }

    /// <summary>
    /// Passes every selection change to the callback supplied by InitializeViews and builds each
    /// row's cell from the category list.
    /// </summary>
    private class ButtonRegistrationTableViewDelegate(System.Collections.ObjectModel.ObservableCollection<ButtonRegistrationCategoryDisplayObject> categoryList,
                                                      // 選択項目が変更された時の UI 以外の処理を外から行うため Delegate を定義する
                                                      Action selectionDidChange)
        : NSTableViewDelegate
    {
        /// <summary>
        /// テーブルビュー内の選択が変更された場合に呼び出されるメソッド.
        /// </summary>
        /// <param name="notification">　選択されたオブジェクトを表すメッセージセンターの通知</param>
        [Export("tableViewSelectionDidChange:")]
        public override void SelectionDidChange(NSNotification notification)
        {
            selectionDidChange();
        }

        /// <summary>
        /// テーブルビュー内のアイテムを提供するためのメソッド
        /// </summary>
        /// <param name="tableView">テーブルビュー</param>
        /// <param name="tableColumn">テーブルカラム</param>
        /// <param name="row">指定した行</param>
        /// <returns>指定した列に表示するビュー</returns>
        [Export("tableView:viewForTableColumn:row:")]
        public override NSView GetViewForItem(NSTableView tableView, NSTableColumn tableColumn, nint row)
        {
            // A row number is an index into a list copy of the collection, in the order the data
            // source counts rows.
            var ce = categoryList.ToList()[(int)row];

            // Reuses or creates the cell with the nib identifier "Cell" and shows the category's
            // display name in its text field.
            var view = tableView.MakeView("Cell", this) as NSTableCellView;
            view!.TextField!.StringValue = ce.DisplayName;

            return view;
        }
    }

    /// <summary>
    /// Reports one row per category in the collection.
    /// </summary>
    private class ButtonRegistrationCategoryTableViewDataSource(System.Collections.ObjectModel.ObservableCollection<ButtonRegistrationCategoryDisplayObject> categoryList)
            : NSTableViewDataSource
    {
        /// <summary>
        /// 項目数を返します
        /// </summary>
        [Export("numberOfRowsInTableView:")]
        public override nint GetRowCount(NSTableView tableView) => categoryList.ToList().Count;
    }

    [Outlet]
    private NSView BorderRightView { get; set; }

    [Outlet]
    private NSTableView ButtonRegistrationCategoryTableView { get; set; }

    [Outlet]
    private CustomScrollView ButtonRegistrationScrollView { get; set; }

    [Outlet]
    private NSButton CancelButton { get; set; }

    [Outlet]
    private NSButton OKButton { get; set; }

    [Outlet]
    private NSView PHCurrentButtonRegistrationView { get; set; }

    [Outlet]
    private NSBox RemoteSetupBox { get; set; }

    [Outlet]
    private NSButton RemoteSetupButton { get; set; }

    [Outlet]
    private NSTextField RemoteSetupLabel { get; set; }

    /// <summary>
    /// Each outlet is disposed and set to null only when set, so a second call skips what was
    /// already released.
    /// </summary>
    private void ReleaseDesignerOutlets()
    {
        if (this.BorderRightView != null)
        {
            this.BorderRightView.Dispose();
            this.BorderRightView = null!;
        }

        if (this.CancelButton != null)
        {
            this.CancelButton.Dispose();
            this.CancelButton = null!;
        }

        if (this.ButtonRegistrationCategoryTableView != null)
        {
            this.ButtonRegistrationCategoryTableView.Dispose();
            this.ButtonRegistrationCategoryTableView = null!;
        }

        if (this.ButtonRegistrationScrollView != null)
        {
            this.ButtonRegistrationScrollView.Dispose();
            this.ButtonRegistrationScrollView = null!;
        }

        if (this.OKButton != null)
        {
            this.OKButton.Dispose();
            this.OKButton = null!;
        }

        if (this.PHCurrentButtonRegistrationView != null)
        {
            this.PHCurrentButtonRegistrationView.Dispose();
            this.PHCurrentButtonRegistrationView = null!;
        }

        if (this.RemoteSetupBox != null)
        {
            this.RemoteSetupBox.Dispose();
            this.RemoteSetupBox = null!;
        }

        if (this.RemoteSetupButton != null)
        {
            this.RemoteSetupButton.Dispose();
            this.RemoteSetupButton = null!;
        }

        if (this.RemoteSetupLabel != null)
        {
            this.RemoteSetupLabel.Dispose();
            this.RemoteSetupLabel = null!;
        }
    }
}
