// Stands in for Xamarin.Mac's AppKit images, events, menus, layout constraints and tracking areas: values only.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace AppKit
{
    public class NSImage : NSObject
    {
        public NSImage() { }
        public NSImage(CGSize size) { Size = size; }
        public NSImage(string fileName)
        {
            Name = System.IO.Path.GetFileNameWithoutExtension(fileName);
            FilePath = fileName;
        }
        public NSImage(NSUrl url) : this(url.Path) { }
        public NSImage(NSData data) { Data = data; }
        public NSImage(CGImage cgImage, CGSize size)
        {
            CGImage = cgImage;
            Size = size;
        }
        protected NSImage(NativeHandle handle) : base(handle) { }

        /// <summary>No image resources are shipped: a named image is an empty image under that name.</summary>
        public static NSImage ImageNamed(string name) => new NSImage { Name = name };
        public static NSImage FromStream(System.IO.Stream stream) => new NSImage(NSData.FromStream(stream));

        public string Name { get; set; }
        public string FilePath { get; }
        public NSData Data { get; }
        public CGImage CGImage { get; }
        public CGSize Size { get; set; }
        public bool Template { get; set; }
        /// <summary>
        /// Always empty here, even after AddRepresentation, which keeps nothing, where AppKit lists
        /// the image's representations.
        /// </summary>
        public NSImageRep[] Representations() => new NSImageRep[0];
        /// <summary>
        /// Ignores the rectangle, context and hints and gives back only the CGImage the image was
        /// built from, so it is null for every other constructor; AppKit renders the image into a
        /// CGImage.
        /// </summary>
        public CGImage AsCGImage(ref CGRect proposedDestRect, NSGraphicsContext referenceContext, NSDictionary hints) => CGImage;
        /// <summary>
        /// Returns the NSData the image was built from unchanged, or null if it had none; AppKit
        /// encodes the image as TIFF.
        /// </summary>
        public NSData AsTiff() => Data;
        /// <summary>
        /// LockFocus, UnlockFocus and Draw do nothing here, so drawing into or with an image leaves
        /// every pixel unchanged.
        /// </summary>
        public void LockFocus() { }
        public void UnlockFocus() { }
        public void Draw(CGRect dstRect) { }
        public void Draw(CGRect dstSpacePortionRect, CGRect srcSpacePortionRect, NSCompositingOperation op, NFloat requestedAlpha) { }
        public void Draw(CGPoint point, CGRect fromRect, NSCompositingOperation op, NFloat delta) { }
        public void AddRepresentation(NSImageRep imageRep) { }
    }

    public class NSImageRep : NSObject
    {
        public CGSize Size { get; set; }
        public nint PixelsWide { get; set; }
        public nint PixelsHigh { get; set; }
    }

    public enum NSCompositingOperation : ulong
    {
        Clear,
        Copy,
        SourceOver,
        SourceIn,
        SourceOut,
        SourceAtop,
        DestinationOver,
        DestinationIn,
        DestinationOut,
        DestinationAtop,
        Xor,
        PlusDarker,
        Highlight,
        PlusLighter,
    }

    public class NSGraphicsContext : NSObject
    {
        public static NSGraphicsContext CurrentContext { get; set; }
        public CGContext CGContext { get; set; }
        public static void GlobalSaveGraphicsState() { }
        public static void GlobalRestoreGraphicsState() { }
        public void SaveGraphicsState() { }
        public void RestoreGraphicsState() { }
    }

    public class NSEvent : NSObject
    {
        public NSEventType Type { get; set; }
        public CGPoint LocationInWindow { get; set; }
        public NSWindow Window { get; set; }
        public ushort KeyCode { get; set; }
        public string Characters { get; set; }
        public string CharactersIgnoringModifiers { get; set; }
        public NSEventModifierMask ModifierFlags { get; set; }
        public nint ClickCount { get; set; }
        public NFloat DeltaX { get; set; }
        public NFloat DeltaY { get; set; }
        public NSTrackingArea TrackingArea { get; set; }
        /// <summary>
        /// Always the origin here, and CurrentModifierFlags is always empty; AppKit reports the
        /// live pointer position and keys.
        /// </summary>
        public static CGPoint CurrentMouseLocation => CGPoint.Empty;
        public static NSEventModifierMask CurrentModifierFlags => 0;
    }

    public enum NSEventType : ulong
    {
        LeftMouseDown = 1,
        LeftMouseUp = 2,
        RightMouseDown = 3,
        RightMouseUp = 4,
        MouseMoved = 5,
        LeftMouseDragged = 6,
        MouseEntered = 8,
        MouseExited = 9,
        KeyDown = 10,
        KeyUp = 11,
        FlagsChanged = 12,
        ScrollWheel = 22,
    }

    [Flags]
    public enum NSEventModifierMask : ulong
    {
        AlphaShiftKeyMask = 1 << 16,
        ShiftKeyMask = 1 << 17,
        ControlKeyMask = 1 << 18,
        AlternateKeyMask = 1 << 19,
        CommandKeyMask = 1 << 20,
        NumericPadKeyMask = 1 << 21,
        HelpKeyMask = 1 << 22,
        FunctionKeyMask = 1 << 23,
        DeviceIndependentModifierFlagsMask = 0xffff0000,
    }

    public class NSMenu : NSObject
    {
        readonly List<NSMenuItem> items = new List<NSMenuItem>();

        public NSMenu() { }
        public NSMenu(string title) { Title = title; }
        protected NSMenu(NativeHandle handle) : base(handle) { }
        public NSMenu(NSCoder coder) { }

        public string Title { get; set; }
        public NSMenuItem[] Items
        {
            get => items.ToArray();
            set
            {
                items.Clear();
                items.AddRange(value);
            }
        }
        public nint Count => items.Count;
        public bool AutoEnablesItems { get; set; } = true;
        /// <summary>
        /// Always null, because no menu is ever tracked in this stub.
        /// </summary>
        public NSMenuItem HighlightedItem => null;

        /// <summary>
        /// Does not set the item's Menu to this menu, which AppKit does when an item is added.
        /// </summary>
        public void AddItem(NSMenuItem newItem) => items.Add(newItem);
        public NSMenuItem AddItem(string title, Selector action, string charCode)
        {
            var item = new NSMenuItem(title, action, charCode);
            items.Add(item);
            return item;
        }
        public void InsertItem(NSMenuItem newItem, nint index) => items.Insert((int)index, newItem);
        public void RemoveItem(NSMenuItem anItem) => items.Remove(anItem);
        public void RemoveItemAt(nint index) => items.RemoveAt((int)index);
        public void RemoveAllItems() => items.Clear();
        public NSMenuItem ItemAt(nint index) => index >= 0 && index < items.Count ? items[(int)index] : null;
        public NSMenuItem ItemWithTag(nint tag) => items.Find(i => i.Tag == tag);
        public NSMenuItem ItemWithTitle(string title) => items.Find(i => i.Title == title);
        public nint IndexOf(NSMenuItem item) => items.IndexOf(item);
        public void CancelTracking() { }
        public static void PopUpContextMenu(NSMenu menu, NSEvent theEvent, NSView view) { }
        /// <summary>
        /// Shows nothing and always answers false, as though the user picked no item.
        /// </summary>
        public bool PopUpMenu(NSMenuItem item, CGPoint location, NSView view) => false;
    }

    public class NSMenuItem : NSObject
    {
        public NSMenuItem() { }
        public NSMenuItem(string title) { Title = title; }
        public NSMenuItem(string title, EventHandler handler)
        {
            Title = title;
            Activated += handler;
        }
        public NSMenuItem(string title, Selector selectorAction, string charCode)
        {
            Title = title;
            Action = selectorAction;
            KeyEquivalent = charCode;
        }
        public NSMenuItem(string title, string charCode, EventHandler handler)
        {
            Title = title;
            KeyEquivalent = charCode;
            Activated += handler;
        }
        protected NSMenuItem(NativeHandle handle) : base(handle) { }
        public NSMenuItem(NSCoder coder) { }

        public static NSMenuItem SeparatorItem => new NSMenuItem { IsSeparatorItem = true };

        public string Title { get; set; }
        public NSAttributedString AttributedTitle { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Hidden { get; set; }
        public nint Tag { get; set; }
        public NSCellStateValue State { get; set; }
        public NSImage Image { get; set; }
        public NSMenu Submenu { get; set; }
        public bool HasSubmenu => Submenu != null;
        public NSMenu Menu { get; set; }
        public string KeyEquivalent { get; set; }
        public NSEventModifierMask KeyEquivalentModifierMask { get; set; }
        public NSObject RepresentedObject { get; set; }
        public Selector Action { get; set; }
        public NSObject Target { get; set; }
        public bool IsSeparatorItem { get; private set; }
        public string ToolTip { get; set; }
        public nint IndentationLevel { get; set; }

        public event EventHandler Activated;
        public void PerformActivate() => Activated?.Invoke(this, EventArgs.Empty);
    }

    public enum NSLayoutAttribute : long
    {
        NoAttribute,
        Left,
        Right,
        Top,
        Bottom,
        Leading,
        Trailing,
        Width,
        Height,
        CenterX,
        CenterY,
        LastBaseline,
        Baseline = LastBaseline,
        FirstBaseline,
    }

    public enum NSLayoutRelation : long
    {
        LessThanOrEqual = -1,
        Equal = 0,
        GreaterThanOrEqual = 1,
    }

    public class NSLayoutConstraint : NSObject
    {
        public NSLayoutConstraint() { }
        protected NSLayoutConstraint(NativeHandle handle) : base(handle) { }
        public NSLayoutConstraint(NSCoder coder) { }

        public static NSLayoutConstraint Create(NSObject view1, NSLayoutAttribute attribute1, NSLayoutRelation relation,
            NSObject view2, NSLayoutAttribute attribute2, NFloat multiplier, NFloat constant) => new NSLayoutConstraint
        {
            FirstItem = view1,
            FirstAttribute = attribute1,
            Relation = relation,
            SecondItem = view2,
            SecondAttribute = attribute2,
            Multiplier = multiplier,
            Constant = constant,
        };
        public static NSLayoutConstraint Create(NSObject view1, NSLayoutAttribute attribute1, NSLayoutRelation relation) =>
            Create(view1, attribute1, relation, null, NSLayoutAttribute.NoAttribute, 1, 0);
        /// <summary>
        /// Only sets each Active flag; no layout is ever solved, so frames never follow the
        /// constraints.
        /// </summary>
        public static void ActivateConstraints(NSLayoutConstraint[] constraints)
        {
            foreach (var c in constraints) c.Active = true;
        }
        public static void DeactivateConstraints(NSLayoutConstraint[] constraints)
        {
            foreach (var c in constraints) c.Active = false;
        }

        public NSObject FirstItem { get; private set; }
        public NSLayoutAttribute FirstAttribute { get; private set; }
        public NSLayoutRelation Relation { get; private set; }
        public NSObject SecondItem { get; private set; }
        public NSLayoutAttribute SecondAttribute { get; private set; }
        public NFloat Multiplier { get; private set; } = 1;
        public NFloat Constant { get; set; }
        public float Priority { get; set; } = 1000;
        public bool Active { get; set; }
        public string Identifier { get; set; }
    }

    [Flags]
    public enum NSViewResizingMask : ulong
    {
        NotSizable = 0,
        MinXMargin = 1,
        WidthSizable = 2,
        MaxXMargin = 4,
        MinYMargin = 8,
        HeightSizable = 16,
        MaxYMargin = 32,
    }

    [Flags]
    public enum NSTrackingAreaOptions : ulong
    {
        MouseEnteredAndExited = 0x01,
        MouseMoved = 0x02,
        CursorUpdate = 0x04,
        ActiveWhenFirstResponder = 0x10,
        ActiveInKeyWindow = 0x20,
        ActiveInActiveApp = 0x40,
        ActiveAlways = 0x80,
        AssumeInside = 0x100,
        InVisibleRect = 0x200,
        EnabledDuringMouseDrag = 0x400,
    }

    public class NSTrackingArea : NSObject
    {
        public NSTrackingArea(CGRect rect, NSTrackingAreaOptions options, NSObject owner, NSDictionary userInfo)
        {
            Rect = rect;
            Options = options;
            Owner = owner;
            UserInfo = userInfo;
        }

        public CGRect Rect { get; }
        public NSTrackingAreaOptions Options { get; }
        public NSObject Owner { get; }
        public NSDictionary UserInfo { get; }
    }

    public enum NSCellStateValue : long
    {
        Mixed = -1,
        Off = 0,
        On = 1,
        NSOffState = Off,
        NSOnState = On,
    }

    public class NSAttributedString : NSObject
    {
        public NSAttributedString(string str) { Value = str ?? string.Empty; }
        public NSAttributedString(string str, NSDictionary attributes) : this(str) { Attributes = attributes; }
        /// <summary>
        /// Drops the attributes: Attributes stays null and Font stays null.
        /// </summary>
        public NSAttributedString(string str, NSStringAttributes attributes) : this(str) { }
        public NSAttributedString(string str, NSFont font = null, NSColor foregroundColor = null, NSColor backgroundColor = null,
            NSColor strokeColor = null, NSColor underlineColor = null, NSParagraphStyle paragraphStyle = null) : this(str) { Font = font; }

        public NSFont Font { get; }

        public string Value { get; protected set; }
        public NSDictionary Attributes { get; }
        public nint Length => Value.Length;
        /// <summary>
        /// A fixed estimate rather than a font measurement: 7 points per character by 16 high, so
        /// "Hello" gives 35 by 16 whatever the font.
        /// </summary>
        public CGSize Size => new CGSize(Value.Length * 7, 16);
        /// <summary>
        /// Ignores the size and options and returns the same estimate as Size, placed at the
        /// origin.
        /// </summary>
        public CGRect BoundingRectWithSize(CGSize size, NSStringDrawingOptions options) => new CGRect(CGPoint.Empty, Size);
        public void DrawInRect(CGRect rect) { }
        public void DrawAtPoint(CGPoint point) { }
        public override string ToString() => Value;
    }

    public class NSMutableAttributedString : NSAttributedString
    {
        public NSMutableAttributedString() : base(string.Empty) { }
        public NSMutableAttributedString(string str) : base(str) { }
        public NSMutableAttributedString(string str, NSDictionary attributes) : base(str, attributes) { }
        /// <summary>
        /// Copies only the text; the other string's Attributes and Font are not carried over.
        /// </summary>
        public NSMutableAttributedString(NSAttributedString other) : base(other.Value) { }

        public void Append(NSAttributedString attrString) => Value += attrString.Value;
        public void AddAttribute(NSString attributeName, NSObject value, NSRange range) { }
        public void AddAttributes(NSDictionary attrs, NSRange range) { }
        public void AddAttributes(NSStringAttributes attrs, NSRange range) { }
        public void SetAttributes(NSDictionary attrs, NSRange range) { }
        public void BeginEditing() { }
        public void EndEditing() { }
    }

    public class NSStringAttributes
    {
        public NSFont Font { get; set; }
        public NSColor ForegroundColor { get; set; }
        public NSColor BackgroundColor { get; set; }
        public NSParagraphStyle ParagraphStyle { get; set; }
        public NSUrl Link { get; set; }
        public int? UnderlineStyle { get; set; }
        /// <summary>
        /// Always a new empty dictionary, whatever properties are set.
        /// </summary>
        public NSDictionary Dictionary => new NSDictionary();
    }

    [Flags]
    public enum NSStringDrawingOptions : ulong
    {
        UsesLineFragmentOrigin = 1,
        UsesFontLeading = 2,
        DisableScreenFontSubstitution = 4,
        UsesDeviceMetrics = 8,
        OneShot = 16,
        TruncatesLastVisibleLine = 32,
    }

    public class NSParagraphStyle : NSObject
    {
        public static NSParagraphStyle Default => new NSParagraphStyle();
        public NSTextAlignment Alignment { get; set; }
        public NSLineBreakMode LineBreakMode { get; set; }
        public NFloat LineSpacing { get; set; }
    }

    public class NSMutableParagraphStyle : NSParagraphStyle
    {
    }

    public enum NSTextAlignment : ulong
    {
        Left = 0,
        Right = 1,
        Center = 2,
        Justified = 3,
        Natural = 4,
    }

    public enum NSLineBreakMode : ulong
    {
        ByWordWrapping,
        CharWrapping,
        Clipping,
        TruncatingHead,
        TruncatingTail,
        TruncatingMiddle,
    }
}
