/*
 * Edits the index-data part of a scan display setting in a dialog. The user moves data types
 * between an available list and an ordered chosen list, and sets two flags and two content
 * strings. The constructor copies the current setting into view-model properties and builds both
 * lists. Add and Remove move an item between the display collections and update IndexDataTypeList.
 * Up and Down reorder the chosen collection and IndexDataTypeList at the same position. OkCommand
 * writes everything back into CurrentUIScanDisplaySetting and closes the dialog. CancelCommand
 * only closes it, so the stored setting is left untouched.
 */
using System;
using System.ComponentModel;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Elravo.Common;
using Elravo.Common.Log;
using static Elravo.Common.Descriptor.Element.IndexFileSetting.Types;
using Elravo.Common.Error;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using System.Linq;
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog
{
	public class IndexDataSettingViewModel : OptionDialog.AdvancedScanOptionSettingViewModelBase
	{
		/// <summary>
		/// Field initializers run before the constructor body, so this service is already resolved
		/// when the constructor calls UpdateIndexDataTypeCollection.
		/// </summary>
		private readonly IDisplayStringService displayStringService = Mvx.Resolve<IDisplayStringService>();
		/// <summary>
		/// A value of -1 means the list has no selection; the got-focus commands change it to 0 so
		/// that the first row is selected.
		/// </summary>
		public int DataListSelectedIndex { get; set; } = -1;
		public int SelectedDataListSelectedIndex { get; set; } = -1;
		/// <summary>
		/// Closes the dialog for both OK and Cancel.
		/// </summary>
		private readonly IOpenIndexDataSettingDialogService openIndexDataSettingDialogService;

		public IndexDataSettingViewModel(UIScanDisplayCapability uiScanDisplayCapability,
			UIScanDisplaySetting currentUIScanDisplaySetting,
			UIScanDisplaySetting defaultUIScanDisplaySetting,
			IOpenIndexDataSettingDialogService openIndexDataSettingDialogService)
		{
			CurrentUIScanDisplayCapability = uiScanDisplayCapability;
			CurrentUIScanDisplaySetting = currentUIScanDisplaySetting;
			DefaultUIScanDisplaySetting = defaultUIScanDisplaySetting;
			this.openIndexDataSettingDialogService = openIndexDataSettingDialogService;

			// Only the view-model copies change while the dialog is open; GetUIScanDisplaySetting
			// writes them back.
			ShouldOnlyAddFirstPage = CurrentUIScanDisplaySetting.IndexShouldOnlyAddFirtPage;
			ShouldAddIndexDataName = CurrentUIScanDisplaySetting.IndexShouldAddIndexDataName;
			Content1 = CurrentUIScanDisplaySetting.IndexContent1;
			Content2 = CurrentUIScanDisplaySetting.IndexContent2;
			// A new list is used so that Add, Remove, Up and Down do not alter the setting's own
			// list before OK is pressed.
			IndexDataTypeList = new List<IndexDataType>(CurrentUIScanDisplaySetting.IndexDataTypeList);
			UpdateIndexDataTypeCollection();
		}

		/// <summary>
		/// Builds the available list of 21 types in a fixed order with localized names. It then
		/// moves each stored type, in stored order, into the chosen list. For example, a stored
		/// list of [PC_NAME, WORKFLOW_NAME] gives a chosen list of PC_NAME then WORKFLOW_NAME, and
		/// the available list keeps the other 19 in fixed order.
		/// </summary>
		private void UpdateIndexDataTypeCollection()
		{
			var indexDataList = new ObservableCollection<IndexDataTypeDisplayObject>();
			indexDataList.Add(new IndexDataTypeDisplayObject(IndexDataType.WORKFLOW_NAME, displayStringService.GetString("WFL_INDEX_DATA_WORKFLOW_NAME")));
			indexDataList.Add(new IndexDataTypeDisplayObject(IndexDataType.DATE_AND_TIME, displayStringService.GetString("WFL_INDEX_DATA_DATE_TIME")));
			indexDataList.Add(new IndexDataTypeDisplayObject(IndexDataType.PC_USER_NAME, displayStringService.GetString("WFL_INDEX_DATA_USERNAME")));
			indexDataList.Add(new IndexDataTypeDisplayObject(IndexDataType.PC_NAME, displayStringService.GetString("WFL_INDEX_DATA_PC_NAME")));
			indexDataList.Add(new IndexDataTypeDisplayObject(IndexDataType.IO_NAME, displayStringService.GetString("WFL_INDEX_DATA_MACHINE_NAME")));
			indexDataList.Add(new IndexDataTypeDisplayObject(IndexDataType.PAGES_TOTAL_SCANNED, displayStringService.GetString("WFL_INDEX_DATA_TOTAL_SCANNED_PAGE")));
			indexDataList.Add(new IndexDataTypeDisplayObject(IndexDataType.PAGES_TOTAL_PLACED, displayStringService.GetString("WFL_INDEX_DATA_TOTAL_DOCUMENT_PAGE")));
			indexDataList.Add(new IndexDataTypeDisplayObject(IndexDataType.PAGE_COUNT_SINCE_LAST_SCAN, displayStringService.GetString("WFL_INDEX_DATA_SCANNING_PAGE_NUM")));
			indexDataList.Add(new IndexDataTypeDisplayObject(IndexDataType.PAGE_COUNT_OF_DOCUMENT, displayStringService.GetString("WFL_INDEX_DATA_DOCUMENT_PAGE_NUM")));
			indexDataList.Add(new IndexDataTypeDisplayObject(IndexDataType.NAME_OF_OUTPUT_FILE, displayStringService.GetString("WFL_INDEX_DATA_FILE_NAME")));
			indexDataList.Add(new IndexDataTypeDisplayObject(IndexDataType.PATH_OF_OUTPUT_FILE, displayStringService.GetString("WFL_INDEX_DATA_FILE_PATH")));
			indexDataList.Add(new IndexDataTypeDisplayObject(IndexDataType.PAGES_REMOVED, displayStringService.GetString("WFL_INDEX_DATA_DELETED_PAGE_NUM")));
			indexDataList.Add(new IndexDataTypeDisplayObject(IndexDataType.IMAGE_WIDTH, displayStringService.GetString("WFL_INDEX_DATA_IMAGE_WIDTH")));
			indexDataList.Add(new IndexDataTypeDisplayObject(IndexDataType.IMAGE_HEIGHT, displayStringService.GetString("WFL_INDEX_DATA_IMAGE_HEIGHT")));
			indexDataList.Add(new IndexDataTypeDisplayObject(IndexDataType.IMAGE_DPI, displayStringService.GetString("WFL_INDEX_DATA_IMAGE_DPI")));
			indexDataList.Add(new IndexDataTypeDisplayObject(IndexDataType.IMAGE_BIT_DEPTH, displayStringService.GetString("WFL_INDEX_DATA_IMAGE_BIT_NUM")));
			indexDataList.Add(new IndexDataTypeDisplayObject(IndexDataType.BARCODE_RESULTS, displayStringService.GetString("WFL_INDEX_DATA_BARCODE")));
			indexDataList.Add(new IndexDataTypeDisplayObject(IndexDataType.BARCODE_TYPE, displayStringService.GetString("WFL_INDEX_DATA_BARCODE_TYPE")));
			indexDataList.Add(new IndexDataTypeDisplayObject(IndexDataType.ZONAL_OCR_RESULTS, displayStringService.GetString("WFL_INDEX_DATA_ZONALOCR")));
			indexDataList.Add(new IndexDataTypeDisplayObject(IndexDataType.USER_STRING1, displayStringService.GetString("WFL_INDEX_DATA_STRING1")));
			indexDataList.Add(new IndexDataTypeDisplayObject(IndexDataType.USER_STRING2, displayStringService.GetString("WFL_INDEX_DATA_STRING2")));
			IndexDataTypeCollection = indexDataList;
			SelectedIndexDataTypeCollection = new ObservableCollection<IndexDataTypeDisplayObject>();
			foreach (var dataType in CurrentUIScanDisplaySetting.IndexDataTypeList)
			{
				// This skips a type with no entry in the table, and also a second occurrence of
				// the same type, because the first match was already removed from the available
				// list. Up and Down use one index for both the chosen collection and
				// IndexDataTypeList, so the two stay aligned only when the stored list holds each
				// listed type at most once.
				if (IndexDataTypeCollection.Any(x => x.Value == dataType))
				{
					var item = IndexDataTypeCollection.FirstOrDefault(x => x.Value == dataType);
					SelectedIndexDataTypeCollection.Add(item);
					IndexDataTypeCollection.Remove(item);
				}
			}
		}

		public List<IndexDataType> IndexDataTypeList { get; private set; }
		public ObservableCollection<IndexDataTypeDisplayObject> IndexDataTypeCollection { get; private set; }
		public ObservableCollection<IndexDataTypeDisplayObject> SelectedIndexDataTypeCollection { get; private set; }
		private IndexDataTypeDisplayObject selectedIndexDataType;
		public IndexDataTypeDisplayObject SelectedIndexDataType
		{
			get
			{
				return selectedIndexDataType;
			}
			set
			{
				// The equality check skips redundant updates. PropertyChanged is raised only for a
				// non-null value, but AddCommand's can-execute is refreshed even when the
				// selection is cleared.
				if (selectedIndexDataType != value)
				{
					selectedIndexDataType = value;
					if (selectedIndexDataType != null)
					{
						RaisePropertyChanged(() => SelectedIndexDataType);
					}
					AddCommand.RaiseCanExecuteChanged();
				}
			}
		}

		private IndexDataTypeDisplayObject selectedIndexDataTypeInSelectedList;
		public IndexDataTypeDisplayObject SelectedIndexDataTypeInSelectedList
		{
			get
			{
				return selectedIndexDataTypeInSelectedList;
			}
			set
			{
				if (selectedIndexDataTypeInSelectedList != value)
				{
					selectedIndexDataTypeInSelectedList = value;
					// Up and Down are refreshed only for a non-null selection; Remove is refreshed
					// in every case, so it is disabled when the selection clears.
					if (selectedIndexDataTypeInSelectedList != null)
					{
						RaisePropertyChanged(() => SelectedIndexDataTypeInSelectedList);
						UpCommand.RaiseCanExecuteChanged();
						DownCommand.RaiseCanExecuteChanged();
					}
					RemoveCommand.RaiseCanExecuteChanged();
				}
			}
		}

		private ElravoMvxCommand dataListGotFocusCommand;
		/// <summary>
		/// Gets a command that selects the first item when the data list gets focus without a selection.
		/// </summary>
		public ElravoMvxCommand DataListGotFocusCommand
		{
			// The command is created on first access and the same instance is reused afterwards.
			get => dataListGotFocusCommand
				?? (dataListGotFocusCommand = new ElravoMvxCommand(() =>
				{
					if (DataListSelectedIndex == -1)
					{
						DataListSelectedIndex = 0;
						RaisePropertyChanged<int>(() => DataListSelectedIndex);
					}
				}));
		}

		private ElravoMvxCommand selectedDataListGotFocusCommand;
		/// <summary>
		/// Gets a command that selects the first item when the selected data list gets focus without a selection.
		/// </summary>
		public ElravoMvxCommand SelectedDataListGotFocusCommand
		{
			get => selectedDataListGotFocusCommand
				?? (selectedDataListGotFocusCommand = new ElravoMvxCommand(() =>
				{
					if (SelectedDataListSelectedIndex == -1)
					{
						SelectedDataListSelectedIndex = 0;
						RaisePropertyChanged<int>(() => SelectedDataListSelectedIndex);
					}
				}));
		}

		private ElravoMvxCommand addCommand;
		public ElravoMvxCommand AddCommand
		{
			get => addCommand
				?? (addCommand = new ElravoMvxCommand(() =>
				{
					LogOutput.GetInstance().WriteAsync(LogOutput.Event.DEBUG, "TraceCommand", LogOutput.TypeMethodTrace);

					if (SelectedIndexDataType == null)
					{
						return;
					}
					// The item is appended to the end of both IndexDataTypeList and the chosen
					// collection, which keeps their positions aligned.
					IndexDataTypeList.Add(SelectedIndexDataType.Value);
					SelectedIndexDataTypeCollection.Add(SelectedIndexDataType);
					IndexDataTypeCollection.Remove(SelectedIndexDataType);

					// After the move, bound views are told to re-read every property, and Up and
					// Down re-check their can-execute for the new list shape.
					RaiseAllPropertiesChanged();
					UpCommand.RaiseCanExecuteChanged();
					DownCommand.RaiseCanExecuteChanged();
				}, () =>
				{
					return SelectedIndexDataType != null;
				}));
		}

		private ElravoMvxCommand removeCommand;
		public ElravoMvxCommand RemoveCommand
		{
			get => removeCommand
				?? (removeCommand = new ElravoMvxCommand(() =>
				{
					LogOutput.GetInstance().WriteAsync(LogOutput.Event.DEBUG, "TraceCommand", LogOutput.TypeMethodTrace);

					if (SelectedIndexDataTypeInSelectedList == null)
					{
						return;
					}
					// List.Remove drops the first matching value. The item goes back to the end of
					// the available list, not to its place in the fixed order.
					IndexDataTypeList.Remove(SelectedIndexDataTypeInSelectedList.Value);
					IndexDataTypeCollection.Add(SelectedIndexDataTypeInSelectedList);
					SelectedIndexDataTypeCollection.Remove(SelectedIndexDataTypeInSelectedList);

					RaiseAllPropertiesChanged();
					UpCommand.RaiseCanExecuteChanged();
					DownCommand.RaiseCanExecuteChanged();
				}, () =>
				{
					return SelectedIndexDataTypeInSelectedList != null;
				}));
		}

		private ElravoMvxCommand upCommand;
		public ElravoMvxCommand UpCommand
		{
			get => upCommand
				?? (upCommand = new ElravoMvxCommand(() =>
				{
					// Example: chosen list [A, B, C] with B selected at index 1. B is removed and
					// inserted at 0, giving [B, A, C], and IndexDataTypeList is changed the same
					// way. The can-execute check prevents index 0, so indexNow - 1 never goes
					// below 0.
					var indexNow = SelectedIndexDataTypeCollection.IndexOf(SelectedIndexDataTypeInSelectedList);
					var selectedPrinter = SelectedIndexDataTypeInSelectedList;
					SelectedIndexDataTypeCollection.RemoveAt(indexNow);
					SelectedIndexDataTypeCollection.Insert(indexNow - 1, selectedPrinter);

					IndexDataTypeList.RemoveAt(indexNow);
					IndexDataTypeList.Insert(indexNow - 1, selectedPrinter.Value);
					// If the selection is still this item, the setter's equality check makes this
					// line do nothing. If the selection changed while the item was moved, this
					// line restores it and refreshes Up, Down and Remove.
					SelectedIndexDataTypeInSelectedList = selectedPrinter;
				}, () =>
				{
					// Disabled when nothing is selected or the selection is already first.
					return SelectedIndexDataTypeInSelectedList != null
						&& SelectedIndexDataTypeCollection.IndexOf(SelectedIndexDataTypeInSelectedList) != 0;
				}));
		}

		private ElravoMvxCommand downCommand;
		public ElravoMvxCommand DownCommand
		{
			get => downCommand
				?? (downCommand = new ElravoMvxCommand(() =>
				{
					// Example: in [A, B, C] with B at index 1, B is reinserted at 2, giving [A, C,
					// B]. The can-execute check prevents the last index, so indexNow + 1 never
					// goes past Count.
					var indexNow = SelectedIndexDataTypeCollection.IndexOf(SelectedIndexDataTypeInSelectedList);
					var selectedPrinter = SelectedIndexDataTypeInSelectedList;
					SelectedIndexDataTypeCollection.RemoveAt(indexNow);
					SelectedIndexDataTypeCollection.Insert(indexNow + 1, selectedPrinter);

					IndexDataTypeList.RemoveAt(indexNow);
					IndexDataTypeList.Insert(indexNow + 1, selectedPrinter.Value);
					SelectedIndexDataTypeInSelectedList = selectedPrinter;
				}, () =>
				{
					// For a three-item list the last index is 2, so Down is disabled for the item
					// at index 2.
					return SelectedIndexDataTypeInSelectedList != null
						&& SelectedIndexDataTypeCollection.IndexOf(SelectedIndexDataTypeInSelectedList) != SelectedIndexDataTypeCollection.Count - 1;
				}));
		}

		private ElravoMvxCommand okCommand;
		public ElravoMvxCommand OkCommand
			=> okCommand
				?? (okCommand = new ElravoMvxCommand(() =>
				{
					// The returned setting is not needed here. The call matters for its side
					// effect of writing the edits into CurrentUIScanDisplaySetting.
					GetUIScanDisplaySetting();
					openIndexDataSettingDialogService.Dismiss();
				}));

		private ElravoMvxCommand cancelCommand;
		public ElravoMvxCommand CancelCommand
			=> cancelCommand
				?? (cancelCommand = new ElravoMvxCommand(() =>
				{
					// Nothing is written back, so edits made in this dialog stay only in the view
					// model.
					openIndexDataSettingDialogService.Dismiss();
				}));

		private bool shouldOnlyAddFirstPage;
		/// <summary>
		/// Each of the four settings properties raises PropertyChanged only when its value actually
		/// changes.
		/// </summary>
		public bool ShouldOnlyAddFirstPage
		{
			get => shouldOnlyAddFirstPage;
			set
			{
				if (shouldOnlyAddFirstPage != value)
				{
					shouldOnlyAddFirstPage = value;
					RaisePropertyChanged<bool>(() => ShouldOnlyAddFirstPage);
				}
			}
		}

		private bool shouldAddIndexDataName;
		public bool ShouldAddIndexDataName
		{
			get => shouldAddIndexDataName;
			set
			{
				if (shouldAddIndexDataName != value)
				{
					shouldAddIndexDataName = value;
					RaisePropertyChanged<bool>(() => ShouldAddIndexDataName);
				}
			}
		}

		private string content1;
		public string Content1
		{
			get => content1;
			set
			{
				if (content1 != value)
				{
					content1 = value;
					RaisePropertyChanged<string>(() => Content1);
				}
			}
		}

		private string content2;
		public string Content2
		{
			get => content2;
			set
			{
				if (content2 != value)
				{
					content2 = value;
					RaisePropertyChanged<string>(() => Content2);
				}
			}
		}

		/// <summary>
		/// Pairs a data type with its localized label for display. It does not override Equals, so
		/// IndexOf and Remove on the collections compare references, and the instances built in
		/// UpdateIndexDataTypeCollection are the ones that match.
		/// </summary>
		public class IndexDataTypeDisplayObject
		{
			public IndexDataType Value { get; private set; }
			public string DisplayName { get; private set; }
			public IndexDataTypeDisplayObject(IndexDataType value, string displayName)
			{
				Value = value;
				DisplayName = displayName;
			}
		}

		/// <summary>
		/// Writes the edits into the same setting object that was passed to the constructor and
		/// returns that object. The list is assigned by reference, so later Add, Remove, Up or Down
		/// calls on this view model would also change the setting's list.
		/// </summary>
		public override UIScanDisplaySetting GetUIScanDisplaySetting()
		{
			CurrentUIScanDisplaySetting.IndexShouldOnlyAddFirtPage = ShouldOnlyAddFirstPage;
			CurrentUIScanDisplaySetting.IndexShouldAddIndexDataName = ShouldAddIndexDataName;
			CurrentUIScanDisplaySetting.IndexContent1 = Content1;
			CurrentUIScanDisplaySetting.IndexContent2 = Content2;
			CurrentUIScanDisplaySetting.IndexDataTypeList = IndexDataTypeList;
			return CurrentUIScanDisplaySetting;
		}

		public override void Reset()
		{
		}
	}
}
