// Stands in for Xamarin.Mac's AppKit cells and formatters (NSCell, NSButtonCell, NSTextFieldCell, ...): they hold their values, nothing is drawn.
using System;
using System.Runtime.InteropServices;
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace AppKit
{
    /// <summary>
    /// Cells and formatters here only store what they are given. Drawing methods do nothing or hand
    /// back the rectangle they receive, sizes equal the bounds, and formatters do no parsing or
    /// formatting.
    /// </summary>
    public enum NSBackgroundStyle : long
    {
        Normal = 0,
        Emphasized = 1,
        Raised = 2,
        Lowered = 3,
        Light = Normal,
        Dark = Emphasized,
    }

    public class NSCell : NSObject
    {
        public NSCell() { }
        public NSCell(string aString) { StringValue = aString; }
        protected NSCell(NativeHandle handle) : base(handle) { }
        public NSCell(NSCoder coder) { }

        public virtual string StringValue { get; set; } = string.Empty;
        public virtual string Title
        {
            get => StringValue;
            set => StringValue = value;
        }
        public virtual NSAttributedString AttributedStringValue { get; set; }
        public virtual NSImage Image { get; set; }
        public virtual bool Enabled { get; set; } = true;
        public virtual bool Highlighted { get; set; }
        public virtual NSCellStateValue State { get; set; }
        public virtual NSFont Font { get; set; }
        public virtual NSTextAlignment Alignment { get; set; }
        public virtual NSBackgroundStyle BackgroundStyle { get; set; }
        public virtual NSLineBreakMode LineBreakMode { get; set; }
        public virtual bool Bordered { get; set; }
        public virtual NSView ControlView { get; set; }

        public virtual void DrawWithFrame(CGRect cellFrame, NSView inView) => DrawInteriorWithFrame(cellFrame, inView);
        public virtual void DrawInteriorWithFrame(CGRect cellFrame, NSView inView) { }
        public virtual CGRect DrawTitle(NSAttributedString title, CGRect frame, NSView controlView) => frame;
        public virtual void DrawImage(NSImage image, CGRect frame, NSView controlView) { }
        public virtual void DrawBezelWithFrame(CGRect frame, NSView controlView) { }
        public virtual CGRect TitleRectForBounds(CGRect theRect) => theRect;
        public virtual CGRect ImageRectForBounds(CGRect theRect) => theRect;
        public virtual CGRect DrawingRectForBounds(CGRect theRect) => theRect;
        public virtual CGSize CellSizeForBounds(CGRect bounds) => bounds.Size;
        public virtual void ResetCursorRect(CGRect cellFrame, NSView inView) { }
        public virtual void Highlight(bool flag, CGRect withFrame, NSView inView) => Highlighted = flag;
    }

    public class NSActionCell : NSCell
    {
        public NSActionCell() { }
        protected NSActionCell(NativeHandle handle) : base(handle) { }
        public NSActionCell(NSCoder coder) : base(coder) { }
    }

    public class NSButtonCell : NSActionCell
    {
        public NSButtonCell() { }
        protected NSButtonCell(NativeHandle handle) : base(handle) { }
        public NSButtonCell(NSCoder coder) : base(coder) { }

        /// <summary>
        /// Kept apart from Title here, so setting one leaves the other unchanged.
        /// </summary>
        public virtual NSAttributedString AttributedTitle { get; set; }
        public virtual NSColor BackgroundColor { get; set; }
        public virtual NSImageScale ImageScaling { get; set; }
        public virtual NSCellImagePosition ImagePosition { get; set; }
        public virtual NSBezelStyle BezelStyle { get; set; }
        public virtual string KeyEquivalent { get; set; }
    }

    public class NSMenuItemCell : NSButtonCell
    {
        public NSMenuItemCell() { }
        protected NSMenuItemCell(NativeHandle handle) : base(handle) { }
        public NSMenuItemCell(NSCoder coder) : base(coder) { }

        public virtual NSMenuItem MenuItem { get; set; }
    }

    public class NSPopUpButtonCell : NSMenuItemCell
    {
        public NSPopUpButtonCell() { }
        public NSPopUpButtonCell(string stringValue, bool pullDown) { StringValue = stringValue; PullsDown = pullDown; }
        protected NSPopUpButtonCell(NativeHandle handle) : base(handle) { }
        public NSPopUpButtonCell(NSCoder coder) : base(coder) { }

        public virtual bool PullsDown { get; set; }
        public virtual NSMenu Menu { get; set; }
    }

    public class NSTextFieldCell : NSActionCell
    {
        public NSTextFieldCell() { }
        public NSTextFieldCell(string aString) { StringValue = aString; }
        protected NSTextFieldCell(NativeHandle handle) : base(handle) { }
        public NSTextFieldCell(NSCoder coder) : base(coder) { }

        public virtual NSColor TextColor { get; set; }
        public virtual NSColor BackgroundColor { get; set; }
        public virtual bool DrawsBackground { get; set; }
        public virtual string PlaceholderString { get; set; }
    }

    public class NSTableHeaderCell : NSTextFieldCell
    {
        public NSTableHeaderCell() { }
        public NSTableHeaderCell(string aString) : base(aString) { }
        protected NSTableHeaderCell(NativeHandle handle) : base(handle) { }
        public NSTableHeaderCell(NSCoder coder) : base(coder) { }
    }

    public class NSImageCell : NSCell
    {
        public NSImageCell() { }
        protected NSImageCell(NativeHandle handle) : base(handle) { }
        public NSImageCell(NSCoder coder) : base(coder) { }

        public virtual NSImageScale ImageScaling { get; set; }
        public virtual NSImageAlignment ImageAlignment { get; set; }
    }

    public class NSFormatter : NSObject
    {
        public NSFormatter() { }
        protected NSFormatter(NativeHandle handle) : base(handle) { }
        public NSFormatter(NSCoder coder) { }

        /// <summary>
        /// Any value becomes its ToString text, and GetObjectValue wraps any string as an NSString
        /// and always succeeds. Foundation's NSFormatter leaves both to subclasses, which must
        /// override them.
        /// </summary>
        public virtual string StringFor(NSObject value) => value?.ToString();
        public virtual bool GetObjectValue(out NSObject obj, string str, out NSString error)
        {
            obj = new NSString(str);
            error = null;
            return true;
        }
        public virtual bool IsPartialStringValid(string partialString, out string newString, out NSString error)
        {
            newString = null;
            error = null;
            return true;
        }
    }

    public class NSNumberFormatter : NSFormatter
    {
        public NSNumberFormatter() { }
        protected NSNumberFormatter(NativeHandle handle) : base(handle) { }
        public NSNumberFormatter(NSCoder coder) : base(coder) { }

        /// <summary>
        /// These settings are stored but never applied. StringFor and GetObjectValue are the
        /// inherited ones, so no style, bounds or fraction digits affect the text.
        /// </summary>
        public virtual NSNumber Minimum { get; set; }
        public virtual NSNumber Maximum { get; set; }
        public virtual bool AllowsFloats { get; set; } = true;
        public virtual nuint MaximumFractionDigits { get; set; }
        public virtual nuint MinimumFractionDigits { get; set; }
        public virtual NSNumberFormatterStyle NumberStyle { get; set; }
    }

    public enum NSNumberFormatterStyle : ulong
    {
        None,
        Decimal,
        Currency,
        Percent,
        Scientific,
        SpellOut,
    }

    public class NSCursor : NSObject
    {
        public static NSCursor ArrowCursor { get; } = new NSCursor();
        public static NSCursor PointingHandCursor { get; } = new NSCursor();
        public static NSCursor IBeamCursor { get; } = new NSCursor();
        /// <summary>
        /// Always the arrow cursor. Set, Push and Pop do nothing here, so they never change it.
        /// </summary>
        public static NSCursor CurrentCursor => ArrowCursor;
        public void Set() { }
        public void Push() { }
        public void Pop() { }
    }
}
