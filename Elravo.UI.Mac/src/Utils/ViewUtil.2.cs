/*
 * Holds MvvmCross view helpers for the Mac UI. They create a view controller for a view model type
 * through the registered view creator and centre a modal over the main window. They also swap a
 * placeholder view for the real one and colour button titles and text fields from #AARRGGBB
 * strings via ColorUtil.
 */
using AppKit;
using CoreGraphics;
using MvvmCross.Core.ViewModels;
using MvvmCross.Mac.Views;
using MvvmCross.Platform;
using Foundation;

namespace Elravo.UI.Mac.Utils
{
    public static class ViewUtil
    {
        /// <summary>
        /// The view created for VMType must be an MvxViewController, because the as cast gives null
        /// otherwise and setting ViewModel then fails.
        /// </summary>
        public static MvxViewController CreateViewController<VMType>(VMType actualViewModel) where VMType : MvxViewModel
        {
            var vc = CreateViewController<VMType>() as MvxViewController;
            vc.ViewModel = actualViewModel;

            return vc;
        }
        public static VCType CreateViewController<VMType, VCType>() where VMType : MvxViewModel where VCType : MvxViewController
        {
            return CreateViewController<VMType>() as VCType;
        }
        public static IMvxMacView CreateViewController<VMType>() where VMType : MvxViewModel
        {
            // IMvxMacViewCreator is resolved from the Mvx container on each call, so MvvmCross
            // setup must already be complete.
            var request = MvxViewModelRequest.GetDefaultRequest(typeof(VMType));
            return Mvx.Resolve<IMvxMacViewCreator>().CreateView(request);
        }
        /// <summary>
        /// For a main window frame at (0,0) sized 1000 by 800, the midpoint is (500,400), so a 400
        /// by 300 modal gets origin (300,250). This requires a current main window.
        /// </summary>
        public static CGPoint GetModalOrigin(CGSize modalWindowSize)
        {
            var mainwindow = NSApplication.SharedApplication.MainWindow;
            return new CGPoint(mainwindow.Frame.GetMidX() - modalWindowSize.Width/2, mainwindow.Frame.GetMidY() - modalWindowSize.Height/2);
        }

        public static void ReplacePlaceHolderView(NSView parentView, NSView placeHolderView, NSView actualView)
        {
            actualView.Frame = placeHolderView.Frame;
            actualView.AutoresizingMask = placeHolderView.AutoresizingMask;
            parentView.ReplaceSubviewWith(placeHolderView, actualView);
        }
        /// <summary>
        /// Copying the frame and autoresizing mask before the swap places the new view exactly
        /// where the placeholder was. This overload takes the parent from the placeholder's
        /// Superview, so the placeholder must already be in a view hierarchy.
        /// </summary>
        public static void ReplacePlaceHolderView(NSView placeHolderView, NSView actualView)
        {
            actualView.Frame = placeHolderView.Frame;
            actualView.AutoresizingMask = placeHolderView.AutoresizingMask;
            placeHolderView.Superview.ReplaceSubviewWith(placeHolderView, actualView);
        }

        public static void SetButtonTitleColor(NSButton button, string colorString)
        {
            button.AttributedTitle = CreateColorAdaptedString(button.AttributedTitle, colorString);
        }
        private static NSAttributedString CreateColorAdaptedString(NSAttributedString baseString, string colorString)
        {
            var colorAdaptedString = new NSMutableAttributedString(baseString);
            colorAdaptedString.AddAttribute(NSStringAttributeKey.ForegroundColor, ColorUtil.ConvertNSColorFromString(colorString), new NSRange(0, colorAdaptedString.Length)); 
            return colorAdaptedString;
        }

        public static void SetTextFieldStringColor(NSTextField textField, string colorString)
        {
            textField.Cell.TextColor = ColorUtil.ConvertNSColorFromString(colorString);
        }
    }
}
