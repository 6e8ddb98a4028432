/*
 * Helpers for the Mac views: creating MvvmCross view controllers for a view model type, centering
 * a modal on the main window, swapping placeholder views for real ones, and setting text colors
 * from rgba strings. All three CreateViewController overloads end in the parameterless generic
 * one. It builds a default request for the view model type and asks the registered view creator
 * for the matching view; the other overloads cast that result, and one of them attaches a given
 * view model.
 */
using AppKit;
using Foundation;
using ImageIO;
using MvvmCross;
using MvvmCross.Platforms.Mac.Views;
using MvvmCross.ViewModels;

namespace Elravo.UI.Mac.Utils
{
    public static class ViewUtil
    {
        /// <summary>
        /// 指定したVMを埋め込んだViewControllerのインスタンスを作成して戻します
        /// </summary>
        /// <typeparam name="VMType">生成対象のviewmodel</typeparam>
        /// <param name="actualViewModel">View生成時に紐付けるviewmodelインスタンス</param>
        /// <returns>生成したviewmodelを紐付けたviewController</returns>
        public static MvxViewController CreateViewController<VMType>(VMType actualViewModel) where VMType : MvxViewModel
        {
            // The created view has to be an MvxViewController for the view model to be attached on
            // the next line.
            var viewController = CreateViewController<VMType>() as MvxViewController;
            // The view is created from the type alone, so the caller's instance is attached
            // afterwards.
            viewController.ViewModel = actualViewModel;
            return viewController;
        }

        /// <summary>
        /// 指定したVMを埋め込んだViewControllerのインスタンスを作成して戻します
        /// </summary>
        /// <typeparam name="VMType">生成対象のviewmodel</typeparam>
        /// <typeparam name="VCType">生成対象のviewController</typeparam>
        /// <returns>生成したViewController</returns>
        public static VCType CreateViewController<VMType, VCType>() where VMType : MvxViewModel where VCType : MvxViewController
        {
            // Returns null when the created view is not of type VCType.
            return CreateViewController<VMType>() as VCType;
        }

        /// <summary>
        /// 指定したVMを埋め込んだViewControllerのインスタンスを作成して戻します
        /// </summary>
        /// <typeparam name="VMType">生成対象のviewmodel</typeparam>
        /// <returns>生成したviewController</returns>
        public static IMvxMacView CreateViewController<VMType>() where VMType : MvxViewModel
        {
            // A default request carries only the view model type and no parameters, and the view
            // creator maps that type to its view.
            var request = MvxViewModelRequest.GetDefaultRequest(typeof(VMType));
            return Mvx.IoCProvider.Resolve<IMvxMacViewCreator>().CreateView(request);
        }

        /// <summary>
        /// 対象ウィンドウに対する位置を算出します
        /// </summary>
        public static CoreGraphics.CGPoint GetModalOrigin(CoreGraphics.CGSize modalWindowSize) 
        {
            // Example: a main window frame from (100, 100) to (900, 700) has midpoint (500, 400),
            // so a 300 x 200 modal gets origin (350, 300), centered on that window. A main window
            // has to exist.
            var mainWindow = NSApplication.SharedApplication.MainWindow;
            return new CoreGraphics.CGPoint(
                   mainWindow.Frame.GetMidX() - modalWindowSize.Width / 2,
                   mainWindow.Frame.GetMidY() - modalWindowSize.Height / 2);
        }

        /// <summary>
        /// 指定したビューをコネクトしているview上のビューと置き換えます
        /// </summary>
        /// <param name="parentView">実際に追加を行う Superviewビュー</param>
        /// <param name="placeHolderView">ビューを置き換えるテンプレートとして配置した、仮のビュー</param>
        /// <param name="actualView">テンプレートビューと置き換える、実際に使用するビュー</param>
        public static void ReplacePlaceHolderView(this NSView parentView, NSView placeHolderView, NSView actualView)
        {
            // The frame and autoresizing mask are copied before the swap, so the real view takes
            // the placeholder's position, size and resizing behavior.
            actualView.Frame = placeHolderView.Frame;
            actualView.AutoresizingMask = placeHolderView.AutoresizingMask;

            parentView.ReplaceSubviewWith(placeHolderView, actualView);
        }

        /// <summary>
        /// 指定したビューをコネクトしているview上のビューと置き換えます
        /// </summary>
        /// <param name="placeHolderView">ビューを置き換えるテンプレートとして配置した、仮のビュー</param>
        /// <param name="actualView">テンプレートビューと置き換える、実際に使用するビュー</param>
        public static void ReplacePlaceHolderView(NSView placeHolderView, NSView actualView)
        {
            actualView.Frame = placeHolderView.Frame;
            actualView.AutoresizingMask = placeHolderView.AutoresizingMask;

            // Same as the extension overload, but the parent is the placeholder's own superview,
            // so the placeholder must already be in a view hierarchy.
            placeHolderView.Superview.ReplaceSubviewWith(placeHolderView, actualView);
        }

        /// <summary>
        /// 指定したボタンに指定したrgbaの文字列を用いてボタンタイトルのフォントカラーを指定します
        /// </summary>
        /// <param name="button">ボタン</param>
        /// <param name="colorString">rgbaの文字列</param>
        public static void SetButtonTitleColor(NSButton button, string colorString)
        {
            // AttributedTitle is rebuilt rather than edited, which keeps the existing attributes
            // and overrides only the foreground color.
            button.AttributedTitle = CreateColorAdaptedString(button.AttributedTitle, colorString);
        }

        /// <summary>
        /// 指定したNSAttributedStringに指定したrgbaの文字列を用いてフォントカラーを指定したものを作成します
        /// </summary>
        /// <param name="baseString">カラーを設定する文字列</param>
        /// <param name="colorString">rgbaの文字列</param>
        /// <returns>カラーが設定されたAttributedString</returns>
        private static NSAttributedString CreateColorAdaptedString(NSAttributedString baseString, string colorString)
        {
            // The mutable copy starts from the base string, and the color is then applied across
            // its full length.
            var mutableAttributedString = new NSMutableAttributedString(baseString);

            // 指定色へ変換して指定インデックスへ適用する
            mutableAttributedString.AddAttribute(
                NSStringAttributeKey.ForegroundColor,
                ColorUtil.ConvertNSColorFromString(colorString),
                new NSRange(0, mutableAttributedString.Length));
            return mutableAttributedString;
        }

        /// <summary>
        /// 指定したテキストフィールドに指定したrgbaの文字列を用いて文字色を指定します
        /// </summary>
        /// <param name="textField">テキストフィールド</param>
        /// <param name="colorString">rgbaの文字列</param>
        public static void SetTextFieldStringColor(NSTextField textField, string colorString)
        {
            // Colors all of the field's text through its cell, using the same rgba parsing as the
            // button helper.
            textField.Cell.TextColor = ColorUtil.ConvertNSColorFromString(colorString);
        }
    }
}
