/*
 * Holds one private Include overload per control type used by bound view controllers, each
 * assigning or reading the properties and subscribing the events that bindings touch. Nothing in
 * the class calls these methods; their bodies exist so the members they name stay referenced in
 * the built app. The class-level Preserve attribute keeps the methods themselves, and the methods
 * in turn keep the named setters, getters and event accessors on each control type. Adding a
 * control type or a bound property means adding or extending an overload here.
 */
using Foundation;
using AppKit;
using Elravo.UI.Mac.Views;
using Elravo.UI.Mac.Views.Custom;
using CoreGraphics;

namespace Elravo.UI.Mac
{
    // バインディング対象のViewControllerから全コントロールの型を参照する。
    // MonoTouchのLinkerの動作により、参照がないメソッドはビルドの際に削除対象となる為、
    // 参照を定義することにより、バインディングの動作を安定させている。
    // なお、この処理はMonoTouchのBindingで特別扱いしているらしいメソッド名の「Include」を使用する。
    [Preserve(AllMembers = true)]
    public class LinkerPleaseIncludeForViewController
    {
        /// <summary>
        /// NSTabViewItem用
        /// </summary>
        /// <param name="tabViewItem"></param>
        void Include(NSTabViewItem tabViewItem)
        {
            // Assigning Label references its setter, so NSTabViewItem.Label stays available to
            // bindings.
            tabViewItem.Label = string.Empty;
        }

        /// <summary>
        /// NSButton用
        /// </summary>
        /// <param name="button"></param>
        void Include(NSButton button)
        {
            button.State = NSCellStateValue.Off;
            button.Enabled = false;
            // Subscribing an empty handler references the add accessor of Activated, so the event
            // is kept and bindings can attach to it.
            button.Activated += (sender, e) => { };
            button.Hidden = false;
            button.Title = string.Empty;
            // KeyEquivalent is referenced only for NSButton; the other button overloads below
            // leave it out.
            button.KeyEquivalent = string.Empty;
        }

        /// <summary>
        /// StartButton用
        /// </summary>
        /// <param name="button"></param>
        void Include(StartButton button)
        {
            // The NSButton member set, apart from KeyEquivalent, is referenced here again through
            // StartButton.
            button.State = NSCellStateValue.Off;
            button.Enabled = false;
            button.Activated += (sender, e) => { };
            button.Hidden = false;
            button.Title = string.Empty;
        }

        /// <summary>
        /// NSLinkButton用
        /// </summary>
        /// <param name="button"></param>
        void Include(LinkButton button)
        {
            // LinkButton gets the same member set as StartButton.
            button.State = NSCellStateValue.Off;
            button.Enabled = false;
            button.Activated += (sender, e) => { };
            button.Hidden = false;
            button.Title = string.Empty;
        }

        /// <summary>
        /// BasicImageButton用
        /// </summary>
        /// <param name="button"></param>
        void Include(BasicImageButton button)
        {
            button.State = NSCellStateValue.Off;
            button.Enabled = false;
            button.Activated += (sender, e) => { };
            button.Hidden = false;
            button.Title = string.Empty;
        }

        /// <summary>
        /// LinkButtonCell用
        /// </summary>
        /// <param name="linkButtonCell"></param>
        void Include(LinkButtonCell linkButtonCell)
        {
            // Referencing UnderLine and PointingHandCursorOnHover keeps both setters on
            // LinkButtonCell.
            linkButtonCell.UnderLine = false;
            linkButtonCell.PointingHandCursorOnHover = false;
        }

        /// <summary>
        /// NSImageView用
        /// </summary>
        /// <param name="imageView"></param>
        void Include(NSImageView imageView)
        {
            imageView.Hidden = false;
            imageView.ToolTip = string.Empty;
            // Assigning null is enough to reference the Image setter.
            imageView.Image = null;
        }

        /// <summary>
        /// NSTextField用
        /// </summary>
        /// <param name="textField"></param>
        void Include(NSTextField textField)
        {
            textField.Hidden = false;
            // TextColor and StringValue are referenced again for IntegerOnlyTextField below.
            textField.TextColor = NSColor.Black;
            textField.StringValue = string.Empty;
        }

