/*
 * Builds and holds the print preview images for the currently selected photo or document list.
 * Update picks the list from the shared navigation state and passes it to UpdatePreview, which
 * asks the print provider for previews and adds each returned image to ImageCollection on the main
 * thread. A static try-lock semaphore lets only one generation run at a time. A call that finds it
 * busy cancels the provider and leaves its setting in SingletonUIPrintSetting, and the running
 * loop then regenerates with that setting. Dispose marks the container, so the loop and callbacks
 * stop adding images and the provider gets disposed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Elravo.Common.Base;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Functions.BaseFunc;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.Common.Error;

namespace Elravo.UI.Core.DisplayObjects
{
	public class PrintPreviewImageContainer : MvxNotifyPropertyChanged
	{
		IDataStoreService dataStoreService;
		IPrintPreviewParameterService printPreviewParameterService;
		IErrorMessageService errorMessageService;
		ObservableCollection<PrintImage> imageCollection;
		ErrorDialogManager errorDialogManager;
		PrintProvider printProvider;
		bool isDisposed;
		bool printPreviewIsUnderCreating;

		/// <summary> 表示している画像数を取得します </summary>
		public int ImageCount
		{
			get
			{
				// Guards against an unset collection so bindings read 0 instead of failing.
				if (this.ImageCollection == null)
				{
					return 0;
				}
				else
				{
					return this.ImageCollection.Count;
				}
			}
		}

		/// <summary> プレビュー作成中フラグを取得、設定します </summary>
		public bool PrintPreviewIsUnderCreating
		{
			get
			{
				return printPreviewIsUnderCreating;
			}
			// May be set from a worker thread; only the change notification is marshalled to the
			// main thread.
			private set
			{
				printPreviewIsUnderCreating = value;

				//プロパティを変更
				this.InvokeOnMainThread(() =>
				{
					RaisePropertyChanged(() => PrintPreviewIsUnderCreating);
				});
			}
		}

		/// <summary> 画像のコレクションを取得、設定します </summary>
		public ObservableCollection<PrintImage> ImageCollection
		{
			get
			{
				return this.imageCollection;
			}
			// Moves the CollectionChanged subscription from the old collection to the new one, so
			// ImageCount tracks only the current collection; value must not be null, because
			// subscribing on null throws.
			set
			{
				if (this.imageCollection != null)
				{
					this.imageCollection.CollectionChanged -= ImageCollection_CollectionChanged;
				}

				this.imageCollection = value;
				this.RaisePropertyChanged(() => this.ImageCollection);
				this.RaisePropertyChanged(() => ImageCount);

				this.imageCollection.CollectionChanged += ImageCollection_CollectionChanged;
			}
		}

		void ImageCollection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			this.RaisePropertyChanged(() => ImageCount);
		}

		public PrintPreviewImageContainer(PrintProvider printProvider)
		{
			this.dataStoreService = MvvmCross.Platform.Mvx.Resolve<IDataStoreService>();
			this.printPreviewParameterService = MvvmCross.Platform.Mvx.Resolve<IPrintPreviewParameterService>();
			this.errorMessageService = MvvmCross.Platform.Mvx.Resolve<IErrorMessageService>();

			this.printProvider = printProvider;
			// Assigned through the property so the ImageCount handler is attached from the start.
			this.ImageCollection = new ObservableCollection<PrintImage>();
		}

		/// <summary> プレビュー画像を更新します </summary>
		/// <param name="capability">プリントケイパビリティ</param>
		/// <param name="printSetting">UI印刷設定の構造体</param>
		public async Task Update(PrintCapability capability, UIPrintSetting printSetting, FileType? originalFileType)
		{
			// Raises the busy flag before choosing the list; PrintMode.Document and any other mode
			// both use the document image list.
			this.PrintPreviewIsUnderCreating = true;

			var navigationDataStore = NavigationDataStore.GetInstance();

			switch (navigationDataStore.PrintMode)
			{
				case PrintMode.Photo:
					await this.UpdatePreview(capability, printSetting, navigationDataStore.SelectedPhotoItemList, originalFileType);
					break;

				case PrintMode.Document:
				default:
					await this.UpdatePreview(capability, printSetting, navigationDataStore.SelectedDocumentImageList, originalFileType);
					break;
			}

			// Cleared only after UpdatePreview has finished, including any regeneration loops.
			this.PrintPreviewIsUnderCreating = false;
		}

		// プレビュー画像更新
		async Task UpdatePreview(PrintCapability capability, UIPrintSetting printSetting, List<string> imageList, FileType? originalFileType)
		{
			// サイズを取得
			// 設定により変化するプレビュー幅、高さを計算で求める
			if (imageList != null)
			{
				// Local copy that the loop below replaces when a newer setting is waiting.
				UIPrintSetting setting = printSetting;
				string path = this.dataStoreService.GetPrintDirectory().Path;
				// If another preview generation holds the lock, this call takes the else branch
				// and only hands its setting over.
				if (SingletonUIPrintSetting.Semaphore.TryLock())
				{
					try
					{
						// Each pass builds one full preview; it runs again only when a concurrent
						// call has left a newer setting.
						while (true)
						{
							this.InvokeOnMainThread(() =>
							{
								this.PrintPreviewIsUnderCreating = true;
								this.ImageCollection.Clear(); // キャンセル時点での量を描画させたくないので
								var temp = new ObservableCollection<PrintImage>(); // ObservableCollection のクリアだとタイミング悪く FLICKR のキャンセルが刺さる
								this.ImageCollection = temp;
							});

							try
							{
								// Preview page size depends on the layout type, so it is
								// recomputed on every pass after the setting may have changed.
								var pageWidth = this.printPreviewParameterService.GetPreviewWidth(setting.LayoutType);
								var pageHeight = this.printPreviewParameterService.GetPreviewHeight(setting.LayoutType);
								var param = setting.GetPreviewParam(capability, originalFileType, imageList, path, pageWidth, pageHeight);

								// まだ UI スレッド側で削除されていないと OutOfMemory する場合があるので GC
								System.GC.Collect();

								await printProvider.GetPreviewImages(
								param,
								// ステータスのコールバック
								(status) =>
								{
									this.InvokeOnMainThread(() =>
									{
										// Any code other than Success or PrintSuccess is handled
										// here: a cancellation empties the collection, and every
										// other code shows a general preview error.
										if (status.ErrorInfo.ElravoCoreErrorCode is not (ElravoCoreErrorCode.Success or ElravoCoreErrorCode.PrintSuccess))
										{
											if (status.ErrorInfo.ElravoCoreErrorCode == ElravoCoreErrorCode.PreviewCanceled)
											{
												// キャンセル
												this.ImageCollection.Clear();
											}
											else
											{
												// プラグインで発生した何らかのエラー
												//例：写真から選択印刷ができない状態
												this.ShowError(this.errorMessageService.GetErrorInfo(PrintPreviewError.ErrorPrintPreviewOthers));
											}
										}
									});
								},

								// プレビュー生成時のコールバック
								(result) =>
								{
									this.InvokeOnMainThread(() =>
									{
										// Aborted results add nothing; otherwise each result adds
										// one PrintImage, unless the container was disposed
										// meanwhile, in which case generation is cancelled
										// instead.
										if (result.BaseFuncState != BaseFuncState.Abort)
										{
											if (!this.isDisposed)
											{
												// 最後にコレクションの Add を行って、コレクションが変更された通知で
												// View に追加タイミングを知らせる
												//プレビューから画像データを生成したら追加していく
												this.ImageCollection.Add(new PrintImage(result.PrintPreveiwImage.PreviewImage));
											}
											else
											{
												// PrintPreviewImageContainer が Dispose されている状態で通過してしまったらキャンセル
												printProvider.Cancel();
											}
										}
									});
								});

								// Because Dispose only cancels while generation runs, the provider
								// is disposed here once the running request returns.
								if (this.isDisposed)
								{
									this.printProvider.Dispose();

									this.ImageCollection.Clear();
									break;
								}

								// Consumes the hand-off. For example, if the setting changes twice
								// during one pass, only the last stored setting is used for the
								// next pass.
								if (SingletonUIPrintSetting.ShouldChange)
								{
									SingletonUIPrintSetting.ShouldChange = false;
									setting = SingletonUIPrintSetting.Setting;

									if (this.isDisposed)
									{
										break;
									}
								}
								else
								{
									break;
								}
							}
							catch (Exception)
							{
								// ネットワーク切断などで起きる
								break;
							}
						}
					}
					finally
					{
						// Always released, otherwise every later preview request would fall into
						// the cancel-and-hand-off branch.
						SingletonUIPrintSetting.Semaphore.Release();
					}
				}
				else
				{
					// Cancels the running generation so its await returns, then flags and stores
					// this setting for the running loop's next pass.
					printProvider.Cancel();
					SingletonUIPrintSetting.ShouldChange = true;
					SingletonUIPrintSetting.Setting = printSetting;
				}
			}
		}

		void ShowError(ErrorInfo errorInfo)
		{
			// Created on first error and reused for later ones.
			this.errorDialogManager = this.errorDialogManager ?? new ErrorDialogManager();
			this.errorDialogManager.ShowError(errorInfo, null);
		}

		/// <summary> プレビュー画像作成のキャンセルを行います </summary>
		public void Cancel()
		{
			// Stops the provider and empties the collection on the main thread; the busy flag is
			// left to the running Update to clear.
			this.printProvider.Cancel();

			this.InvokeOnMainThread(() =>
			{
				this.ImageCollection.Clear();
			});
		}

		/// <summary>
		/// While generation runs, only the provider is cancelled, and the loop disposes it after
		/// the current request returns. Otherwise the provider is disposed at once. The images are
		/// cleared in both cases.
		/// </summary>
		public void Dispose()
		{
			this.isDisposed = true;
			if (this.PrintPreviewIsUnderCreating)
			{
				this.printProvider.Cancel();
				this.ImageCollection.Clear();
				GC.Collect();
			}
			else
			{
				this.printProvider.Dispose();
				this.ImageCollection.Clear();
				GC.Collect();
			}
		}
	}

	/// <summary>
	/// Static state shared by all containers: the lock that serialises preview generation and the
	/// setting passed from a blocked call to the running one.
	/// </summary>
	public static class SingletonUIPrintSetting
	{
		/// <summary>
		/// プリント設定だけ、引き回し情報と異なるタイミングで変更してくれ、を実現するためのクラス
		/// </summary>
		public static UIPrintSetting Setting;

		/// <summary>
		/// プリント設定を変更していいかどうかを表します
		/// </summary>
		public static bool ShouldChange = false;

		/// <summary>
		/// プレビュー作成中かどうかを表します。
		/// </summary>
		public static TryLockSemaphore Semaphore = new TryLockSemaphore();
	}
}
