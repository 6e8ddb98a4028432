/*
 * Shows a dialog listing the view model's print sources, each wrapped in a native object that
 * Cocoa key-value coding can reach through an exported array. InitializeViews sets the label text
 * and backgrounds, then rebuilds that array between change notifications. ButtonClicked receives a
 * clicked item's wrapper and passes its print source to the view model's selection command. The
 * array stays null until InitializeViews runs.
 */
using System;

using AppKit;
using Foundation;
using MvvmCross.Core.ViewModels;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Core.Services;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
	#region PrintSourceDialogViewController

	[Register("PrintSourceDialogViewController")]
	public partial class PrintSourceDialogViewController : ElravoViewControllerBase
	{
		#region Property

		/// <summary>
		/// Exported under this key for key-value coding; with no setter, the array changes only
		/// through the backing field plus manual change notifications.
		/// </summary>
		[Export("MacPrintSourceDisplayInfoArray")]
		private NSMutableArray MacPrintSourceDisplayInfoArray {
			get {
				return macPrintSourceDisplayInfoArray;
			}
		}
		private NSMutableArray macPrintSourceDisplayInfoArray = null;

		#endregion

		#region Initialize

		public PrintSourceDialogViewController (nint handle) : base (handle)
		{
			//--------------------------
			// 初期化
			//--------------------------
			Initialize ();
		}

		[Export ("initWithCoder:")]
		public PrintSourceDialogViewController (NSCoder coder) : base (coder)
		{
			//--------------------------
			// 初期化
			//--------------------------
			Initialize ();
		}

		/// <summary>
		/// Loads the PrintSourceDialogView nib from the main bundle.
		/// </summary>
		public PrintSourceDialogViewController () : base (
			"PrintSourceDialogView",
			NSBundle.MainBundle)
		{
			//--------------------------
			// 初期化
			//--------------------------
			Initialize ();
		}

		/// <summary>
		/// コンストラクタ中に呼び出す初期化メソッド
		/// </summary>
		private void Initialize ()
		{
		}

		#endregion

		#region MvxView overrides

		/// <summary>
		/// Casts the base view to the typed view, so a loaded view of another type throws
		/// InvalidCastException.
		/// </summary>
		public new PrintSourceDialogView View {
			get {
				return (PrintSourceDialogView)base.View;
			}
		}

		public new PrintSourceDialogViewModel ViewModel {
			get {
				return (PrintSourceDialogViewModel)base.ViewModel;
			}
			set {
				base.ViewModel = value;
			}
		}

		protected override Boolean IsDialogViewController
		{
			get {
				return true;
			}
		}

		#endregion

		#region MPVCのオーバーライド

		protected override void InitializeViews ()
		{
			// Initialize your views here

			//-----------------------------------
			// 印刷ソース選択メッセージ
			//-----------------------------------
			PrintSourceLabel.StringValue = Elravo.UI.Resources.PCL.Strings.Resources.PRT_GUIDE_SOURCE_SELECTION_MESSAGE;

			//-----------------------------------
			// 印刷ソースコレクションビュー
			//-----------------------------------
			// スクロールビューの背景を透明化
			ScrollView.BackgroundColor = NSColor.Clear;
			// コレクションビューの背景をウィンドウ背景色に設定
			CollectionView.BackgroundColors = new NSColor[] { NSColor.WindowBackground };

			// Observers of MacPrintSourceDisplayInfoArray see the replacement only because the
			// field swap sits between WillChangeValue and DidChangeValue.
			this.WillChangeValue("MacPrintSourceDisplayInfoArray");
			macPrintSourceDisplayInfoArray = new NSMutableArray ();
			// Each view-model entry becomes one wrapper, in the same order, and an empty
			// collection gives an empty array. A null ViewModel throws here.
			foreach (PrintSourceDisplayInfo info in this.ViewModel.PrintSourceDisplayInfoCollection) {
				macPrintSourceDisplayInfoArray.Add (new MacPrintSourceDisplayInfo (info));
			}
			this.DidChangeValue("MacPrintSourceDisplayInfoArray");
		}

		protected override void SetBindings ()
		{
		}

		/// <summary>
		/// Exported as an Objective-C action so native code can call it with the clicked item's
		/// wrapper.
		/// </summary>
		[Export("ButtonClicked:")]
		public void ButtonClicked(MacPrintSourceDisplayInfo obj)
		{
			// If the command cannot execute, the click is ignored.
			if (this.ViewModel.ItemSelectedCommand.CanExecute (obj.PrintSource)) {
				this.ViewModel.ItemSelectedCommand.Execute (obj.PrintSource);
			}
		}

		#endregion
	}

	#endregion

	#region MacPrintSourceDisplayInfo

	/// <summary>
	/// 印刷ソース情報(Mac)
	/// </summary>
	[Register("MacPrintSourceDisplayInfo")]
	public class MacPrintSourceDisplayInfo : NSObject
	{
		/// <summary>
		/// Gets or sets the display name.<para/>
		/// 表示名取得/設定
		/// </summary>
		[Export("DisplayName")]
		public NSString DisplayName { get; private set; }

		/// <summary>
		/// Gets or sets the normal icon image.<para/>
		/// アイコン画像取得/設定
		/// </summary>
		[Export("NormalIconImage")]
		public NSImage NormalIconImage { get; private set; }

		/// <summary>
		/// Gets or sets the print source.<para/>
		/// 印刷ソース取得/設定
		/// </summary>
		public PrintSource PrintSource { get; private set; }

		/// <summary>
		/// 新しいインスタンスを初期化します
		/// </summary>
		/// <param name="info">印刷ソース情報</param>
		public MacPrintSourceDisplayInfo (PrintSourceDisplayInfo info)
		{
			this.DisplayName = info.DisplayName.ToNSString ();
			// ImageNamed returns null when no image has this name, which leaves NormalIconImage
			// null.
			this.NormalIconImage = NSImage.ImageNamed (info.NormalIconPath);
			this.PrintSource = info.PrintSource;
		}
	}

	#endregion

}
