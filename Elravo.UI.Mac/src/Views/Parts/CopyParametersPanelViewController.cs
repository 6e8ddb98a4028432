/*
 * Shows up to seven copy-setting rows built from the view model's SettingDisplayObjectCollection.
 * Each row has a title, a pop-up of parameter choices, a parameter icon and a warning icon.
 * InitializeViews fills the rows by index and hides the unused ones; two dictionaries then let a
 * pop-up sender be traced back to its setting and its icon view. A user choice goes through
 * adaptSettingChange to SettingParameterSelectedCommand, swaps the row icon and reapplies the
 * enabled, dimmed and warning states. After the first appearance the controller listens to the
 * view model's PropertyChanged, rebuilding rows or refreshing state, and it stops listening when
 * the window closes.
 */
using AppKit;
using CoreGraphics;
using Foundation;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using ObjCRuntime;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.OEM.Controls;
using Strings = Elravo.UI.Resources.PCL.OEM.Strings;
using System.ComponentModel;

namespace Elravo.UI.Mac.Views.Parts
{
	[Register("CopyParametersPanelViewController")]
	public class CopyParametersPanelViewController : ElravoViewControllerBase
	{
		#region Constructor

		#region For generated constructor

		// Called when created from unmanaged code
		public CopyParametersPanelViewController(NativeHandle handle) : base(handle)
		{
			Initialize();
		}

		// Called when created directly from a XIB file
		[Export("initWithCoder:")]
		public CopyParametersPanelViewController(NSCoder coder) : base(coder)
		{
			Initialize();
		}

		// Call to load from the XIB/NIB file
		public CopyParametersPanelViewController() : base("CopyParametersPanelView", NSBundle.MainBundle)
		{
			Initialize();
		}

		/// <summary>
		/// Maps each visible pop-up to the setting shown in its row, so adaptSettingChange can find
		/// the parameter list from the sender alone. SetupAllPopupButton clears and refills it.
		/// </summary>
		private Dictionary<NSPopUpButton, SettingDisplayObject> popupToDisplayObjDict = new Dictionary<NSPopUpButton, SettingDisplayObject>();
		/// <summary>
		/// Maps each visible pop-up to the icon view of the same row; adaptSettingChange swaps that
		/// view's image. SetupAllPopupButton sets entries by key on each rebuild.
		/// </summary>
		private Dictionary<NSPopUpButton, NSImageView> popupToIconImageViewDict = new Dictionary<NSPopUpButton, NSImageView>();

		private void Initialize()
		{
		}
		#endregion

		#endregion

		#region プロパティ

		/// <summary>
		/// Casts the base view, so the loaded view must be a CopyParametersPanelView or this getter
		/// throws InvalidCastException.
		/// </summary>
		public new CopyParametersPanelView View => (CopyParametersPanelView)base.View;

		/// <summary>
		/// The getter throws InvalidCastException if a view model of another type was assigned to
		/// the base.
		/// </summary>
		public new CopyParametersPanelViewModel ViewModel
		{
			get => (CopyParametersPanelViewModel)base.ViewModel;
			set => base.ViewModel = value;
		}

		protected override bool IsDialogViewController => false;

		#endregion

		#region Outlets

		/// <summary>
		/// Outlets come in seven numbered rows: exclusion icon, pop-up, title and the IconImageView
		/// of the same number. Code pairs them only by position, so the list order in
		/// SetupAllPopupButton and the switch cases in UpdateControlState must keep this numbering.
		/// </summary>
		[Outlet]
		private NSImageView CopySetting1ExclusionIcon { get; set; }

		[Outlet]
		private NSPopUpButton CopySetting1PopupButton { get; set; }

		[Outlet]
		private NSTextField CopySetting1Title { get; set; }

		[Outlet]
		private NSImageView CopySetting2ExclusionIcon { get; set; }

		[Outlet]
		private NSPopUpButton CopySetting2PopupButton { get; set; }

		[Outlet]
		private NSTextField CopySetting2Title { get; set; }

		[Outlet]
		private NSImageView CopySetting3ExclusionIcon { get; set; }

		[Outlet]
		private NSPopUpButton CopySetting3PopupButton { get; set; }