        /// <summary>
        /// IntegerOnlyTextField用
        /// </summary>
        /// <param name="textField"></param>
        void Include(IntegerOnlyTextField textField)
        {
            // IntegerOnlyTextField repeats the NSTextField set, so those members are referenced
            // through this type too.
            textField.Hidden = false;
            textField.TextColor = NSColor.Black;
            textField.StringValue = string.Empty;
        }

        /// <summary>
        /// DisableableTextField用
        /// </summary>
        /// <param name="disableableTextField"></param>
        void Include(DisableableTextField disableableTextField)
        {
            // DisableableTextField references only Enabled.
            disableableTextField.Enabled = false;
        }

        /// <summary>
        /// NSSecureTextField用
        /// </summary>
        /// <param name="secureTextField"></param>
        void Include(NSSecureTextField secureTextField)
        {
            // NSSecureTextField references Enabled and StringValue, but not Hidden or TextColor.
            secureTextField.Enabled = false;
            secureTextField.StringValue = string.Empty;
        }

        /// <summary>
        /// NSSlider用
        /// </summary>
        /// <param name="slider"></param>
        void Include(NSSlider slider)
        {
            slider.Enabled = false;
            // Setting MaxValue, MinValue, IntValue and TickMarksCount keeps the range, value and
            // tick setters of NSSlider.
            slider.MaxValue = 0.0;
            slider.MinValue = 0.0;
            slider.IntValue = 0;
            slider.TickMarksCount = 0;
        }

        /// <summary>
        /// NSProgressIndicator用
        /// </summary>
        /// <param name="progressIndicator"></param>
        void Include(NSProgressIndicator progressIndicator)
        {
            progressIndicator.Hidden = false;
            progressIndicator.Indeterminate = false;
            // Indeterminate and DoubleValue keep the setters for switching the indicator's mode
            // and setting its progress.
            progressIndicator.DoubleValue = 0;
        }

        /// <summary>
        /// NSView用
        /// </summary>
        /// <param name="view"></param>
        void Include(NSView view)
        {
            // NSView gets only Hidden; other views that use Hidden have their own overloads as
            // well.
            view.Hidden = false;
        }


        /// <summary>
        /// NSTableView用
        /// </summary>
        /// <param name="tableView"></param>
        void Include(NSTableView tableView)
        {
            // Reading SelectedRow is enough to reference its getter; no setter is touched.
            var index = tableView.SelectedRow;
        }

        /// <summary>
        /// NSScrollView用
        /// </summary>
        /// <param name="scrollView"></param>
        void Include(NSScrollView scrollView)
        {
            scrollView.Hidden = false;
        }

        /// <summary>
        /// NSBox用
        /// </summary>
        /// <param name="box"></param>
        void Include(NSBox box)
        {
            box.Hidden = false;
        }

        /// <summary>
        /// NSMatrix用
        /// </summary>
        /// <param name="matrix"></param>
        void Include(NSMatrix matrix)
        {
            // NSMatrix and NSPopUpButton reference only Enabled.
            matrix.Enabled = false;
        }

        /// <summary>
        /// NSPopUpButton用
        /// </summary>
        /// <param name="popUpButton"></param>
        void Include(NSPopUpButton popUpButton)
        {
            popUpButton.Enabled = false;
        }

        /// <summary>
        /// CircleIndicatorDialogView用
        /// </summary>
        /// <param name="circleIndicatorDialogView"></param>
        void Include(CircleIndicatorDialogView circleIndicatorDialogView)
        {
            // CircleIndicatorDialogView, like NSView, references only Hidden.
            circleIndicatorDialogView.Hidden = false;
        }

        /// <summary>
        /// NSCollectionView用
        /// </summary>
        /// <param name="collectionView"></param>
        void Include(NSCollectionView collectionView)
        {
            // NSCollectionView keeps the column limit and both item size setters; CGSize comes
            // from the CoreGraphics using.
            collectionView.MaxNumberOfColumns = 0;
            collectionView.MinItemSize = new CGSize(0, 0);
            collectionView.MaxItemSize = new CGSize(0, 0);
        }
    }
}
