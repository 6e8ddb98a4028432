/*
 * Collection view that also pushes a user's new selection into the shared view model's SelectedApp
 * and scrolls the selected item into view.
 */
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using ObjCRuntime;
using Elravo.UI.Core;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ViewModels.FileActionSettingViewModel;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using System;
using CoreGraphics;

namespace Elravo.UI.Mac.Views.FileActionSetting
{
	[Register("OCRAppItemCollectionView")]
	public class OCRAppItemCollectionView : NSCollectionView
	{
		public OCRActionSettingViewModel ViewModel;

		public OCRAppItemCollectionView() : base() { }

		public OCRAppItemCollectionView(NativeHandle handle) : base(handle) { }

		public override NSIndexSet SelectionIndexes
		{
			get { return base.SelectionIndexes; }
			set
			{
				// An empty set is ignored, so the selection can never be cleared.
				if (value.Count == 0) return;
				if (Window != null && ViewModel != null)
				{
					var indexSet = OCRActionSettingViewController.GetCurrentIndexSet(ViewModel);
					// Writes back only when the view is in a window, the current SelectedApp is in
					// the list, and the first index differs; this blocks an echo when the
					// controller sets the selection.
					if (indexSet != null && value.FirstIndex != indexSet.FirstIndex)
					{
						var index = (int)value.FirstIndex;
						ViewModel.SelectedApp = ViewModel.AppCollection[index];
					}
				}
				var rect = GetFrameForItem((nint)(int)value.FirstIndex);
				ScrollRectToVisible(rect);
				base.SelectionIndexes = value;
			}
		}

	}
}
