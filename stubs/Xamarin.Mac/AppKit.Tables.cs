// Stands in for Xamarin.Mac's AppKit table and collection views: rows and items come from the app's delegate and data source when asked; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace AppKit
{
    public interface INSTableViewDelegate : INativeObject
    {
    }

    public interface INSTableViewDataSource : INativeObject
    {
    }

    public class NSTableViewDelegate : NSObject, INSTableViewDelegate
    {
        public NSTableViewDelegate() { }
        protected NSTableViewDelegate(NativeHandle handle) : base(handle) { }

        public virtual NSView GetViewForItem(NSTableView tableView, NSTableColumn tableColumn, nint row) => null;
        public virtual NFloat GetRowHeight(NSTableView tableView, nint row) => tableView.RowHeight;
        public virtual bool ShouldSelectRow(NSTableView tableView, nint row) => true;
        public virtual void SelectionDidChange(NSNotification notification) { }
    }

    public class NSTableViewDataSource : NSObject, INSTableViewDataSource
    {
        public NSTableViewDataSource() { }
        protected NSTableViewDataSource(NativeHandle handle) : base(handle) { }

        public virtual nint GetRowCount(NSTableView tableView) => 0;
        public virtual NSObject GetObjectValue(NSTableView tableView, NSTableColumn tableColumn, nint row) => null;
    }

    public enum NSTableViewSelectionHighlightStyle : long
    {
        None = -1,
        Regular = 0,
        SourceList = 1,
    }

    public class NSTableColumn : NSObject
    {
        public NSTableColumn() { }
        public NSTableColumn(string identifier) { Identifier = identifier; }
        protected NSTableColumn(NativeHandle handle) : base(handle) { }
        public NSTableColumn(NSCoder coder) { }

        public string Identifier { get; set; }
        public string Title { get; set; }
        public NFloat Width { get; set; }
        public NFloat MinWidth { get; set; }
        public NFloat MaxWidth { get; set; }
        public bool Hidden { get; set; }
        public NSTableHeaderCell HeaderCell { get; set; } = new NSTableHeaderCell();
        public NSTableView TableView { get; internal set; }
    }

    /// <summary>
    /// Rows come from the data source (ReloadData asks it for the count); a row's views come from the delegate the
    /// first time they are asked for; selecting rows tells the delegate.
    /// </summary>
    public class NSTableView : NSControl
    {
        readonly List<NSTableColumn> columns = new List<NSTableColumn>();
        readonly Dictionary<(nint column, nint row), NSView> views = new Dictionary<(nint, nint), NSView>();
        readonly Dictionary<nint, NSTableRowView> rowViews = new Dictionary<nint, NSTableRowView>();
        readonly SortedSet<nuint> selected = new SortedSet<nuint>();

        public NSTableView() { }
        public NSTableView(CGRect frameRect) : base(frameRect) { }
        protected NSTableView(NativeHandle handle) : base(handle) { }
        public NSTableView(NSCoder coder) : base(coder) { }

        public virtual INSTableViewDelegate Delegate { get; set; }
        public virtual INSTableViewDataSource DataSource { get; set; }
        public virtual nint RowCount { get; private set; }
        public virtual nint SelectedRow => selected.Count == 0 ? -1 : (nint)selected.Min;
        public virtual NSIndexSet SelectedRows => NSIndexSet.FromArray(selected.Select(i => (int)i).ToArray());
        public virtual nint SelectedRowCount => selected.Count;
        public virtual bool AllowsEmptySelection { get; set; } = true;
        public virtual bool AllowsMultipleSelection { get; set; }
        public virtual NSTableViewSelectionHighlightStyle SelectionHighlightStyle { get; set; }
        public virtual NFloat RowHeight { get; set; } = 17;
        public virtual NSTableHeaderView HeaderView { get; set; }
        public virtual NSColor BackgroundColor { get; set; }
        public virtual bool UsesAlternatingRowBackgroundColors { get; set; }
        public virtual NSTableViewGridStyle GridStyleMask { get; set; }
        /// <summary>
        /// Always -1, because no click ever reaches this stub.
        /// </summary>
        public virtual nint ClickedRow => -1;

        public virtual NSTableColumn[] TableColumns() => columns.ToArray();
        public virtual void AddColumn(NSTableColumn tableColumn)
        {
            tableColumn.TableView = this;
            columns.Add(tableColumn);
        }
        public virtual void RemoveColumn(NSTableColumn tableColumn) => columns.Remove(tableColumn);
        /// <summary>
        /// Keeps nothing, so registered nibs never supply views.
        /// </summary>
        public virtual void RegisterNib(NSNib nib, string identifier) { }

        public virtual void ReloadData()
        {
            views.Clear();
            rowViews.Clear();
            // Only a data source deriving from NSTableViewDataSource is asked for the count, while
            // AppKit calls any object that implements the protocol. Any other data source gives 0
            // rows, and every selected index at or past the new count is dropped, e.g. rows {2, 5}
            // with a new count of 4 leave {2}.
            RowCount = (DataSource as NSTableViewDataSource)?.GetRowCount(this) ?? 0;
            selected.RemoveWhere(i => (nint)i >= RowCount);
        }

        /// <summary>No nib-made views are kept for reuse: a new view is made each time (none when the owner has none).</summary>
        public virtual NSView MakeView(string identifier, NSObject owner) => null;

        public virtual NSView GetView(nint column, nint row, bool makeIfNecessary)
        {
            // No views are made when data loads. A view exists only once it is asked for here with
            // makeIfNecessary set and a row below RowCount, and a null from the delegate is not
            // cached, so the delegate is asked again next time.
            if (views.TryGetValue((column, row), out var view) || !makeIfNecessary || row < 0 || row >= RowCount) return view;
            var tableColumn = column >= 0 && column < columns.Count ? columns[(int)column] : null;
            view = (Delegate as NSTableViewDelegate)?.GetViewForItem(this, tableColumn, row);
            if (view != null) views[(column, row)] = view;
            return view;
        }

        public virtual NSTableRowView GetRowView(nint row, bool makeIfNecessary)
        {
            if (rowViews.TryGetValue(row, out var rowView) || !makeIfNecessary || row < 0 || row >= RowCount) return rowView;
            rowView = new NSTableRowView { Selected = selected.Contains((nuint)row) };
            rowViews[row] = rowView;
            return rowView;
        }

        public virtual void SelectRow(nint row, bool byExtendingSelection) => SelectRows(new NSIndexSet(row), byExtendingSelection);

        public virtual void SelectRows(NSIndexSet indexes, bool byExtendingSelection)
        {
            if (!byExtendingSelection) selected.Clear();
            foreach (var index in indexes)
            {
                if ((nint)index < RowCount) selected.Add(index);
            }
            SelectionChanged();
        }

        public virtual void DeselectRow(nint row)
        {
            selected.Remove((nuint)row);
            SelectionChanged();
        }

        public virtual void DeselectAll(NSObject sender)
        {
            selected.Clear();
            SelectionChanged();
        }

        public virtual bool IsRowSelected(nint row) => selected.Contains((nuint)row);
        public virtual void NoteHeightOfRowsWithIndexesChanged(NSIndexSet indexSet) { }
        public virtual void NoteNumberOfRowsChanged() => RowCount = (DataSource as NSTableViewDataSource)?.GetRowCount(this) ?? RowCount;
        public virtual void ScrollRowToVisible(nint row) { }
        /// <summary>
        /// Ignores both index sets and reloads everything, clearing all cached cell and row views;
        /// AppKit reloads only the given cells.
        /// </summary>
        public virtual void ReloadData(NSIndexSet rowIndexes, NSIndexSet columnIndexes) => ReloadData();

        void SelectionChanged()
        {
            foreach (var pair in rowViews) pair.Value.Selected = selected.Contains((nuint)pair.Key);
            (Delegate as NSTableViewDelegate)?.SelectionDidChange(new NSNotification("NSTableViewSelectionDidChangeNotification", this));
        }
    }

    [Flags]
    public enum NSTableViewGridStyle : ulong
    {
        None = 0,
        SolidVerticalLine = 1,
        SolidHorizontalLine = 2,
        DashedHorizontalGridLine = 8,
    }

    public class NSTableHeaderView : NSView
    {
        public NSTableHeaderView() { }
        public NSTableHeaderView(CGRect frameRect) : base(frameRect) { }
        protected NSTableHeaderView(NativeHandle handle) : base(handle) { }
        public NSTableHeaderView(NSCoder coder) : base(coder) { }
    }

    public class NSTableRowView : NSView
    {
        public NSTableRowView() { }
        public NSTableRowView(CGRect frameRect) : base(frameRect) { }
        protected NSTableRowView(NativeHandle handle) : base(handle) { }
        public NSTableRowView(NSCoder coder) : base(coder) { }

        public virtual bool Selected { get; set; }
        public virtual bool Emphasized { get; set; }
        public virtual NSColor BackgroundColor { get; set; }
    }

    public class NSTableCellView : NSView
    {
        public NSTableCellView() { }
        public NSTableCellView(CGRect frameRect) : base(frameRect) { }
        protected NSTableCellView(NativeHandle handle) : base(handle) { }
        public NSTableCellView(NSCoder coder) : base(coder) { }

        public virtual NSTextField TextField { get; set; }
        public virtual NSImageView ImageView { get; set; }
        public virtual NSObject ObjectValue { get; set; }
        public virtual NSBackgroundStyle BackgroundStyle { get; set; }
    }

    /// <summary>A nib by name; none is shipped, so nothing is made from it.</summary>
    public class NSNib : NSObject
    {
        public NSNib(string nibName, NSBundle bundle)
        {
            Name = nibName;
            Bundle = bundle;
        }

        public string Name { get; }
        public NSBundle Bundle { get; }

        public bool InstantiateNibWithOwner(NSObject owner, out NSArray topLevelObjects)
        {
            topLevelObjects = new NSArray();
            return false;
        }
    }

    public interface INSCollectionViewDelegate : INativeObject
    {
    }

    public interface INSCollectionViewDataSource : INativeObject
    {
    }

    /// <summary>Items are made from the item prototype for each of the content's objects.</summary>
    public class NSCollectionView : NSView
    {
        readonly List<NSCollectionViewItem> items = new List<NSCollectionViewItem>();
        NSObject[] content = new NSObject[0];
        NSIndexSet selectionIndexes = new NSIndexSet();

        public NSCollectionView() { }
        public NSCollectionView(CGRect frameRect) : base(frameRect) { }
        protected NSCollectionView(NativeHandle handle) : base(handle) { }
        public NSCollectionView(NSCoder coder) : base(coder) { }

        public virtual NSCollectionViewItem ItemPrototype { get; set; }
        public virtual NSObject[] Content
        {
            get => content;
            set
            {
                content = value ?? new NSObject[0];
                items.Clear();
                for (int i = 0; i < content.Length; i++)
                {
                    var item = NewItemForRepresentedObject(content[i]);
                    if (item != null) items.Add(item);
                }
            }
        }
        public virtual NSIndexSet SelectionIndexes
        {
            get => selectionIndexes;
            set
            {
                selectionIndexes = value ?? new NSIndexSet();
                for (int i = 0; i < items.Count; i++) items[i].Selected = selectionIndexes.Contains((nuint)i);
            }
        }
        public virtual bool Selectable { get; set; }
        public virtual bool AllowsMultipleSelection { get; set; }
        public virtual CGSize MinItemSize { get; set; }
        public virtual CGSize MaxItemSize { get; set; }
        public virtual nuint MaxNumberOfColumns { get; set; }
        public virtual nuint MaxNumberOfRows { get; set; }
        public virtual NSColor[] BackgroundColors { get; set; }
        public virtual INSCollectionViewDelegate Delegate { get; set; }
        public virtual INSCollectionViewDataSource DataSource { get; set; }

        /// <summary>A new item of the prototype's type, holding the object.</summary>
        public virtual NSCollectionViewItem NewItemForRepresentedObject(NSObject obj)
        {
            // Makes a fresh instance of the prototype's type through its parameterless
            // constructor, so nothing set on the prototype is carried over. A type with no public
            // parameterless constructor throws MissingMethodException. AppKit copies the prototype
            // instead.
            var type = ItemPrototype?.GetType() ?? typeof(NSCollectionViewItem);
            var item = (NSCollectionViewItem)Activator.CreateInstance(type);
            item.RepresentedObject = obj;
            return item;
        }

        public virtual NSCollectionViewItem GetItem(nint index) => index >= 0 && index < items.Count ? items[(int)index] : null;
        /// <summary>
        /// Always empty, as is GetFrameForItem, because no layout is done.
        /// </summary>
        public virtual CGRect GetFrameForItemAtIndex(nuint index) => CGRect.Empty;
        public virtual CGRect GetFrameForItem(nint index) => CGRect.Empty;
        public virtual void ReloadData() => Content = content;
        public virtual bool AllowsEmptySelection { get; set; } = true;
        public virtual void DeselectAll(NSObject sender) => SelectionIndexes = new NSIndexSet();
    }

    public class NSCollectionViewItem : NSViewController
    {
        public NSCollectionViewItem() { }
        public NSCollectionViewItem(string nibNameOrNull, NSBundle nibBundleOrNull) : base(nibNameOrNull, nibBundleOrNull) { }
        protected NSCollectionViewItem(NativeHandle handle) : base(handle) { }
        public NSCollectionViewItem(NSCoder coder) : base(coder) { }

        public virtual bool Selected { get; set; }
        public virtual NSCollectionView CollectionView { get; internal set; }
        public virtual NSImageView ImageView { get; set; }
        public virtual NSTextField TextField { get; set; }
    }
}
