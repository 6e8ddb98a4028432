/*
 * Collection view of apps whose selection setter sends a changed first selected index to the view
 * model's SelectedApp, scrolls that item into view, then stores the selection.
 */
using System;
using Foundation;
using AppKit;
using CoreGraphics;

using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ViewModels.FileActionSettingViewModel;

namespace Elravo.UI.Mac.Views.FileActionSetting
{
	[Register("OCRAppItemCollectionView")]
	public class OCRAppItemCollectionView : NSCollectionView
	{
		public OCRActionSettingViewModel ViewModel;

		public OCRAppItemCollectionView () : base ()
		{
		}

		public OCRAppItemCollectionView (IntPtr handle) : base (handle)
		{
		}

		public override NSIndexSet SelectionIndexes {
			get {
				return base.SelectionIndexes;
			}
			set {
				// Empty sets are dropped, so the earlier selection stays in place.
				if (value.Count == 0) {
					return;
				}

				if (Window != null && ViewModel != null) {
					NSIndexSet current = OCRActionSettingViewController.GetCurrentIndexSet (ViewModel);
					// SelectedApp changes only when the first index differs; any other selected
					// indexes are ignored.
					if (current != null && value.FirstIndex != current.FirstIndex) {
						int i = (int)value.FirstIndex;
						this.ViewModel.SelectedApp = this.ViewModel.AppCollection [i];
					}
				}

				CGRect rect = this.FrameForItemAtIndex ((nint)(int)value.FirstIndex);
				this.ScrollRectToVisible (rect);
				base.SelectionIndexes = value;
			}
		}
	}
}
