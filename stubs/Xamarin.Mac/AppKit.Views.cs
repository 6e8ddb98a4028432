// Stands in for Xamarin.Mac's AppKit views and controls (NSView, NSControl, NSButton, NSTextField, ...): they hold their values and draw nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace AppKit
{
    public class NSView : NSResponder
    {
        public static NSString FrameChangedNotification { get; } = new NSString("NSViewFrameDidChangeNotification");

        readonly List<NSView> subviews = new List<NSView>();

        public NSView() { }
        public NSView(CGRect frameRect) { Frame = frameRect; }
        protected NSView(NativeHandle handle) : base(handle) { }
        public NSView(NSCoder coder) : base(coder) { }

        public virtual CGRect Frame { get; set; }
        public virtual CGRect Bounds
        {
            // Bounds always has a zero origin here, and setting it changes the frame's size and
            // drops the new origin, unlike AppKit, where bounds is a separate coordinate system
            // and setting it leaves the frame alone.
            get => new CGRect(CGPoint.Empty, Frame.Size);
            set => Frame = new CGRect(Frame.Location, value.Size);
        }
        public virtual bool Hidden { get; set; }
        public virtual NSView Superview { get; private set; }
        public virtual NSView[] Subviews
        {
            get => subviews.ToArray();
            set
            {
                foreach (var v in subviews.ToArray()) v.RemoveFromSuperview();
                foreach (var v in value) AddSubview(v);
            }
        }
        public virtual NSWindow Window => Superview?.Window ?? window;
        internal NSWindow window;
        public virtual bool WantsLayer { get; set; }
        public virtual CoreAnimation.CALayer Layer { get; set; }
        public virtual NFloat AlphaValue { get; set; } = 1;
        public virtual bool NeedsDisplay { get; set; }
        public virtual bool NeedsLayout { get; set; }
        public virtual bool TranslatesAutoresizingMaskIntoConstraints { get; set; } = true;
        public virtual NSViewResizingMask AutoresizingMask { get; set; }
        public virtual string Identifier { get; set; }
        public virtual string ToolTip { get; set; }
        public virtual nint Tag { get; set; }
        public virtual bool IsFlipped => false;
        public virtual NSAppearance Appearance { get; set; }
        public virtual NSAppearance EffectiveAppearance => Appearance ?? NSAppearance.CurrentAppearance;
        /// <summary>
        /// Returns the frame size, unlike AppKit's NSView, which reports no intrinsic metric.
        /// </summary>
        public virtual CGSize IntrinsicContentSize => Frame.Size;
        public virtual NSLayoutConstraint[] Constraints => constraints.ToArray();
        readonly List<NSLayoutConstraint> constraints = new List<NSLayoutConstraint>();

        /// <summary>
        /// Removing or re-adding a view never calls ViewDidMoveToWindow or ViewWillMoveToWindow
        /// here, and RemoveFromSuperview notifies no one; in AppKit these hooks run when the window
        /// or superview changes.
        /// </summary>
        public virtual void AddSubview(NSView aView)
        {
            aView.RemoveFromSuperview();
            subviews.Add(aView);
            aView.Superview = this;
            aView.ViewDidMoveToSuperview();
        }
        /// <summary>
        /// The ordering mode and the relative view are ignored, and the view is always appended at
        /// the end, unlike AppKit, which places it above or below otherView.
        /// </summary>
        public virtual void AddSubview(NSView aView, NSWindowOrderingMode place, NSView otherView) => AddSubview(aView);
        public virtual void RemoveFromSuperview()
        {
            if (Superview == null) return;
            Superview.subviews.Remove(this);
            Superview = null;
        }
        public virtual void ViewDidMoveToSuperview() { }
        public virtual void ViewDidMoveToWindow() { }
        public virtual void ViewWillMoveToWindow(NSWindow newWindow) { }
        public virtual void SetFrameSize(CGSize newSize) => Frame = new CGRect(Frame.Location, newSize);
        public virtual void SetFrameOrigin(CGPoint newOrigin) => Frame = new CGRect(newOrigin, Frame.Size);
        public virtual void DrawRect(CGRect dirtyRect) { }
        public virtual void Layout() { }
        public virtual void UpdateLayer() { }
        public virtual void UpdateConstraints() { }
        public virtual void UpdateTrackingAreas() { }
        public virtual void ResetCursorRects() { }
        /// <summary>
        /// Neither Display nor SetNeedsDisplayInRect ever calls DrawRect; they only leave
        /// NeedsDisplay set, whereas AppKit redraws through DrawRect.
        /// </summary>
        public virtual void Display() { }
        public virtual void SetNeedsDisplayInRect(CGRect invalidRect) => NeedsDisplay = true;
        /// <summary>
        /// Runs no layout, unlike AppKit, which runs Layout on any views that need it.
        /// </summary>
        public virtual void LayoutSubtreeIfNeeded() { }
        public virtual void AddConstraint(NSLayoutConstraint constraint) => constraints.Add(constraint);
        public virtual void AddConstraints(NSLayoutConstraint[] list) => constraints.AddRange(list);
        public virtual void RemoveConstraint(NSLayoutConstraint constraint) => constraints.Remove(constraint);
        public virtual void RemoveConstraints(NSLayoutConstraint[] list) => constraints.RemoveAll(list.Contains);
        public virtual void AddTrackingArea(NSTrackingArea trackingArea) => trackingAreas.Add(trackingArea);
        public virtual void RemoveTrackingArea(NSTrackingArea trackingArea) => trackingAreas.Remove(trackingArea);
        public virtual NSTrackingArea[] TrackingAreas() => trackingAreas.ToArray();
        readonly List<NSTrackingArea> trackingAreas = new List<NSTrackingArea>();
        /// <summary>
        /// All four conversions return their input unchanged, whereas AppKit maps between the two
        /// views' coordinate systems.
        /// </summary>
        public virtual CGPoint ConvertPointFromView(CGPoint aPoint, NSView aView) => aPoint;
        public virtual CGPoint ConvertPointToView(CGPoint aPoint, NSView aView) => aPoint;
        public virtual CGRect ConvertRectToView(CGRect aRect, NSView aView) => aRect;
        public virtual CGRect ConvertRectFromView(CGRect aRect, NSView aView) => aRect;
        public virtual bool IsDescendantOf(NSView aView) => Superview != null && (Superview == aView || Superview.IsDescendantOf(aView));
        public virtual NSView ViewWithTag(nint aTag) => Tag == aTag ? this : subviews.Select(v => v.ViewWithTag(aTag)).FirstOrDefault(v => v != null);
        /// <summary>
        /// Only this view's own frame is tested, so a subview is never returned, unlike AppKit,
        /// which searches subviews and tests the point in superview coordinates.
        /// </summary>
        public virtual NSView HitTest(CGPoint aPoint) => Frame.Contains(aPoint) ? this : null;
        public virtual void ScrollPoint(CGPoint aPoint) { }
        /// <summary>
        /// Always returns false and scrolls nothing, unlike AppKit, which scrolls the enclosing
        /// clip view.
        /// </summary>
        public virtual bool ScrollRectToVisible(CGRect aRect) => false;
        public virtual NSShadow Shadow { get; set; }
        public virtual void ReplaceSubviewWith(NSView oldView, NSView newView)
        {
            var index = subviews.IndexOf(oldView);
            if (index < 0) return;
            newView.RemoveFromSuperview();
            oldView.Superview = null;
            subviews[index] = newView;
            newView.Superview = this;
            newView.Frame = oldView.Frame;
        }
        public virtual void AddCursorRect(CGRect aRect, NSCursor cursor) { }
        public virtual void DiscardCursorRects() { }
        public virtual NSObject AnimationFor(NSString key) => null;
        public virtual CoreImage.CIFilter[] ContentFilters { get; set; }
    }

    public class NSControl : NSView
    {
        public NSControl() { }
        public NSControl(CGRect frameRect) : base(frameRect) { }
        protected NSControl(NativeHandle handle) : base(handle) { }
        public NSControl(NSCoder coder) : base(coder) { }

        public static NSString TextDidChangeNotification { get; } = new NSString("NSControlTextDidChangeNotification");

        string stringValue = string.Empty;
        double doubleValue;

        public virtual string StringValue
        {
            get => stringValue;
            set
            {
                stringValue = value ?? string.Empty;
                double.TryParse(stringValue, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out doubleValue);
            }
        }
        public virtual double DoubleValue
        {
            get => doubleValue;
            set
            {
                doubleValue = value;
                stringValue = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }
        public virtual int IntValue
        {
            get => (int)DoubleValue;
            set => DoubleValue = value;
        }
        public virtual nint NIntValue
        {
            get => (nint)DoubleValue;
            set => DoubleValue = value;
        }
        public virtual float FloatValue
        {
            get => (float)DoubleValue;
            set => DoubleValue = value;
        }
        public virtual NSAttributedString AttributedStringValue
        {
            get => new NSAttributedString(StringValue);
            set => StringValue = value?.Value;
        }
        public virtual bool Enabled { get; set; } = true;
        public virtual NSFont Font { get; set; }
        public virtual NSTextAlignment Alignment { get; set; }
        public virtual NSCell Cell { get; set; }
        public virtual NSObject Target { get; set; }
        public virtual Selector Action { get; set; }
        public virtual NSFormatter Formatter { get; set; }
        public virtual NSControlSize ControlSize { get; set; }

        public event EventHandler Activated;

        /// <summary>What a click (or Return in a text field) does: the control's Activated handlers run.</summary>
        public virtual bool PerformClick(NSObject sender)
        {
            // Target and Action are never used, unlike AppKit, which sends the action message to
            // the target.
            Activated?.Invoke(this, EventArgs.Empty);
            return true;
        }
        /// <summary>
        /// Leaves the frame as it is, unlike AppKit, which resizes the control to fit its content.
        /// </summary>
        public virtual void SizeToFit() { }
    }

    public enum NSControlSize : ulong
    {
        Regular,
        Small,
        Mini,
        Large,
    }

    public enum NSCellImagePosition : ulong
    {
        NoImage,
        ImageOnly,
        ImageLeft,
        ImageRight,
        ImageBelow,
        ImageAbove,
        ImageOverlaps,
        ImageLeading,
        ImageTrailing,
    }

    public enum NSImageScale : ulong
    {
        ProportionallyDown,
        AxesIndependently,
        None,
        ProportionallyUpOrDown,
    }

    public enum NSBezelStyle : ulong
    {
        Rounded = 1,
        RegularSquare = 2,
        SmallSquare = 10,
        Inline = 15,
    }

    public enum NSButtonType : ulong
    {
        MomentaryLightButton,
        PushOnPushOff,
        Toggle,
        Switch,
        Radio,
        MomentaryChange,
        OnOff,
        MomentaryPushIn,
    }

    public class NSButton : NSControl
    {
        public NSButton() { }
        public NSButton(CGRect frameRect) : base(frameRect) { }
        protected NSButton(NativeHandle handle) : base(handle) { }
        public NSButton(NSCoder coder) : base(coder) { }

        public virtual string Title { get; set; } = string.Empty;
        public virtual NSAttributedString AttributedTitle
        {
            get => attributedTitle ?? new NSAttributedString(Title);
            set
            {
                attributedTitle = value;
                Title = value?.Value ?? string.Empty;
            }
        }
        NSAttributedString attributedTitle;
        public virtual NSCellStateValue State { get; set; }
        public virtual NSImage Image { get; set; }
        public virtual NSImage AlternateImage { get; set; }
        public virtual NSImageScale ImageScaling { get; set; }
        public virtual NSCellImagePosition ImagePosition { get; set; }
        public virtual string KeyEquivalent { get; set; } = string.Empty;
        public virtual NSEventModifierMask KeyEquivalentModifierMask { get; set; }
        public virtual bool Bordered { get; set; } = true;
        public virtual bool Transparent { get; set; }
        public virtual bool AllowsMixedState { get; set; }
        public virtual NSBezelStyle BezelStyle { get; set; }
        public virtual NSColor ContentTintColor { get; set; }
        /// <summary>
        /// The button type is ignored, so behaviour and State handling do not change, unlike
        /// AppKit.
        /// </summary>
        public virtual void SetButtonType(NSButtonType aType) { }
    }

    public class NSTextField : NSControl
    {
        public NSTextField() { }
        public NSTextField(CGRect frameRect) : base(frameRect) { }
        protected NSTextField(NativeHandle handle) : base(handle) { }
        public NSTextField(NSCoder coder) : base(coder) { }

        public static NSTextField CreateLabel(string stringValue) => new NSTextField { StringValue = stringValue, Editable = false, Bordered = false };

        public virtual NSColor TextColor { get; set; }
        public virtual NSColor BackgroundColor { get; set; }
        public virtual bool DrawsBackground { get; set; }
        public virtual bool Editable { get; set; } = true;
        public virtual bool Selectable { get; set; } = true;
        public virtual bool Bordered { get; set; }
        public virtual bool Bezeled { get; set; }
        public virtual string PlaceholderString { get; set; }
        public virtual NSAttributedString PlaceholderAttributedString { get; set; }
        public virtual NFloat PreferredMaxLayoutWidth { get; set; }
        public virtual nint MaximumNumberOfLines { get; set; }
        public virtual NSLineBreakMode LineBreakMode { get; set; }
        public virtual INSTextFieldDelegate Delegate { get; set; }
        public new NSTextFieldCell Cell
        {
            get => base.Cell as NSTextFieldCell ?? (NSTextFieldCell)(base.Cell = new NSTextFieldCell());
            set => base.Cell = value;
        }

        /// <summary>Raised when the text is edited (the text-did-change notification).</summary>
        public event EventHandler Changed;
        /// <summary>
        /// EditingBegan and EditingEnded are never raised by this stub; AppKit raises them when
        /// editing starts and ends.
        /// </summary>
        public event EventHandler EditingBegan;
        public event EventHandler EditingEnded;

        public void SelectText(NSObject sender) { }

        /// <summary>What typing does: the text changes and the Changed handlers and the delegate hear of it.</summary>
        public void TextDidChange(NSNotification notification)
        {
            Changed?.Invoke(this, EventArgs.Empty);
            (Delegate as NSTextFieldDelegate)?.Changed(notification);
        }
    }

    public class NSSecureTextField : NSTextField
    {
        public NSSecureTextField() { }
        public NSSecureTextField(CGRect frameRect) : base(frameRect) { }
        protected NSSecureTextField(NativeHandle handle) : base(handle) { }
        public NSSecureTextField(NSCoder coder) : base(coder) { }
    }

    public interface INSTextFieldDelegate : INativeObject
    {
    }

    public class NSTextFieldDelegate : NSObject, INSTextFieldDelegate
    {
        public NSTextFieldDelegate() { }
        protected NSTextFieldDelegate(NativeHandle handle) : base(handle) { }

        public virtual void Changed(NSNotification notification) { }
        public virtual void EditingBegan(NSNotification notification) { }
        public virtual void EditingEnded(NSNotification notification) { }
        public virtual bool TextShouldBeginEditing(NSControl control, NSText fieldEditor) => true;
        public virtual bool TextShouldEndEditing(NSControl control, NSText fieldEditor) => true;
        public virtual bool DoCommandBySelector(NSControl control, NSTextView textView, Selector commandSelector) => false;
    }

    public class NSImageView : NSControl
    {
        public NSImageView() { }
        public NSImageView(CGRect frameRect) : base(frameRect) { }
        protected NSImageView(NativeHandle handle) : base(handle) { }
        public NSImageView(NSCoder coder) : base(coder) { }

        public static NSImageView FromImage(NSImage image) => new NSImageView { Image = image };

        public virtual NSImage Image { get; set; }
        public virtual NSImageScale ImageScaling { get; set; }
        public virtual NSImageAlignment ImageAlignment { get; set; }
        public virtual bool Editable { get; set; }
        public virtual NFloat BoundsRotation { get; set; }
        public virtual NSColor ContentTintColor { get; set; }
    }

    public enum NSImageAlignment : ulong
    {
        Center,
        Top,
        TopLeft,
        TopRight,
        Left,
        Bottom,
        BottomLeft,
        BottomRight,
        Right,
    }

    public class NSPopUpButton : NSButton
    {
        readonly NSMenu menu = new NSMenu();
        /// <summary>
        /// Starts at -1 and stays there until a SelectItem call, because adding items selects
        /// nothing here, unlike AppKit, where the first item added to an empty pop-up becomes
        /// selected.
        /// </summary>
        nint selected = -1;

        public NSPopUpButton() { }
        public NSPopUpButton(CGRect frameRect) : base(frameRect) { }
        public NSPopUpButton(CGRect frameRect, bool pullsDown) : base(frameRect) { PullsDown = pullsDown; }
        protected NSPopUpButton(NativeHandle handle) : base(handle) { }
        public NSPopUpButton(NSCoder coder) : base(coder) { }

        public virtual NSMenu Menu => menu;
        public virtual bool PullsDown { get; set; }
        public virtual nint ItemCount => menu.Count;
        public virtual string[] ItemTitles => menu.Items.Select(i => i.Title).ToArray();
        public virtual nint IndexOfSelectedItem => selected;
        public virtual NSMenuItem SelectedItem => menu.ItemAt(selected);
        public virtual NSMenuItem LastItem => menu.ItemAt(menu.Count - 1);
        public virtual string TitleOfSelectedItem => SelectedItem?.Title;
        public override string Title
        {
            get => TitleOfSelectedItem ?? string.Empty;
            // Only selects an existing item with that title, or clears the selection to -1 if
            // there is none; AppKit's pop-up adds a new item and selects it.
            set => SelectItem(value);
        }
        public override string StringValue
        {
            get => TitleOfSelectedItem ?? string.Empty;
            set => SelectItem(value);
        }

        public virtual NSMenuItem[] Items() => menu.Items;
        public virtual void AddItem(string title) => menu.AddItem(new NSMenuItem(title));
        public virtual void AddItems(string[] itemTitles)
        {
            foreach (var title in itemTitles) AddItem(title);
        }
        public virtual void InsertItem(string title, nint index) => menu.InsertItem(new NSMenuItem(title), index);
        public virtual void RemoveItem(string title) => menu.RemoveItem(menu.ItemWithTitle(title));
        /// <summary>
        /// Removing items by title or index leaves the selected index unchanged, so it can point
        /// past the end or at another item.
        /// </summary>
        public virtual void RemoveItem(nint index) => menu.RemoveItemAt(index);
        public virtual void RemoveAllItems()
        {
            menu.RemoveAllItems();
            selected = -1;
        }
        public virtual NSMenuItem ItemAtIndex(nint index) => menu.ItemAt(index);
        public virtual NSMenuItem ItemWithTitle(string title) => menu.ItemWithTitle(title);
        public virtual nint IndexOfItem(string title) => menu.IndexOf(menu.ItemWithTitle(title));
        public virtual nint IndexOfItem(NSMenuItem item) => menu.IndexOf(item);
        public virtual void SelectItem(nint index) => selected = index >= 0 && index < menu.Count ? index : -1;
        public virtual void SelectItem(NSMenuItem item) => selected = menu.IndexOf(item);
        public virtual void SelectItem(string title) => selected = menu.IndexOf(menu.ItemWithTitle(title));
        public virtual bool SelectItemWithTag(nint tag)
        {
            selected = menu.IndexOf(menu.ItemWithTag(tag));
            return selected >= 0;
        }
    }

    public class NSStepper : NSControl
    {
        public NSStepper() { }
        public NSStepper(CGRect frameRect) : base(frameRect) { }
        protected NSStepper(NativeHandle handle) : base(handle) { }
        public NSStepper(NSCoder coder) : base(coder) { }

        public virtual double MinValue { get; set; }
        public virtual double MaxValue { get; set; } = 59;
        public virtual double Increment { get; set; } = 1;
        public virtual bool ValueWraps { get; set; }
        public virtual bool Autorepeat { get; set; } = true;
    }

    public class NSSlider : NSControl
    {
        public NSSlider() { }
        public NSSlider(CGRect frameRect) : base(frameRect) { }
        protected NSSlider(NativeHandle handle) : base(handle) { }
        public NSSlider(NSCoder coder) : base(coder) { }

        public virtual double MinValue { get; set; }
        public virtual double MaxValue { get; set; } = 1;
        public virtual nint TickMarksCount { get; set; }
        public virtual bool AllowsTickMarkValuesOnly { get; set; }
        public virtual double AltIncrementValue { get; set; }
    }

    public class NSProgressIndicator : NSView
    {
        public NSProgressIndicator() { }
        public NSProgressIndicator(CGRect frameRect) : base(frameRect) { }
        protected NSProgressIndicator(NativeHandle handle) : base(handle) { }
        public NSProgressIndicator(NSCoder coder) : base(coder) { }

        public virtual double DoubleValue { get; set; }
        public virtual double MinValue { get; set; }
        public virtual double MaxValue { get; set; } = 100;
        public virtual bool Indeterminate { get; set; } = true;
        public virtual bool UsesThreadedAnimation { get; set; }
        public virtual bool IsAnimating { get; private set; }
        public virtual void StartAnimation(NSObject sender) => IsAnimating = true;
        public virtual void StopAnimation(NSObject sender) => IsAnimating = false;
        public virtual void IncrementBy(double delta) => DoubleValue += delta;
    }

    public enum NSBoxType : ulong
    {
        Primary,
        Secondary,
        Separator,
        OldStyle,
        Custom,
    }

    public class NSBox : NSView
    {
        public NSBox() { }
        public NSBox(CGRect frameRect) : base(frameRect) { }
        protected NSBox(NativeHandle handle) : base(handle) { }
        public NSBox(NSCoder coder) : base(coder) { }

        public virtual string Title { get; set; }
        public virtual NSBoxType BoxType { get; set; }
        public virtual NSColor BorderColor { get; set; }
        public virtual NSColor FillColor { get; set; }
        public virtual NFloat BorderWidth { get; set; }
        public virtual NFloat CornerRadius { get; set; }
        public virtual bool Transparent { get; set; }
        public virtual NSView ContentView { get; set; }
    }

    public enum NSStackViewGravity : long
    {
        Top = 1,
        Leading = 1,
        Center = 2,
        Bottom = 3,
        Trailing = 3,
    }

    public enum NSUserInterfaceLayoutOrientation : long
    {
        Horizontal,
        Vertical,
    }

    public class NSStackView : NSView
    {
        public NSStackView() { }
        public NSStackView(CGRect frameRect) : base(frameRect) { }
        protected NSStackView(NativeHandle handle) : base(handle) { }
        public NSStackView(NSCoder coder) : base(coder) { }

        public virtual NSView[] Views => Subviews;
        public virtual NSView[] ArrangedSubviews => Subviews;
        public virtual NSUserInterfaceLayoutOrientation Orientation { get; set; }
        public virtual NFloat Spacing { get; set; }
        /// <summary>
        /// Gravity, and in InsertView the index, are ignored: views are always appended, and Views
        /// and ArrangedSubviews both return every subview.
        /// </summary>
        public virtual void AddView(NSView aView, NSStackViewGravity gravity) => AddSubview(aView);
        public virtual void InsertView(NSView aView, nuint index, NSStackViewGravity gravity) => AddSubview(aView);
        public virtual void AddArrangedSubview(NSView aView) => AddSubview(aView);
        public virtual void RemoveView(NSView aView) => aView.RemoveFromSuperview();
        /// <summary>
        /// Hides a view only when its priority is zero or below, without measuring the available
        /// space as AppKit does.
        /// </summary>
        public virtual void SetVisibilityPriority(float priority, NSView aView) => aView.Hidden = priority <= 0;
    }

    public enum NSScrollElasticity : long
    {
        Automatic,
        None,
        Allowed,
    }

    public class NSScrollView : NSView
    {
        public NSScrollView() { }
        public NSScrollView(CGRect frameRect) : base(frameRect) { }
        protected NSScrollView(NativeHandle handle) : base(handle) { }
        public NSScrollView(NSCoder coder) : base(coder) { }

        /// <summary>
        /// Not linked to ContentView.DocumentView, unlike AppKit, where the scroll view's document
        /// view is its clip view's document view.
        /// </summary>
        public virtual NSView DocumentView { get; set; }
        public virtual NSClipView ContentView { get; set; } = new NSClipView();
        public virtual NSColor BackgroundColor { get; set; }
        public virtual bool DrawsBackground { get; set; }
        public virtual bool HasVerticalScroller { get; set; }
        public virtual bool HasHorizontalScroller { get; set; }
        public virtual bool AutohidesScrollers { get; set; }
        public virtual NSScrollElasticity HorizontalScrollElasticity { get; set; }
        public virtual NSScrollElasticity VerticalScrollElasticity { get; set; }
        public virtual CGSize ContentSize => Frame.Size;
        /// <summary>
        /// Returns this view's own bounds rather than the visible part of the document.
        /// </summary>
        public virtual CGRect DocumentVisibleRect => Bounds;
    }

    public class NSClipView : NSView
    {
        public NSClipView() { }
        public NSClipView(CGRect frameRect) : base(frameRect) { }
        protected NSClipView(NativeHandle handle) : base(handle) { }
        public NSClipView(NSCoder coder) : base(coder) { }

        public virtual NSView DocumentView { get; set; }
        public virtual NSColor BackgroundColor { get; set; }
        public virtual bool DrawsBackground { get; set; }
        /// <summary>
        /// Empty, so the clip view's origin never moves.
        /// </summary>
        public virtual void ScrollToPoint(CGPoint newOrigin) { }
    }

    public class NSText : NSView
    {
        public NSText() { }
        public NSText(CGRect frameRect) : base(frameRect) { }
        protected NSText(NativeHandle handle) : base(handle) { }
        public NSText(NSCoder coder) : base(coder) { }

        public virtual string Value { get; set; } = string.Empty;
        public virtual bool Editable { get; set; } = true;
        public virtual bool Selectable { get; set; } = true;
        public virtual bool VerticallyResizable { get; set; }
        public virtual bool HorizontallyResizable { get; set; }
        public virtual NSRange SelectedRange { get; set; }
        public virtual NSFont Font { get; set; }
        public virtual NSColor TextColor { get; set; }
        public virtual NSColor BackgroundColor { get; set; }
        public virtual bool DrawsBackground { get; set; }
        public virtual NSTextAlignment Alignment { get; set; }
    }

    public class NSTextView : NSText
    {
        public NSTextView() { }
        public NSTextView(CGRect frameRect) : base(frameRect) { }
        protected NSTextView(NativeHandle handle) : base(handle) { }
        public NSTextView(NSCoder coder) : base(coder) { }

        /// <summary>The text is the storage's text.</summary>
        public virtual NSTextStorage TextStorage { get; } = new NSTextStorage();
        public override string Value
        {
            get => TextStorage.Value;
            set => TextStorage.SetString(new NSAttributedString(value));
        }
        public virtual NSDictionary LinkTextAttributes { get; set; }
        public virtual CGSize TextContainerInset { get; set; }
    }

    /// <summary>A text view's text.</summary>
    public class NSTextStorage : NSMutableAttributedString
    {
        public void SetString(NSAttributedString attrString) => Value = attrString?.Value ?? string.Empty;
        /// <summary>
        /// Empty, so no font traits are applied.
        /// </summary>
        public void ApplyFontTraits(NSFontTraitMask traitMask, NSRange range) { }
    }

    public class NSTabView : NSView
    {
        readonly List<NSTabViewItem> items = new List<NSTabViewItem>();

        public NSTabView() { }
        public NSTabView(CGRect frameRect) : base(frameRect) { }
        protected NSTabView(NativeHandle handle) : base(handle) { }
        public NSTabView(NSCoder coder) : base(coder) { }

        public virtual NSTabViewItem[] Items => items.ToArray();
        public virtual NSTabViewItem Selected { get; private set; }
        public virtual void Add(NSTabViewItem tabViewItem) => items.Add(tabViewItem);

        public event EventHandler<NSTabViewItemEventArgs> DidSelect;

        public virtual void Select(NSTabViewItem tabViewItem)
        {
            Selected = tabViewItem;
            DidSelect?.Invoke(this, new NSTabViewItemEventArgs(tabViewItem));
        }
    }

    public class NSTabViewItem : NSObject
    {
        public NSTabViewItem() { }
        public NSTabViewItem(NSObject identifier) { Identifier = identifier; }
        protected NSTabViewItem(NativeHandle handle) : base(handle) { }
        public NSTabViewItem(NSCoder coder) { }

        public NSObject Identifier { get; set; }
        public string Label { get; set; }
        public NSView View { get; set; }
        public NSViewController ViewController { get; set; }
    }

    public class NSTabViewItemEventArgs : EventArgs
    {
        public NSTabViewItemEventArgs(NSTabViewItem item) { Item = item; }
        public NSTabViewItem Item { get; }
    }
}
