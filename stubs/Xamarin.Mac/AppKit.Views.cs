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
        readonly List<NSView> subviews = new List<NSView>();

        public NSView() { }
        public NSView(CGRect frameRect) { Frame = frameRect; }
        protected NSView(NativeHandle handle) : base(handle) { }
        public NSView(NSCoder coder) : base(coder) { }

        public virtual CGRect Frame { get; set; }
        public virtual CGRect Bounds
        {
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
        public virtual CGSize IntrinsicContentSize => Frame.Size;
        public virtual NSLayoutConstraint[] Constraints => constraints.ToArray();
        readonly List<NSLayoutConstraint> constraints = new List<NSLayoutConstraint>();

        public virtual void AddSubview(NSView aView)
        {
            aView.RemoveFromSuperview();
            subviews.Add(aView);
            aView.Superview = this;
            aView.ViewDidMoveToSuperview();
        }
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
        public virtual void Display() { }
        public virtual void SetNeedsDisplayInRect(CGRect invalidRect) => NeedsDisplay = true;
        public virtual void LayoutSubtreeIfNeeded() { }
        public virtual void AddConstraint(NSLayoutConstraint constraint) => constraints.Add(constraint);
        public virtual void AddConstraints(NSLayoutConstraint[] list) => constraints.AddRange(list);
        public virtual void RemoveConstraint(NSLayoutConstraint constraint) => constraints.Remove(constraint);
        public virtual void RemoveConstraints(NSLayoutConstraint[] list) => constraints.RemoveAll(list.Contains);
        public virtual void AddTrackingArea(NSTrackingArea trackingArea) => trackingAreas.Add(trackingArea);
        public virtual void RemoveTrackingArea(NSTrackingArea trackingArea) => trackingAreas.Remove(trackingArea);
        public virtual NSTrackingArea[] TrackingAreas() => trackingAreas.ToArray();
        readonly List<NSTrackingArea> trackingAreas = new List<NSTrackingArea>();
        public virtual CGPoint ConvertPointFromView(CGPoint aPoint, NSView aView) => aPoint;
        public virtual CGPoint ConvertPointToView(CGPoint aPoint, NSView aView) => aPoint;
        public virtual CGRect ConvertRectToView(CGRect aRect, NSView aView) => aRect;
        public virtual CGRect ConvertRectFromView(CGRect aRect, NSView aView) => aRect;
        public virtual bool IsDescendantOf(NSView aView) => Superview != null && (Superview == aView || Superview.IsDescendantOf(aView));
        public virtual NSView ViewWithTag(nint aTag) => Tag == aTag ? this : subviews.Select(v => v.ViewWithTag(aTag)).FirstOrDefault(v => v != null);
        public virtual NSView HitTest(CGPoint aPoint) => Frame.Contains(aPoint) ? this : null;
        public virtual bool LockFocusIfCanDraw() => false;
        public virtual void LockFocus() { }
        public virtual void UnlockFocus() { }
        public virtual void ScrollPoint(CGPoint aPoint) { }
        public virtual bool ScrollRectToVisible(CGRect aRect) => true;
        public virtual NSImage ImageFromView() => null;
    }

    public class NSControl : NSView
    {
        public NSControl() { }
        public NSControl(CGRect frameRect) : base(frameRect) { }
        protected NSControl(NativeHandle handle) : base(handle) { }
        public NSControl(NSCoder coder) : base(coder) { }
    }

    public class NSButton : NSControl
    {
        public NSButton() { }
        public NSButton(CGRect frameRect) : base(frameRect) { }
        protected NSButton(NativeHandle handle) : base(handle) { }
        public NSButton(NSCoder coder) : base(coder) { }
    }

    public class NSTextField : NSControl
    {
        public NSTextField() { }
        public NSTextField(CGRect frameRect) : base(frameRect) { }
        protected NSTextField(NativeHandle handle) : base(handle) { }
        public NSTextField(NSCoder coder) : base(coder) { }
    }

    public class NSSecureTextField : NSTextField
    {
        public NSSecureTextField() { }
        public NSSecureTextField(CGRect frameRect) : base(frameRect) { }
        protected NSSecureTextField(NativeHandle handle) : base(handle) { }
        public NSSecureTextField(NSCoder coder) : base(coder) { }
    }

    public class NSImageView : NSControl
    {
        public NSImageView() { }
        public NSImageView(CGRect frameRect) : base(frameRect) { }
        protected NSImageView(NativeHandle handle) : base(handle) { }
        public NSImageView(NSCoder coder) : base(coder) { }
    }

    public class NSPopUpButton : NSButton
    {
        public NSPopUpButton() { }
        public NSPopUpButton(CGRect frameRect) : base(frameRect) { }
        protected NSPopUpButton(NativeHandle handle) : base(handle) { }
        public NSPopUpButton(NSCoder coder) : base(coder) { }
    }

    public class NSStepper : NSControl
    {
        public NSStepper() { }
        public NSStepper(CGRect frameRect) : base(frameRect) { }
        protected NSStepper(NativeHandle handle) : base(handle) { }
        public NSStepper(NSCoder coder) : base(coder) { }
    }

    public class NSSlider : NSControl
    {
        public NSSlider() { }
        public NSSlider(CGRect frameRect) : base(frameRect) { }
        protected NSSlider(NativeHandle handle) : base(handle) { }
        public NSSlider(NSCoder coder) : base(coder) { }
    }

    public class NSBox : NSView
    {
        public NSBox() { }
        public NSBox(CGRect frameRect) : base(frameRect) { }
        protected NSBox(NativeHandle handle) : base(handle) { }
        public NSBox(NSCoder coder) : base(coder) { }
    }

    public class NSStackView : NSView
    {
        public NSStackView() { }
        public NSStackView(CGRect frameRect) : base(frameRect) { }
        protected NSStackView(NativeHandle handle) : base(handle) { }
        public NSStackView(NSCoder coder) : base(coder) { }
    }

    public class NSScrollView : NSView
    {
        public NSScrollView() { }
        public NSScrollView(CGRect frameRect) : base(frameRect) { }
        protected NSScrollView(NativeHandle handle) : base(handle) { }
        public NSScrollView(NSCoder coder) : base(coder) { }
    }

    public class NSClipView : NSView
    {
        public NSClipView() { }
        public NSClipView(CGRect frameRect) : base(frameRect) { }
        protected NSClipView(NativeHandle handle) : base(handle) { }
        public NSClipView(NSCoder coder) : base(coder) { }
    }

    public class NSTableView : NSControl
    {
        public NSTableView() { }
        public NSTableView(CGRect frameRect) : base(frameRect) { }
        protected NSTableView(NativeHandle handle) : base(handle) { }
        public NSTableView(NSCoder coder) : base(coder) { }
    }

    public class NSTableCellView : NSView
    {
        public NSTableCellView() { }
        public NSTableCellView(CGRect frameRect) : base(frameRect) { }
        protected NSTableCellView(NativeHandle handle) : base(handle) { }
        public NSTableCellView(NSCoder coder) : base(coder) { }
    }

    public class NSTableRowView : NSView
    {
        public NSTableRowView() { }
        public NSTableRowView(CGRect frameRect) : base(frameRect) { }
        protected NSTableRowView(NativeHandle handle) : base(handle) { }
        public NSTableRowView(NSCoder coder) : base(coder) { }
    }

    public class NSTableHeaderView : NSView
    {
        public NSTableHeaderView() { }
        public NSTableHeaderView(CGRect frameRect) : base(frameRect) { }
        protected NSTableHeaderView(NativeHandle handle) : base(handle) { }
        public NSTableHeaderView(NSCoder coder) : base(coder) { }
    }

    public class NSCollectionView : NSView
    {
        public NSCollectionView() { }
        public NSCollectionView(CGRect frameRect) : base(frameRect) { }
        protected NSCollectionView(NativeHandle handle) : base(handle) { }
        public NSCollectionView(NSCoder coder) : base(coder) { }
    }

    public class NSTextView : NSText
    {
        public NSTextView() { }
        public NSTextView(CGRect frameRect) : base(frameRect) { }
        protected NSTextView(NativeHandle handle) : base(handle) { }
        public NSTextView(NSCoder coder) : base(coder) { }
    }

    public class NSText : NSView
    {
        public NSText() { }
        public NSText(CGRect frameRect) : base(frameRect) { }
        protected NSText(NativeHandle handle) : base(handle) { }
        public NSText(NSCoder coder) : base(coder) { }
    }

    public class NSProgressIndicator : NSView
    {
        public NSProgressIndicator() { }
        public NSProgressIndicator(CGRect frameRect) : base(frameRect) { }
        protected NSProgressIndicator(NativeHandle handle) : base(handle) { }
        public NSProgressIndicator(NSCoder coder) : base(coder) { }
    }

    public class NSTabView : NSView
    {
        public NSTabView() { }
        public NSTabView(CGRect frameRect) : base(frameRect) { }
        protected NSTabView(NativeHandle handle) : base(handle) { }
        public NSTabView(NSCoder coder) : base(coder) { }
    }
}
