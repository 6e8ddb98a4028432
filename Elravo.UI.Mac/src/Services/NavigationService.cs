/*
 * Maps the app's Pages values to MvvmCross view models and drives screen changes on the Mac
 * client. It asks ApplicationService whether a move or back step is allowed and notifies it before
 * the new view model is shown. MoveTo sends most pages straight through GetViewModelType and
 * ShowViewModel. The photo and document entries first open a file picker, store the picked files
 * in the NavigationDataStore, then call MoveTo again for the preview or page-select screen. The
 * document path converts the first picked file to JPEG pages on a background task while an
 * indicator is shown, and reports failures through ErrorDialogManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.ViewModels;
using MvvmCross.Views;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Core.ViewModels.WorkflowHandling;
using Strings = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
using MvvmCross;
using MvvmCross.Base;
using Elravo.Libraries.Common.Converter;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// ナビゲーションサービスクラス
    /// </summary>
    public class NavigationService : INavigationService
    {
        /// <summary>
        /// Taken from NavigationDataStore.GetInstance in the constructor; holds the picked document
        /// and its page images for the screens shown after document selection.
        /// </summary>
        private NavigationDataStore DataStore;

        /// <summary>
        /// 画面
        /// </summary>
        public Pages CurrentPage { get; set; }

        /// <summary>
        /// These services are resolved from the MvvmCross IoC container when the instance is
        /// constructed, so they have to be registered before a NavigationService is created.
        /// </summary>
        private IExternalFileOpenService fileSelectService = Mvx.IoCProvider.Resolve<IExternalFileOpenService>();
        private IDocumentFileFilterService documentFileFilterService = Mvx.IoCProvider.Resolve<IDocumentFileFilterService>();
        private IDisplayStringService displayStringService = Mvx.IoCProvider.Resolve<IDisplayStringService>();
        private IDataStoreService dataStoreService = Mvx.IoCProvider.Resolve<IDataStoreService>();
        /// <summary>
        /// Public and settable so the object that shows error dialogs can be replaced; every
        /// failure on the document path is reported through it.
        /// </summary>
        public ErrorDialogManager ErrorDialogManager { get; set; } = new ErrorDialogManager();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="page">画面</param>
        public NavigationService(Pages page = Pages.Top)
        {
            // Back switches on this value, so the starting page given here decides what the first
            // Back does.
            CurrentPage = page;
            DataStore = NavigationDataStore.GetInstance();
        }

        /// <summary>
        /// [Back]されたときに呼ばれます。
        /// </summary>
        public void Back()
        {
            // When ApplicationService refuses, nothing runs and CurrentPage stays unchanged.
            if (!ApplicationService.Instance.CanNavigateBack())
            { return; }

            // Only PhotoSelect has a back target; on any other page Back passes the check above
            // and then does nothing.
            switch (CurrentPage)
            {
                case Pages.PhotoSelect:
                    // BackToViewModel waits for the show request to finish, so CurrentPage moves
                    // to Top only after that.
                    BackToViewModel<TopViewModel>();
                    CurrentPage = Pages.Top;
                    break;
            }
        }

        /// <summary>
        /// [Back]したときに、ソフト側のタスクを行います
        /// </summary>
        private void OnBack()
        {
            // Lets the application layer react to a back step; BackToViewModel calls it before the
            // target view is requested, so that state is updated first.
            ApplicationService.Instance.OnNavigateBack();
        }

        /// <summary>
        /// 指定された、ViewModel(画面)に戻ります。
        /// </summary>
        /// <typeparam name="T">戻りたい画面のViewModel</typeparam>
        /// <param name="parameterValuesObject">ViewModelに渡すパラメータ</param>
        private bool BackToViewModel<T>(object parameterValuesObject = null) where T : IMvxViewModel
        {
            OnBack();

            // Blocks on the Task from ShowViewModel and returns the dispatcher's success flag;
            // Back ignores that value.
            return ShowViewModel(typeof(T), parameterValuesObject).Result;
        }

        /// <summary>
        /// 指定されたページに遷移します
        /// </summary>
        /// <param name="nextPage">指定ページ</param>
        /// <param name="parameterValuesObject">ViewModelに渡すパラメータ</param>
        public void MoveTo(Pages nextPage, object parameterValuesObject = null)
        {
            // Checked before any picker opens, so a refused page shows no dialog at all.
            if (!ApplicationService.Instance.CanNavigate(nextPage))
            { return; }

            if (nextPage == Pages.PhotoSelect)
            {
                // 写真選択画面へ
                var handledTypes = new List<FileType>(
                    Mvx.IoCProvider.Resolve<IPhotoFileFilterService>().GetShouldHandleFiles()
                    );
                // Passing true allows several photos to be picked, limited to the types the photo
                // filter service reports.
                var selectFiles = fileSelectService.GetSelectFiles(
                    handledTypes,
                    true,
                    Core.DisplayObjects.PrintMode.Photo
                    );
                // A cancelled picker gives an empty list; the method then returns with CurrentPage
                // unchanged.
                if (selectFiles.Count == 0)
                {
                    return;
                }

                var paths = new List<string>();
                foreach (var selectFile in selectFiles)
                {
                    paths.Add(selectFile.Path);
                }

                // The paths go to the shared data store rather than as a view model parameter. The
                // recursive call below goes to the preview screen, so CurrentPage ends up as
                // PrintPreview, not PhotoSelect.
                NavigationDataStore.GetInstance().SelectedPhotoItemList = paths;
                MoveTo(Pages.PrintPreview, null);
                return;
            }
            else if (nextPage == Pages.DocumentSelect)
            {
                // 原稿選択画面へ
                var indicator = Mvx.IoCProvider.Resolve<ICircleIndicatorDialogService>();
                var handledTypes = new List<FileType>(
                    documentFileFilterService.GetShouldHandleFiles()
                    );
                // false limits the picker to one document, and only fileList[0] is used after
                // this.
                var fileList = fileSelectService.GetSelectFiles(
                    handledTypes,
                    false,
                    PrintMode.Document
                    );
                if (fileList.Count == 0)
                {
                    return;
                }
                // Stored before conversion, so the selected file stays recorded even when the
                // checks below fail.
                DataStore.SelectedDocumentFile = new FileDisplayInfo(fileList[0]);
                // These three are written by the background task and read after the indicator is
                // shown; null and None mean nothing was recorded.
                ConvertResult convertResult = null;
                DocumentError checkDocumentError = DocumentError.None;
                DocumentError convertError = DocumentError.None;
                using (var docConverter = new DocumentConverter(null, ServerType.Local))
                {
                    // The task's handle is discarded; the ContinueWith below dismisses the
                    // indicator once the task ends, whether it finished or threw.
                    _ = Task.Run(async () =>
                    {
                        // Each conversion gets a fresh GUID-named folder under the document
                        // preview directory, so output from different runs never shares a folder.
                        var destinationDirectory = CreateUniqueCacheDirectory(dataStoreService);
                        ConvertParam param = CreateConvertParam(destinationDirectory, fileList[0]);
                        var documentCheckService = new DocumentCheckService();
                        checkDocumentError = await documentCheckService
                        .CheckDocumentPermission(docConverter, fileList[0], LocalOrServer.Local)
                        .ConfigureAwait(false);
                        // Conversion runs only when the permission check reports no error;
                        // otherwise checkDocumentError stays set and convertResult stays null.
                        if (checkDocumentError == DocumentError.None)
                        {
                            convertResult = await docConverter.Convert(param, null, LocalOrServer.Local);
                            if (convertResult == null)
                            {
                                var errorInfo = docConverter.GetLastErrorInfo();
                                // A null result is mapped from the converter's last error code.
                                // For example DocumentConvert_PageExceedError gives
                                // PageExceedError, DocumentConvert_FileSizeExceedError gives
                                // TooLargeFileSize, and any code not listed falls to OtherError.
                                switch (errorInfo.ElravoCoreErrorCode)
                                {
                                    // An encrypted file leaves convertError as None, so with its
                                    // null result it reaches the generic open-error dialog further
                                    // down rather than a mapped message.
                                    case Elravo.Common.Error.ElravoCoreErrorCode.DocumentConvert_EncryptFile:
                                        break;

                                    case Elravo.Common.Error.ElravoCoreErrorCode.DocumentConvert_PageExceedError:
                                        convertError = DocumentError.PageExceedError;
                                        break;

                                    case Elravo.Common.Error.ElravoCoreErrorCode.DocumentConvert_FileSizeExceedError:
                                        convertError = DocumentError.TooLargeFileSize;
                                        break;

                                    case Elravo.Common.Error.ElravoCoreErrorCode.ErrorInfoNotFind:
                                    case Elravo.Common.Error.ElravoCoreErrorCode.UnexpectedException:
                                    default:
                                        convertError = DocumentError.OtherError;
                                        break;
                                }
                            }
                        }
                    }).ContinueWith(async t =>
                    {
                        // The dismiss is sent to the main thread because the continuation is not
                        // guaranteed to run there and the indicator is UI.
                        await Mvx.IoCProvider.Resolve<IMvxMainThreadAsyncDispatcher>()
                        .ExecuteOnMainThreadAsync(() => indicator.Dismiss());
                    });
                    indicator.Show(displayStringService.GetString("PRT_DOCUMENT_PROCESSING_MESSAGE"));
                }
                // The three checks run in this order, so a permission error hides any conversion
                // error, and a conversion error hides the empty-result case.
                if (checkDocumentError != DocumentError.None)
                {
                    ErrorDialogManager.ShowError(new ErrorMessageService().GetErrorInfo(checkDocumentError));
                    return;
                }
                if (convertError != DocumentError.None)
                {
                    ErrorDialogManager.ShowError(new ErrorMessageService().GetErrorInfo(convertError));
                    return;
                }
                // Reached for an encrypted file and for a conversion that succeeded but produced
                // no pages.
                if (convertResult == null || convertResult.FileList.Count == 0)
                {
                    ErrorDialogManager.ShowError(new ErrorInfo(Strings.PRT_DOCUMENT_OPEN_ERROR_MESSAGE, Strings.PRT_DOCUMENT_OPEN_ERROR_TITLE));
                    return;
                }
                // Both lists start as the same converted page list.
                DataStore.SelectedDocumentImageList = convertResult.FileList;
                DataStore.SelectedBaseDocumentImageList = convertResult.FileList;
                MoveTo(Pages.PrintPageSelect, null);
                return;
            }

            // PhotoSelect has no entry in GetViewModelType, so it is only reachable through the
            // branch above; a page with no mapping leaves the method with no change.
            var viewModelType = GetViewModelType(nextPage);
            if (viewModelType != null)
            {
                // The application hook runs before the view is requested; the show Task is not
                // awaited, so CurrentPage is set without waiting for the view to appear.
                OnMove(nextPage);
                _ = ShowViewModel(viewModelType, parameterValuesObject);
                CurrentPage = nextPage;
            }
        }

        /// <summary>
        /// 指定ViewModel(画面)を表示します
        /// </summary>
        /// <param name="viewModelType">画面のViewModelのタイプ</param>
        /// <param name="parameterValuesObject">ViewModelに渡すパラメータ</param>
        /// <returns>成功フラグ</returns>
        private Task<bool> ShowViewModel(Type viewModelType, object parameterValuesObject)
        {
            var viewDispatcher = Mvx.IoCProvider.Resolve<IMvxViewDispatcher>();

            MvxViewModelRequest request;
            if (parameterValuesObject == null)
            {
                request = new MvxViewModelRequest(viewModelType, null,
                                                null);
            }
            else
            {
                // Each property of the parameter object becomes a string entry in an MvxBundle;
                // for example new { Id = 5 } gives Id = "5", so the view model receives only
                // string values.
                request = new MvxViewModelRequest(viewModelType,
                                                new MvxBundle(parameterValuesObject
                                                              .ToPropertyDictionary()
                                                              .Select(x => new { x.Key, Value = x.Value.ToString() })
                                                              .ToDictionary(x => x.Key, y => y.Value)),
                                                null);
            }

            // The Task carries the dispatcher's success flag; MoveTo discards it and
            // BackToViewModel waits on it.
            return viewDispatcher.ShowViewModel(request);
        }

        /// <summary>
        /// 指定ページのViewModelのタイプを取得し、返却します。
        /// </summary>
        /// <param name="nextPage">目的のページ</param>
        /// <returns>ページのViewModelのタイプ</returns>
        private Type GetViewModelType(Pages nextPage)
        {
            // Stays null for any page without a case, such as PhotoSelect; MoveTo treats null as
            // no navigation.
            Type viewModelType = null;
            switch (nextPage)
            {
                case Pages.Top:
                    viewModelType = typeof(TopViewModel);
                    break;

                case Pages.DocumentSelect:
                    viewModelType = typeof(DocumentSelectViewModel);
                    break;

                case Pages.PrintPreview:
                    viewModelType = typeof(PrintPreviewViewModel);
                    break;

                case Pages.ScanBefore:
                    viewModelType = typeof(ScanBeforeViewModel);
                    break;

                case Pages.ScanAfter:
                    viewModelType = typeof(ScanAfterViewModel);
                    break;

                case Pages.CreateWorkflow:
                    viewModelType = typeof(CreateWorkflowViewModel);
                    break;
                case Pages.EditWorkflow2:
                    viewModelType = typeof(EditWorkflow2ViewModel);
                    break;
                case Pages.RunWorkflow:
                    viewModelType = typeof(RunWorkflowViewModel);
                    break;

                case Pages.SaveWorkflow:
                    viewModelType = typeof(SaveWorkflowViewModel);
                    break;

                case Pages.Information:
                    viewModelType = typeof(InformationViewModel);
                    break;

                case Pages.PrintPageSelect:
                    viewModelType = typeof(PrintPageSelectedViewModel);
                    break;
                case Pages.Copy:
                    viewModelType = typeof(CopyViewModel);
                    break;
            }

            return viewModelType;
        }

        /// <summary>
        /// 画面遷移する時にロジック側のタスクを行います
        /// </summary>
        /// <param name="nextPage">行先の指定ページ</param>
        private void OnMove(Pages nextPage)
        {
            // Called from MoveTo before ShowViewModel so the application layer sees the new page
            // first.
            ApplicationService.Instance.OnNavigate(nextPage);
        }

        /// <summary>
        /// 原稿変換結果格納先ディレクトリを作成し、返却する
        /// </summary>
        /// <param name="dataStoreService">DataStoreService</param>
        /// <returns>変換先ディレクトリ</returns>
        private IDirectory CreateUniqueCacheDirectory(IDataStoreService dataStoreService)
        {
            var cacheDatastoreDirecory = DataStoreServiceUtil.GetDocumentPreviewDirectory(dataStoreService);
            // GUIDでフォルダ作成 GUIDに'-'はつかない
            var guid = System.Guid.NewGuid();
            return dataStoreService.GetDirectory(cacheDatastoreDirecory, guid.ToString("N"), true);
        }

        /// <summary>
        /// 原稿変換パラメーター返却する
        /// </summary>
        /// <param name="destinationDirectory">変換後ファイルの保存先ディレクトリ</param>
        /// <param name="file">変換元ファイル</param>
        /// <returns>変換パラメーター</returns>
        private ConvertParam CreateConvertParam(IDirectory destinationDirectory, IFile file)
        {
            // Pages are rendered as JPEG at 300 dpi both ways, so each inch of page becomes 300
            // pixels; an 8.5 by 11 inch page gives 2550 by 3300.
            return new ConvertParam()
                {
                    SrcFile = file.Path,
                    DstDir = destinationDirectory.Path,
                    DstFileType = Common.Descriptor.Element.ImageFileType.JPEG,
                    XDpi = 300,
                    YDpi = 300
                };
        }

        /// <summary>
        /// Brings the main window to the front (core's INavigationService.Focus).
        /// </summary>
        public void Focus()
        {
            ActivateWindowService.ActivateWindow();
        }
    }
}