		[Outlet]
		private NSTextField CopySetting3Title { get; set; }

		[Outlet]
		private NSImageView CopySetting4ExclusionIcon { get; set; }

		[Outlet]
		private NSPopUpButton CopySetting4PopupButton { get; set; }

		[Outlet]
		private NSTextField CopySetting4Title { get; set; }

		[Outlet]
		private NSImageView CopySetting5ExclusionIcon { get; set; }

		[Outlet]
		private NSPopUpButton CopySetting5PopupButton { get; set; }

		[Outlet]
		private NSTextField CopySetting5Title { get; set; }

		[Outlet]
		private NSImageView CopySetting6ExclusionIcon { get; set; }

		[Outlet]
		private NSPopUpButton CopySetting6PopupButton { get; set; }

		[Outlet]
		private NSTextField CopySetting6Title { get; set; }

		[Outlet]
		private NSImageView CopySetting7ExclusionIcon { get; set; }

		[Outlet]
		private NSPopUpButton CopySetting7PopupButton { get; set; }

		[Outlet]
		private NSTextField CopySetting7Title { get; set; }

		[Outlet]
		private NSTextField CopySettingTitle { get; set; }

		[Outlet]
		private NSImageView IconImageView1 { get; set; }

		[Outlet]
		private NSImageView IconImageView2 { get; set; }

		[Outlet]
		private NSImageView IconImageView3 { get; set; }

		[Outlet]
		private NSImageView IconImageView4 { get; set; }

		[Outlet]
		private NSImageView IconImageView5 { get; set; }

		[Outlet]
		private NSImageView IconImageView6 { get; set; }

		[Outlet]
		private NSImageView IconImageView7 { get; set; }

		#endregion

		#region View初期化

		/// <summary>
		/// Sets the background and the heading text, then puts the shared warning image on all
		/// seven exclusion icons, then builds the rows. UpdateControlState runs last so the enabled
		/// and warning states are laid over the freshly built rows.
		/// </summary>
		protected override void InitializeViews()
		{
			View.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.MainBackground);

			CopySettingTitle.StringValue = Strings.Resources.CPY_OTHER_SETTINGS + StringUtil.ColonAndSpace;

			// One named image instance is shared by all seven exclusion icons; UpdateControlState
			// later changes only their visibility and tooltips.
			var exclusionIconImage = NSImage.ImageNamed("top_status_warning");
			CopySetting1ExclusionIcon.Image = exclusionIconImage;
			CopySetting2ExclusionIcon.Image = exclusionIconImage;
			CopySetting3ExclusionIcon.Image = exclusionIconImage;
			CopySetting4ExclusionIcon.Image = exclusionIconImage;
			CopySetting5ExclusionIcon.Image = exclusionIconImage;
			CopySetting6ExclusionIcon.Image = exclusionIconImage;
			CopySetting7ExclusionIcon.Image = exclusionIconImage;

			SetupAllPopupButton();
			UpdateControlState();
		}

		/// <summary>
		/// Fills rows by index. With three settings, rows 1 to 3 are filled and shown, and rows 4
		/// to 7 are hidden with their pop-up items left untouched.
		/// </summary>
		private void SetupAllPopupButton()
		{
			popupToDisplayObjDict.Clear();

			var popupList = new List<NSPopUpButton> { CopySetting1PopupButton, CopySetting2PopupButton, CopySetting3PopupButton, CopySetting4PopupButton, CopySetting5PopupButton, CopySetting6PopupButton, CopySetting7PopupButton };
			var titleList = new List<NSTextField> { CopySetting1Title, CopySetting2Title, CopySetting3Title, CopySetting4Title, CopySetting5Title, CopySetting6Title, CopySetting7Title };
			var iconList = new List<NSImageView> { IconImageView1, IconImageView2, IconImageView3, IconImageView4, IconImageView5, IconImageView6, IconImageView7 };
			// Precondition: the collection holds at most seven settings. With eight, this throws
			// before any control is changed.
			if (popupList.Count < ViewModel.SettingDisplayObjectCollection.Count)
			{
				throw new NotImplementedException($"Must be fixed!: popupButton are {popupList.Count}, but SettingDisplayObject are {ViewModel.SettingDisplayObjectCollection.Count}");
			}
			for (int i = 0; i < popupList.Count(); i++)
			{
				var popup = popupList[i];
				var title = titleList[i];
				var icon = iconList[i];
				// Only rows that have a matching setting are filled and entered into the two
				// dictionaries.
				bool isHidden = i >= ViewModel.SettingDisplayObjectCollection.Count;
				if (!isHidden)
				{
					var originSetting = ViewModel.SettingDisplayObjectCollection[i];
					setupPopupButton(popup, title, originSetting);

					icon.Image = NSImage.ImageNamed(originSetting.SelectedParameterObject.IconUrl);

					popupToDisplayObjDict[popup] = originSetting;
					popupToIconImageViewDict[popup] = icon;
				}
				popup.Hidden = isHidden;
				title.Hidden = isHidden;
				icon.Hidden = isHidden;
			}
		}

