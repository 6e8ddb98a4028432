/*
 * Lists workflows in a four-column table for a WorkflowManagementViewModel, with an empty-state
 * view when there are none. The data source reports the collection's size, and the delegate builds
 * one cell per column from the workflow at each row. The delegate also makes the selected row
 * taller so its information cell has room for its buttons. A selection change runs a controller
 * callback that updates the loaded information cells, sets SelectedWorkflow, moves the delegate's
 * expanded row and has the table re-measure the old and new rows. When the view model replaces
 * WorkflowCollection, the controller rebuilds the data source and delegate, reloads the table and
 * re-checks the empty state.
 */
using AppKit;
using CoreGraphics;
using Foundation;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Custom;
using Elravo.UI.Resources.PCL.OEM.Strings;
using ObjCRuntime;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace Elravo.UI.Mac.Views.Parts
{
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
	[Register ("WorkflowManagementViewController")]
	public class WorkflowManagementViewController : ElravoViewControllerBase
    {
        /// <summary>
        /// Reuse identifiers that the cell nibs are registered under. GetViewForItem makes cells
        /// with the same strings written as literals, so a rename must change both places.
        /// InformationColumn is a column identifier instead, used to locate the column whose cells
        /// expand.
        /// </summary>
        public const string ImageCell = "ImageCell";
        public const string NameCell = "NameCell";
        public const string DeviceCell = "DeviceCell";
        public const string InformationCell = "InformationCell";
        public const string InformationColumn = "InformationColumn";
        
        public WorkflowManagementViewController (NativeHandle handle) : base (handle)
        {
            Initialize ();
        }

        [Export ("initWithCoder:")]
        public WorkflowManagementViewController (NSCoder coder) : base (coder)
        {
            Initialize ();
        }

        public WorkflowManagementViewController () : base ("WorkflowManagementView", NSBundle.MainBundle)
        {
            Initialize ();
        }

        private void Initialize ()
        {
        }

        /// <summary>
        /// ViewModel must already be set here, because the data source and delegate are built from
        /// its WorkflowCollection and its PropertyChanged is subscribed below.
        /// </summary>
        protected override void InitializeViews ()
        {
            WorkflowManagementTable.RegisterNib (new NSNib ("WorkflowManagementTableImageCellView", NSBundle.MainBundle), ImageCell);
            WorkflowManagementTable.RegisterNib (new NSNib ("WorkflowManagementTableNameCellView", NSBundle.MainBundle), NameCell);
            WorkflowManagementTable.RegisterNib (new NSNib ("WorkflowManagementTableDeviceCellView", NSBundle.MainBundle), DeviceCell);
            WorkflowManagementTable.RegisterNib (new NSNib ("WorkflowManagementTableInformaitonCellView", NSBundle.MainBundle), InformationCell);
            WorkflowManagementTable.DataSource = new WorkflowManagementTableDataSource (this.ViewModel.WorkflowCollection);
            SetWorkflowManagementTableDelegate ();
            this.ViewModel.PropertyChanged += ViewModel_PropertyChanged;

            IconColumn.Title = Resources.INF_WFL_ICON;
            WorkflowColumn.Title = Resources.INF_WFL_WORKFLOW_NAME;
            MachineNameColumn.Title = Resources.INF_WFL_DEVICE_NAME;
            OptionColumn.Title = Resources.INF_WFL_OPTION_SETTING;
            // Replaces each column's header cell with a CustomeTableHeaderCell that carries over
            // the current attributed title. The titles are set just above, so the copied strings
            // already hold the localized text.
            foreach (var tableColumn in this.WorkflowManagementTable.TableColumns ())
            {
                var tableHeaderCell = new CustomeTableHeaderCell ();
                tableHeaderCell.AttributedStringValue = tableColumn.HeaderCell.AttributedStringValue;
                tableColumn.HeaderCell = tableHeaderCell;
            }

            NoWorkflowText.StringValue = Resources.INF_WFL_NO_WORKFLOW;
            // Chooses between the empty-state view and the list based on the collection as it is
            // at load time.
            UpdateWorkflowViewState ();
        }

        /// <summary>
        /// The binding set holds no bindings; the table is driven by the data source, the delegate
        /// and the PropertyChanged handler.
        /// </summary>
        protected override void SetBindings ()
        {
            var set = this.CreateBindingSet<WorkflowManagementViewController, WorkflowManagementViewModel> ();
            set.Apply ();
        }

        public new WorkflowManagementView View
        {
            get
            {
                return (WorkflowManagementView) base.View;
            }
        }

        public new WorkflowManagementViewModel ViewModel
        {
            get
            {
                return (WorkflowManagementViewModel) base.ViewModel;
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
                return false;
            }
        }

        /// <summary>
        /// Builds a fresh delegate on every call, with SelectedRow starting at -1. It is called at
        /// load and again whenever WorkflowCollection is replaced. The edit and delete actions only
        /// execute the view model's commands.
        /// </summary>
        private void SetWorkflowManagementTableDelegate ()
        {
            this.WorkflowManagementTable.Delegate = new WorkflowManagementTableDelegate (this.ViewModel.WorkflowCollection, () =>
            {
                this.ViewModel.EditWorkflowCommand.Execute ();
            }, () =>
            {
                this.ViewModel.DeleteWorkflowCommand.Execute ();
            }, () =>
            {
                // Collection viewの高さをリフレッシュする
                var selectedRow = this.WorkflowManagementTable.SelectedRow;
                // First throws InvalidOperationException if no column has the InformationColumn
                // identifier. The index found is the column's position in TableColumns, which is
                // what GetView takes.
                var informationColumn = this.WorkflowManagementTable.TableColumns ().First (i => i.Identifier == InformationColumn);
                var informationIndex = this.WorkflowManagementTable.TableColumns ().ToList ().IndexOf (informationColumn);

                for (nint i = 0; i < WorkflowManagementTable.RowCount; i++)
                {
                    // makeIfNecessary false returns only cells that are already loaded, so rows
                    // outside the visible area are skipped here and get their state from
                    // GetViewForItem when they are made.
                    var cellView = WorkflowManagementTable.GetView (informationIndex, i, false) as WorkflowManagementTableInformaitonCellView;
                    if (cellView != null)
                    {
                        // 選択しているrowのみ高さ調整する必要があるので非選択のcellを非選択の状態にする。
                        // 上記の処理をしないとOS Ver11以前で選択している行の選択が解除されない。
                        // Ver12,13では選択解除されるが見た目の高さが変わらず上部がクリップされるので同様の対応を行う。
                        cellView.Selected = selectedRow == i;
                    }
                }

                // A value of -1 means nothing is selected and clears SelectedWorkflow; otherwise
                // the row indexes WorkflowCollection directly, matching the data source's row
                // order.
                var workflowDisplayObject = selectedRow != -1 ? this.ViewModel.WorkflowCollection [(int) this.WorkflowManagementTable.SelectedRow] : null;
                this.ViewModel.SelectedWorkflow = workflowDisplayObject;
                // The cast holds because the table's delegate is assigned only in this method.
                var tableDelegate = ((WorkflowManagementTableDelegate) this.WorkflowManagementTable.Delegate);

                // 選択前行の高さを更新。
                var nowSelectedRow = tableDelegate.SelectedRow;
                // SelectedRow must change before the height notices, because the table asks
                // GetRowHeight again for those rows and that method reads this value. For example,
                // moving from row 1 to row 3 re-measures row 1 at 68 and row 3 at 104, while
                // deselecting row 3 re-measures only row 3.
                tableDelegate.SelectedRow = selectedRow;
                if (nowSelectedRow != -1)
                {
                    this.WorkflowManagementTable.NoteHeightOfRowsWithIndexesChanged (new NSIndexSet (nowSelectedRow));
                }
                // 選択後行の高さを更新。
                if (selectedRow != -1)
                {
                    this.WorkflowManagementTable.NoteHeightOfRowsWithIndexesChanged (new NSIndexSet (selectedRow));
                }

                this.RefreshSeleted();
            });
        }

        /// <summary>
        /// Reacts only when the WorkflowCollection property itself is replaced. The data source and
        /// delegate hold the old collection instance, so both are rebuilt around the new one.
        /// </summary>
        private void ViewModel_PropertyChanged (object sender, PropertyChangedEventArgs e)
        {
            // [ReloadData]で再描画対応
            // 選択解除部分にて不要な再描画をしないように、
            // WorkflowCollectionが更新時に再描画させる。
            if (e.PropertyName == nameof (this.ViewModel.WorkflowCollection))
            {
                var informationColumn = this.WorkflowManagementTable.TableColumns ().First (i => i.Identifier == InformationColumn);
                var informationIndex = this.WorkflowManagementTable.TableColumns ().ToList ().IndexOf (informationColumn);
                // Clears the expanded state on the selected row's information cell before the
                // reload; a null result means no row is selected or that cell is not loaded.
                var cellView = WorkflowManagementTable.SelectedRow != -1 ? WorkflowManagementTable.GetView ((nint) informationIndex, WorkflowManagementTable.SelectedRow, false) as WorkflowManagementTableInformaitonCellView : null;
                if (cellView != null)
                {
                    cellView.Selected = false;
                }

                // The new data source is set before ReloadData so the reload counts the new
                // collection. The delegate is replaced afterwards, so its expanded row starts over
                // at -1.
                WorkflowManagementTable.DataSource = new WorkflowManagementTableDataSource (this.ViewModel.WorkflowCollection);
                WorkflowManagementTable.ReloadData ();
                SetWorkflowManagementTableDelegate ();
                UpdateWorkflowViewState ();
            }
        }

        /// <summary>
        /// Exactly one of the two views is visible: a null or empty collection shows
        /// NoWorkflowView, and one or more workflows show the list.
        /// </summary>
        private void UpdateWorkflowViewState ()
        {
            var hasWorkflow = this.ViewModel.WorkflowCollection != null && this.ViewModel.WorkflowCollection.Count > 0;
            this.NoWorkflowView.Hidden = hasWorkflow;
            this.WorkflowListView.Hidden = !hasWorkflow;
        }

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, this runs only for version 10 with a minor
        /// above 15, or for any 11.x; for example, 10.15 and 12 skip it. The two flips leave the
        /// row view's Selected at its starting value but set the property twice.
        /// </summary>
        private void RefreshSeleted ()
        {
            var Version = NSProcessInfo.ProcessInfo.OperatingSystemVersion;

            if (Version.Major == 10 && Version.Minor > 15 || Version.Major == 11)
            {
                var selectedRow = this.WorkflowManagementTable.SelectedRow;
                //表示していない場合があるので判定処理を入れておく
                if( selectedRow != -1)
                {
                    this.WorkflowManagementTable.GetRowView(selectedRow, false).Selected = !this.WorkflowManagementTable.GetRowView(selectedRow, false).Selected;
                    this.WorkflowManagementTable.GetRowView(selectedRow, false).Selected = !this.WorkflowManagementTable.GetRowView(selectedRow, false).Selected;
                }
            }
        }

        [Outlet]
        private NSTableColumn IconColumn { get; set; }

        [Outlet]
        private NSTableColumn MachineNameColumn { get; set; }

        [Outlet]
        private NSImageCell NoWorkflowImage { get; set; }

        [Outlet]
        private NSTextField NoWorkflowText { get; set; }

        [Outlet]
        private NSView NoWorkflowView { get; set; }

        [Outlet]
        private NSTableColumn OptionColumn { get; set; }

        [Outlet]
        private NSTableColumn WorkflowColumn { get; set; }

        [Outlet]
        private NSView WorkflowListView { get; set; }

        [Outlet]
        private NSScrollView WorkflowManagementScroll { get; set; }

        [Outlet]
        private NSTableView WorkflowManagementTable { get; set; }

        /// <summary>
        /// Disposes each outlet and nulls it; a repeated call finds only nulls and does nothing.
        /// </summary>
        private void ReleaseDesignerOutlets ()
        {
            if (IconColumn != null)
            {
                IconColumn.Dispose ();
                IconColumn = null;
            }

            if (MachineNameColumn != null)
            {
                MachineNameColumn.Dispose ();
                MachineNameColumn = null;
            }

            if (NoWorkflowImage != null)
            {
                NoWorkflowImage.Dispose ();
                NoWorkflowImage = null;
            }

            if (NoWorkflowText != null)
            {
                NoWorkflowText.Dispose ();
                NoWorkflowText = null;
            }

            if (NoWorkflowView != null)
            {
                NoWorkflowView.Dispose ();
                NoWorkflowView = null;
            }

            if (OptionColumn != null)
            {
                OptionColumn.Dispose ();
                OptionColumn = null;
            }

            if (WorkflowColumn != null)
            {
                WorkflowColumn.Dispose ();
                WorkflowColumn = null;
            }

            if (WorkflowListView != null)
            {
                WorkflowListView.Dispose ();
                WorkflowListView = null;
            }

            if (WorkflowManagementScroll != null)
            {
                WorkflowManagementScroll.Dispose ();
                WorkflowManagementScroll = null;
            }

            if (WorkflowManagementTable != null)
            {
                WorkflowManagementTable.Dispose ();
                WorkflowManagementTable = null;
            }
        }
    }

    /// <summary>
    /// Supplies row heights and cells for the workflow table and passes selection changes to the
    /// controller's callback. It keeps its own record of which row is expanded.
    /// </summary>
    internal class WorkflowManagementTableDelegate : NSTableViewDelegate
    {
        private ObservableCollection<WorkflowDisplayObject> workflowCollection;
        private Action editAction;
        private Action deleteAction;
        private Action selectionDidChange;
        /// <summary>
        /// The row whose height is expanded, with -1 meaning none; the controller writes it through
        /// SelectedRow and GetRowHeight reads it.
        /// </summary>
        private nint selectedRow = -1;

        public WorkflowManagementTableDelegate (ObservableCollection<WorkflowDisplayObject> workflowCollection, Action editAction, Action deleteAction, Action selectionDidChange)
        {
            this.workflowCollection = workflowCollection;
            this.editAction = editAction;
            this.deleteAction = deleteAction;
            this.selectionDidChange = selectionDidChange;
        }

        /// <summary>
        /// For example, with selectedRow 2, row 2 returns 104 and every other row returns 68; with
        /// selectedRow -1, all rows return 68.
        /// </summary>
        public override nfloat GetRowHeight (NSTableView tableView, nint row)
        {
            // 選択行で設定ボタンが表示される領域を確保しておく。
            return row == this.selectedRow && row != -1 ? 104 : 68;
        }

        /// <summary>
        /// All selection handling lives in the controller's callback, which is called without the
        /// notification.
        /// </summary>
        public override void SelectionDidChange (NSNotification notification)
        {
            this.selectionDidChange ();
        }

        /// <summary>
        /// Reads the workflow at the row index, so rows must map one to one onto
        /// WorkflowCollection. The column identifier chooses which cell nib is made, and an unknown
        /// identifier gets an empty NSTableCellView.
        /// </summary>
        public override NSView GetViewForItem (NSTableView tableView, NSTableColumn tableColumn, nint row)
        {
            var workflowDisplayInfo = this.workflowCollection [(int) row];
            switch (tableColumn.Identifier)
            {
                case "ImageColumn":
                    // MakeView returns a view registered under ImageCell. The as cast yields null
                    // if that nib holds a different type, and the next assignment would then throw
                    // NullReferenceException.
                    var imageCellView = tableView.MakeView ("ImageCell", this) as WorkflowManagementTableImageCellView;
                    imageCellView.Image = workflowDisplayInfo.ManagedIcon;
                    return imageCellView;
                case "NameColumn":
                    var nameCellView = tableView.MakeView ("NameCell", this) as WorkflowManagementTableNameCellView;
                    nameCellView.Name = workflowDisplayInfo.DisplayName;
                    return nameCellView;
                case "DeviceColumn":
                    var deviceCellView = tableView.MakeView ("DeviceCell", this) as WorkflowManagementTableDeviceCellView;
                    deviceCellView.DeviceName = workflowDisplayInfo.DeviceInfoDisplayObject.ShortDeviceName;
                    deviceCellView.ConnectDescription = workflowDisplayInfo.DeviceInfoDisplayObject.ConnectionDescription;
                    deviceCellView.Location = workflowDisplayInfo.DeviceInfoDisplayObject.Location;
                    return deviceCellView;
                case "InformationColumn":
                    var informationCellView = tableView.MakeView ("InformationCell", this) as WorkflowManagementTableInformaitonCellView;
                    informationCellView.EditButtonTitle = Resources.APP_EDIT_FUNCTION;
                    informationCellView.DeleteButtonTitle = Resources.APP_DELETE_FUNCTION;
                    informationCellView.EditAction = this.editAction;
                    informationCellView.DeleteAction = this.deleteAction;
                    informationCellView.IsOneTouchWorkflow = workflowDisplayInfo.IsOneTouchWorkflow;
                    informationCellView.IsPushWorkflow = workflowDisplayInfo.IsPushWorkflow;
                    // A cell made while its row is selected starts expanded, which covers selected
                    // rows that scroll into view after the selection callback's loop skipped them.
                    informationCellView.Selected = row == tableView.SelectedRow;
                    return informationCellView;
                default:
                    return new NSTableCellView ();
            }
        }

        public nint SelectedRow { get => this.selectedRow; set => this.selectedRow = value; }
    }

    /// <summary>
    /// Holds the collection it was built with and reports that collection's size as the row count,
    /// so a new instance is needed whenever WorkflowCollection is replaced.
    /// </summary>
    internal class WorkflowManagementTableDataSource : NSTableViewDataSource
    {
        private ObservableCollection<WorkflowDisplayObject> workflowCollection;

        public WorkflowManagementTableDataSource (ObservableCollection<WorkflowDisplayObject> workflowCollection)
        {
            this.workflowCollection = workflowCollection;
            new NSTableHeaderView ();
        }

        public override nint GetRowCount (NSTableView tableView)
        {
            // ToList copies the collection before counting, so the result equals the collection's
            // Count.
            return this.workflowCollection.ToList ().Count;
        }
    }

    /// <summary>
    /// A header cell that draws only its title, in an 11-point system font with the text color, in
    /// place of the standard interior drawing.
    /// </summary>
    internal class CustomeTableHeaderCell : NSTableHeaderCell
    {
        /// <summary>
        /// The three constructors cover creation from a native handle, from a nib coder, and in
        /// code, which is how the controller creates it.
        /// </summary>
        public CustomeTableHeaderCell (NativeHandle handle) : base (handle)
        {
        }

        [Export ("initWithCoder:")]
        public CustomeTableHeaderCell (NSCoder coder) : base (coder)
        {
        }

        public CustomeTableHeaderCell ()
        {
        }

        public override void DrawInteriorWithFrame (CGRect cellFrame, NSView inView)
        {
            drawRect (cellFrame);
        }

        private void drawRect (CGRect rect)
        {
            // Works on a mutable copy, so the cell's own AttributedStringValue keeps its original
            // attributes; the color and font are applied across the whole length.
            var attributedTitle = new NSMutableAttributedString (this.AttributedStringValue);
            var attribute = new NSMutableDictionary ();
            attribute.Add (NSStringAttributeKey.ForegroundColor, NSColor.Text);
            attribute.Add (NSStringAttributeKey.Font, NSFont.SystemFontOfSize (11));
            attributedTitle.AddAttributes (attribute, new NSRange (0, attributedTitle.Length));

            // Shifts the text 8 points right and narrows it by 8 so the right edge stays in place:
            // a frame at x 0 with width 120 draws at x 8 with width 112.
            var insetRect = rect;
            insetRect.X += 8;
            insetRect.Size = new CGSize (insetRect.Size.Width - 8, insetRect.Size.Height);
            attributedTitle.DrawInRect (insetRect);
        }
    }
}
