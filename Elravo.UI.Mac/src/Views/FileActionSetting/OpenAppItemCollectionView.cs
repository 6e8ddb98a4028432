using AppKit;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Core.ViewModels.FileActionSettingViewModel;

namespace Elravo.UI.Mac.Views.FileActionSetting
{
	[Register("OpenAppItemCollectionView")]
	public class OpenAppItemCollectionView : NSCollectionView
	{
		/// <summary>
		/// Assigned by the controller. While it is null, a selection change is not passed to the
		/// view model.
		/// </summary>
		public OpenByAppActionSettingViewModel ViewModel;

		public OpenAppItemCollectionView()
		{
		}

		public OpenAppItemCollectionView(NativeHandle handle) : base(handle)
		{
		}

		public override NSIndexSet SelectionIndexes
		{
			// NOTE: This is a countermeasure against the following phenomenon.
			// 　　　Since the cell size of NSCollectionView is adjusted in an interval of screen scrolling,
			// 　　　If the POPUP option screen is displayed where the cell is larger in width than the POPUP option screen,
			// 　　　The cell cannot maintain its size when the scrolling interval equals the cell width (e.g. 200px) + 1px.
			get => base.SelectionIndexes;
			set
			{
				// An empty set is ignored, so the selection can never be cleared here.
				if (value.Count == 0)
				{
					return;
				}

				if (Window is not null && ViewModel is not null)
				{
					// NOTE: Set ObjectSet by an index instead of object with an process prioritizing.
					//       Because the selected obejct must be mapped with the index,
					//       But it is not necessary the index specified is the same as the selected object.
					var currentAppSelection = OpenByAppActionSettingViewController.GetCurrentIndexSet(ViewModel);
					// SelectedApp is written when the view model's selection is not in the
					// collection or the index differs.
					if (currentAppSelection == null || value.FirstIndex != currentAppSelection.FirstIndex)
					{
						var index = (int)value.FirstIndex;
						ViewModel.SelectedApp = ViewModel.AppCollection[index];
					}
				}

				// The first selected item is scrolled into view before the selection is applied.
				var rectToScroll = GetFrameForItem((nint)value.FirstIndex);
				ScrollRectToVisible(rectToScroll);
				base.SelectionIndexes = value;
			}
		}
	}
}