		/// <summary>
		/// Finds the parameter whose Name equals the chosen item's title; if names repeat, the
		/// first match wins. It passes that parameter to SettingParameterSelectedCommand, shows the
		/// parameter's icon and reapplies the state of every row.
		/// </summary>
		private void adaptSettingChange(NSPopUpButton button)
		{
			var selectedItemTitle = button.SelectedItem.Title;
			var paramObj = popupToDisplayObjDict[button].SettingParameterDisplayObjectCollection.FirstOrDefault(paramObj => selectedItemTitle == paramObj.Name);
			ViewModel.SettingParameterSelectedCommand.Execute(paramObj);

			// The replaced image is kept until the new one is assigned and is disposed only then,
			// so the view never shows a disposed image.
			var previousImage = popupToIconImageViewDict[button].Image;
			popupToIconImageViewDict[button].Image = NSImage.ImageNamed(paramObj.IconUrl);
			previousImage?.Dispose();

			UpdateControlState();
		}

		/// <summary>
		/// Fills one row. The title gets the setting name plus ColonAndSpace, and the pop-up is
		/// emptied and refilled with the parameter names in collection order.
		/// </summary>
		private void setupPopupButton(NSPopUpButton popupButton, NSTextField textField, SettingDisplayObject originSetting)
		{
			textField.StringValue = originSetting.Name + StringUtil.ColonAndSpace;

			popupButton.RemoveAllItems();
			foreach (var paramInfo in originSetting.SettingParameterDisplayObjectCollection)
			{
				popupButton.AddItem(paramInfo.Name);
				// LastItem is the item just added, so this selects the entry equal to
				// SelectedParameterObject. If no entry is equal, no explicit selection is made.
				if (paramInfo.Equals(originSetting.SelectedParameterObject))
				{
					popupButton.SelectItem(popupButton.LastItem);
				}
			}
		}

		#endregion

		#region Bindings

		/// <summary>
		/// The binding set declares no bindings; changes from the view model reach this controller
		/// through ViewModel_PropertyChanged instead.
		/// </summary>
		protected override void SetBindings()
		{
			var bindingSet = this.CreateBindingSet<
				CopyParametersPanelViewController, CopyParametersPanelViewModel>();

			bindingSet.Apply();
		}

		#region ViewModelの状態変化に伴うView状態変化のイベントハンドラ登録
		/// <summary>
		/// Subscribes on the first appearance; OnWindowClose removes the same handler. The two must
		/// stay paired, or the view model keeps a reference to this controller after the window
		/// closes.
		/// </summary>
		protected override void OnViewAppearAtFirstTime()
		{
			base.OnViewAppearAtFirstTime();
			ViewModel.PropertyChanged += ViewModel_PropertyChanged;
		}

		protected override void OnWindowClose()
		{
			base.OnWindowClose();
			ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
		}

		/// <summary>
		/// A change to SettingDisplayObjectCollection rebuilds every row and then its state. A
		/// RemoveModeState change refreshes only the state, because the row contents stay the same.
		/// </summary>
		private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName.Equals(nameof(ViewModel.SettingDisplayObjectCollection)))
			{
				SetupAllPopupButton();
				UpdateControlState();
			}

			if (e.PropertyName.Equals(nameof(ViewModel.RemoveModeState)))
			{
				UpdateControlState();
			}
		}

		/// <summary>
		/// Picks each setting's row by its index in the switch. IsEnabled false dims the title and
		/// the parameter icon to alpha 0.3 and disables the pop-up. IsValid false shows the warning
		/// icon with ErrorMessage as its tooltip. An index past 6 returns at default and leaves any
		/// later settings unstyled.
		/// </summary>
		private void UpdateControlState()
		{
			foreach (var trio in ViewModel.SettingDisplayObjectCollection.Select((v, i) => new { v, i }))
			{
				NSPopUpButton popupButton = null;
				NSTextField settingTitle = null;
				NSImageView settingIcon;
				NSImageView settingExclusionIcon;
				switch (trio.i)
				{
					case 0:
						settingIcon = IconImageView1;
						settingExclusionIcon = CopySetting1ExclusionIcon;
						popupButton = CopySetting1PopupButton;
						settingTitle = CopySetting1Title;
						break;
					case 1:
						settingIcon = IconImageView2;
						settingExclusionIcon = CopySetting2ExclusionIcon;
						popupButton = CopySetting2PopupButton;
						settingTitle = CopySetting2Title;
						break;
					case 2:
						settingIcon = IconImageView3;
						settingExclusionIcon = CopySetting3ExclusionIcon;
						popupButton = CopySetting3PopupButton;
						settingTitle = CopySetting3Title;
						break;
					case 3:
						settingIcon = IconImageView4;
						settingExclusionIcon = CopySetting4ExclusionIcon;
						popupButton = CopySetting4PopupButton;
						settingTitle = CopySetting4Title;
						break;
					case 4:
						settingIcon = IconImageView5;
						settingExclusionIcon = CopySetting5ExclusionIcon;
						popupButton = CopySetting5PopupButton;
						settingTitle = CopySetting5Title;
						break;
					case 5:
						settingIcon = IconImageView6;
						settingExclusionIcon = CopySetting6ExclusionIcon;
						popupButton = CopySetting6PopupButton;
						settingTitle = CopySetting6Title;
						break;
					case 6:
						settingIcon = IconImageView7;
						settingExclusionIcon = CopySetting7ExclusionIcon;
						popupButton = CopySetting7PopupButton;
						settingTitle = CopySetting7Title;
						break;
					default:
						return;
				}
				settingTitle.AlphaValue = trio.v.IsEnabled ? 1f : 0.3f;
				popupButton.Enabled = trio.v.IsEnabled;
				settingIcon.AlphaValue = trio.v.IsEnabled ? 1f : 0.3f;
				// Visibility follows IsValid on every call, but the tooltip is written only while
				// the setting is invalid; a null ErrorMessage becomes an empty tooltip.
				settingExclusionIcon.Hidden = trio.v.IsValid;
				if (!trio.v.IsValid)
				{
					settingExclusionIcon.ToolTip = trio.v?.ErrorMessage ?? string.Empty;
				}
			}
		}
		#endregion
		#endregion

		#region コントロールイベント
		/// <summary>
		/// All seven pop-up actions share adaptSettingChange, and the sender alone identifies the
		/// row through the two dictionaries.
		/// </summary>
		[Action("Item1Selected:")]
		private void Item1Selected(NSPopUpButton sender)
		{
			adaptSettingChange(sender);
		}
		[Action("Item2Selected:")]
		private void Item2Selected(NSPopUpButton sender)
		{
			adaptSettingChange(sender);
		}
		[Action("Item3Selected:")]
		private void Item3Selected(NSPopUpButton sender)
		{
			adaptSettingChange(sender);
		}
		[Action("Item4Selected:")]
		private void Item4Selected(NSPopUpButton sender)
		{
			adaptSettingChange(sender);
		}
		[Action("Item5Selected:")]
		private void Item5Selected(NSPopUpButton sender)
		{
			adaptSettingChange(sender);
		}
		[Action("Item6Selected:")]
		private void Item6Selected(NSPopUpButton sender)
		{
			adaptSettingChange(sender);
		}
		[Action("Item7Selected:")]
		private void Item7Selected(NSPopUpButton sender)
		{
			adaptSettingChange(sender);
		}

		#endregion

		#region Release designer outlets
		/// <summary>
		/// Disposes each outlet and sets it to null; the null checks let this run again without
		/// disposing an outlet twice.
		/// </summary>
		void ReleaseDesignerOutlets()
		{
			if (CopySettingTitle != null)
			{
				CopySettingTitle.Dispose();
				CopySettingTitle = null;
			}

			if (CopySetting1ExclusionIcon != null)
			{
				CopySetting1ExclusionIcon.Dispose();
				CopySetting1ExclusionIcon = null;
			}

			if (CopySetting1PopupButton != null)
			{
				CopySetting1PopupButton.Dispose();
				CopySetting1PopupButton = null;
			}

			if (CopySetting1Title != null)
			{
				CopySetting1Title.Dispose();
				CopySetting1Title = null;
			}

			if (CopySetting2ExclusionIcon != null)
			{
				CopySetting2ExclusionIcon.Dispose();
				CopySetting2ExclusionIcon = null;
			}

			if (CopySetting2PopupButton != null)
			{
				CopySetting2PopupButton.Dispose();
				CopySetting2PopupButton = null;
			}

			if (CopySetting2Title != null)
			{
				CopySetting2Title.Dispose();
				CopySetting2Title = null;
			}

			if (CopySetting3ExclusionIcon != null)
			{
				CopySetting3ExclusionIcon.Dispose();
				CopySetting3ExclusionIcon = null;
			}

			if (CopySetting3PopupButton != null)
			{
				CopySetting3PopupButton.Dispose();
				CopySetting3PopupButton = null;
			}

			if (CopySetting3Title != null)
			{
				CopySetting3Title.Dispose();
				CopySetting3Title = null;
			}

			if (CopySetting4ExclusionIcon != null)
			{
				CopySetting4ExclusionIcon.Dispose();
				CopySetting4ExclusionIcon = null;
			}

			if (CopySetting4PopupButton != null)
			{
				CopySetting4PopupButton.Dispose();
				CopySetting4PopupButton = null;
			}

			if (CopySetting4Title != null)
			{
				CopySetting4Title.Dispose();
				CopySetting4Title = null;
			}

			if (CopySetting5ExclusionIcon != null)
			{
				CopySetting5ExclusionIcon.Dispose();
				CopySetting5ExclusionIcon = null;
			}

			if (CopySetting5PopupButton != null)
			{
				CopySetting5PopupButton.Dispose();
				CopySetting5PopupButton = null;
			}

			if (CopySetting5Title != null)
			{
				CopySetting5Title.Dispose();
				CopySetting5Title = null;
			}

			if (CopySetting6ExclusionIcon != null)
			{
				CopySetting6ExclusionIcon.Dispose();
				CopySetting6ExclusionIcon = null;
			}

			if (CopySetting6PopupButton != null)
			{
				CopySetting6PopupButton.Dispose();
				CopySetting6PopupButton = null;
			}

			if (CopySetting6Title != null)
			{
				CopySetting6Title.Dispose();
				CopySetting6Title = null;
			}

			if (CopySetting7ExclusionIcon != null)
			{
				CopySetting7ExclusionIcon.Dispose();
				CopySetting7ExclusionIcon = null;
			}

			if (CopySetting7PopupButton != null)
			{
				CopySetting7PopupButton.Dispose();
				CopySetting7PopupButton = null;
			}

			if (CopySetting7Title != null)
			{
				CopySetting7Title.Dispose();
				CopySetting7Title = null;
			}

			if (IconImageView1 != null)
			{
				IconImageView1.Dispose();
				IconImageView1 = null;
			}

			if (IconImageView2 != null)
			{
				IconImageView2.Dispose();
				IconImageView2 = null;
			}

			if (IconImageView3 != null)
			{
				IconImageView3.Dispose();
				IconImageView3 = null;
			}

			if (IconImageView4 != null)
			{
				IconImageView4.Dispose();
				IconImageView4 = null;
			}

			if (IconImageView5 != null)
			{
				IconImageView5.Dispose();
				IconImageView5 = null;
			}

			if (IconImageView6 != null)
			{
				IconImageView6.Dispose();
				IconImageView6 = null;
			}

			if (IconImageView7 != null)
			{
				IconImageView7.Dispose();
				IconImageView7 = null;
			}
		}
		#endregion
	}
}
