/*
 * Lets the user mark barcode and zonal OCR areas on a prescan image, and turns them to and from
 * the MetadataSetting held in CurrentUIScanDisplaySetting. WindowLoadedCommand decodes the stored
 * image and areas, scales the areas to the view and keeps a snapshot for later change detection.
 * ExecutionCommand runs a one-page prescan at 300 dpi on a background task, and LoadScannedImage
 * replaces the image and all area lists with the result. Mouse commands draw new OCR rectangles,
 * resize a rectangle picked by double click, or pick a detected barcode, and a finished OCR
 * rectangle is recognised with the selected language. Rectangles are kept in view coordinates, and
 * ConvertToActualValue and ConvertToScaledValue map them to and from image pixels using the size
 * CalculateRectangle last recorded. OkCommand and the cancel path build the setting with
 * GetMetadataSetting and report to the dialog service's listener.
 */
using Google.ProtocolBuffers;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.ExecutionEnvironment;
using Elravo.Common.Log;
using Elravo.Functions.BaseFunc;
using Elravo.Libraries.Common.Converter;
using Elravo.Libraries.Common.Util;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.DisplayObjects.OptionSettingDialog;
using Elravo.UI.Core.Log;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Util;
using Elravo.UI.Core.ValueObjects;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Application = System.Windows.Application;
using FileOpenMode = Elravo.UI.Core.Services.FileOpenMode;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog
{
    /// <summary>
    /// Implements three dialog listener interfaces so that the scan progress dialog, the message
    /// dialogs and the non-separation confirmation can call back into this object through the
    /// methods in the listener region at the end of the class.
    /// </summary>
    public class MetadataAreaSpecifyingDialogViewModel : MvvmCross.Core.ViewModels.MvxViewModel, IProgressDialogListener, IMessageDialogListener, IConfirmNonSeparationModeDialogListener
    {
        #region Instance Fields
        private IProgressDialogService progressDialogService;

        private IErrorMessageService errorMessageService;

        private IDisplayStringService displayStringService;

        private IProcessMetadataService processMetadataService;

        private IBitmapService bitmapService;

        private IFileIO fileIO;

        private IFileService fileService;

        private IConfirmNonSeparationModeDialogService confirmNonSeparationModeDialogService;

        /// <summary>
        /// Passed in by the caller. Its listener gets ActionFinished with true on OK,
        /// ActionFinished with false when changes are kept on close, and ActionCanceled when the
        /// Cancel button path ends without closing args.
        /// </summary>
        private IMetadataAreaSpecifyingDialogService _MetadataAreaSpecifyingDialogService;

        private IScanDisplaySettingGenerateService scanDisplaySettingGenerateService;

        /// <summary>
        /// Busy indicator. ExecuteOCRMethod shows it and dismisses it on the main thread while one
        /// area is being recognised.
        /// </summary>
        private ICircleIndicatorDialogService indicator;

        protected IImageConverter _ImageConverter;

        /// <summary>
        /// Area values are stored encrypted in MetadataAreaSetting messages and held decrypted in
        /// display objects. ConvertToAreaSetting encrypts them, and ConvertToInfoSetting,
        /// LoadScannedImage and CompareAreaInfo decrypt them.
        /// </summary>
        private IMetadataValueEncryptService metadataValueEncryptService;

        private ErrorDialogManager errorDialogManager;

        /// <summary>
        /// Scan function of the device that is current when the view model is built. It is used to
        /// wait for readiness, check the feeder, run the prescan and cancel it from the progress
        /// dialog.
        /// </summary>
        private ScanFunction _scanFunc;

        private DeviceInfoCapability deviceInfo;

        /// <summary>
        /// OCR area that a double click last put into resize mode. ExitResizeMode clears the area's
        /// IsInResizeMode flag but leaves this field set, so the mouse handlers test IsInResizeMode
        /// on it as well as null.
        /// </summary>
        private MetadataAreaDisplayObject _SelectedRectangle;

        /// <summary>
        /// Handle grabbed on mouse down during resize mode. Its HandleType picks which edges
        /// ResizeRectangle moves, and it is cleared on mouse up after the area has been recognised
        /// again.
        /// </summary>
        private ResizeHandleDisplayObject _ActiveResizeHandle;

        /// <summary>
        /// Set by CancelSelected or FinishSelected from the progress dialog. The prescan task stops
        /// after readiness when it is true, and ShowCapabilityError and ShowScanError show nothing
        /// while it is set. StartPreScan resets it before each run.
        /// </summary>
        private bool userCanceled;

        /// <summary>
        /// Answer from the non-separation confirmation dialog: ScanSelected sets it and
        /// ScanCancelSelected clears it. The prescan task reads it after asking for that dialog and
        /// scans only when it is true.
        /// </summary>
        private bool ignoreNonSeparationMode;

        /// <summary>
        /// Zoom factors indexed by zoomFactorIndex. Index 4 is 1.0, the level that
        /// LoadImageFromBytesData and FitCommand reset to. The zoom commands move one step at a
        /// time and are clamped to indexes 0 to 9, which is 0.1 to 8.
        /// </summary>
        private List<double> ZOOM_STEP_LIST = new List<double>
        {
            0.1,
            0.25,
            0.5,
            0.75,
            1,
            1.25,
            1.5,
            2,
            4,
            8
        };
        /// <summary>
        /// Used to turn pixels at a given dpi into millimetres for the scan size text, with the
        /// result truncated to whole millimetres.
        /// </summary>
        private const float MM_PER_INCH = 25.4f;
        /// <summary>
        /// StartPreScan forces this resolution, and WindowLoadedCommand assumes it when it sizes
        /// the stored prescan image, so the millimetre figures for a loaded or new image use the
        /// same dpi.
        /// </summary>
        private const int NORMAL_PRESCAN_DPI = 300;

        /// <summary>
        /// View size that the area rectangles were last scaled to. ConvertToActualValue derives its
        /// scale from it. Zero means the rectangles are still in image pixels, and the converters
        /// then take them unchanged.
        /// </summary>
        private double preScaleWidth;

        private double preScaleHeight;

        /// <summary>
        /// True from a mouse down that starts a new OCR rectangle until the matching mouse up has
        /// finished, including any OCR await.
        /// </summary>
        private bool _IsDrawing;

        /// <summary>
        /// True while a resize handle is being dragged. Mouse move sends the pointer to
        /// ResizeRectangle, and mouse up re-runs OCR and clears it.
        /// </summary>
        private bool _IsResizing;

        /// <summary>
        /// True while an OCR area shows resize handles. While it is set, plain presses do not start
        /// a drawing and MouseStateCommand keeps the custom cursor off.
        /// </summary>
        private bool _IsResizeMode;

        /// <summary>
        /// Set for the length of ExecuteOCRMethod. Mouse down and mouse move do nothing while it is
        /// true, so no second drawing or resize can start during recognition.
        /// </summary>
        private bool _IsOCRRecognising;

        /// <summary>
        /// View point of the press that began the current drawing. The preview rectangle spans from
        /// this anchor to the pointer in either direction.
        /// </summary>
        private Point _StartPoint;

        /// <summary>
        /// Right and bottom edges, in view coordinates, of the fitted image from
        /// CalculateRectangle. Together with ImageStartPoint they decide where a drawing may start
        /// and where rectangles are trimmed.
        /// </summary>
        private double imageToRight;

        private double imageToBottom;

        /// <summary>
        /// Minimum side in view units. A preview is first created at least this size, mouse up
        /// keeps only rectangles at least this size on both sides, and ResizeRectangle ignores a
        /// move that leaves a side at this size or less.
        /// </summary>
        private const int AREA_MIN_WIDTH = 10;

        private const int AREA_MIN_HEIGHT = 10;

        /// <summary>
        /// Limit applied to each list separately, so up to ten chosen barcodes and ten zonal OCR
        /// areas can exist at once. Adding past it shows an error instead.
        /// </summary>
        private const int MAX_METADATA_COUNT = 10;

        /// <summary>
        /// Snapshot built when the window loads. CompareWithOriginalMetadata checks the current
        /// setting against it to decide whether closing must ask to keep or discard changes.
        /// </summary>
        private MetadataSetting _originalMetadata;

        /// <summary>
        /// Guard that stops re-entry. It is held while OK reports to the listener and while the
        /// cancel path runs, so a window closing raised in between returns early from
        /// CancelActionMethod.
        /// </summary>
        private bool _formIsClosing;

        /// <summary>
        /// True only inside CancelActionIfNoEvent. CancelEventIfExists leaves the closing args
        /// alone while it is set, so a close that the cancel path itself finishes is not vetoed.
        /// </summary>
        private bool _cancelActionRunning;

        private string scanSizeInformation = string.Empty;

        private bool zonalOCRButtonStatus;

        private bool barcodeButtonStatus;

        private bool executionIsEnabled = true;

        private bool zonalOCRButtonEnabled;

        private bool barcodeButtonEnabled;

        private bool zoomOutButtonEnabled;

        private bool _ZoomInButtonEnabled;

        /// <summary>
        /// Encoded bytes of the current prescan image. They are shown in the view, passed whole to
        /// OCR recognition and saved back into the setting by GetMetadataSetting.
        /// </summary>
        private byte[] _ScanImageSource;

        private int zoomFactorIndex;

        private double imageWidth;

        private double imageHeight;

        /// <summary>
        /// Size of the area the image is drawn into, written through the public ScaledWidth and
        /// ScaledHeight setters. GetScaleRectangle fits the image inside it.
        /// </summary>
        private double scaledWidth;

        private double scaledHeight;

        /// <summary>
        /// Vertical offset of the fitted image inside the drawing area, written by each
        /// GetScaleRectangle call.
        /// </summary>
        private double scaledTop;
        #endregion

        #region Instance Properties
        /// <summary>
        /// Capability passed in by the caller. StartPreScan uses it to turn the display setting
        /// back into scan parameters.
        /// </summary>
        public UIScanDisplayCapability CurrentUIScanDisplayCapability { get; protected set; }

        /// <summary>
        /// Setting being edited. Its MetadataSetting is an immutable builder-made message, so
        /// changes replace the whole message instead of editing it.
        /// </summary>
        public UIScanDisplaySetting CurrentUIScanDisplaySetting { get; protected set; }

        /// <summary>
        /// Read here only for ShouldAdjustRotatedPageLanguage, the second fallback when
        /// SelectedOCRLanguage chooses an OCR language.
        /// </summary>
        public UIScanDisplaySetting DefaultUIScanDisplaySetting { get; protected set; }

        public string Title => displayStringService.GetString("WFL_METADATA_AREA_SPECIFY_FUNCTION");

        public string ExecutionTitle => displayStringService.GetString("SCN_SCAN_FUNCTION");

        public string ZonalOCRTitle => displayStringService.GetString("WFL_METADATA_AREA_ZONALOCR");

        public string BarcodeTitle => displayStringService.GetString("WFL_METADATA_AREA_BARCODE");

        public string ScanSizeTitle => displayStringService.GetString("WFL_METADATA_AREA_SPECIFY_SCAN_SIZE");

        public string ScanSizeUnit => displayStringService.GetString("SCN_EDGE_FILL_COLOR_SETTING_RANGE_UNIT");

        /// <summary>
        /// Text built by LoadImageFromBytesData. It is the title alone when there is no image, or
        /// the title with millimetre and pixel sizes when there is one.
        /// </summary>
        public string ScanSizeInformation
        {
            get
            {
                return this.scanSizeInformation;
            }
            set
            {
                if (this.scanSizeInformation != value)
                {
                    this.scanSizeInformation = value;
                    base.RaisePropertyChanged(() => ScanSizeInformation);
                }
            }
        }

        /// <summary>
        /// Whether zonal OCR drawing mode is on. Mouse down and mouse move do nothing unless it is
        /// true. Switching it off leaves resize mode first, so any handles are removed.
        /// </summary>
        public bool ZonalOCRButtonStatus
        {
            get
            {
                return this.zonalOCRButtonStatus;
            }
            set
            {
                if (this.zonalOCRButtonStatus != value)
                {
                    this.zonalOCRButtonStatus = value;
                    if (!this.zonalOCRButtonStatus)
                    {
                        ExitResizeMode();
                    }
                    base.RaisePropertyChanged(() => ZonalOCRButtonStatus);
                }
            }
        }

        /// <summary>
        /// Whether barcode pick mode is on. Mouse up then adds the detected barcode under the
        /// pointer. The two mode commands keep this and ZonalOCRButtonStatus from both being true.
        /// </summary>
        public bool BarcodeButtonStatus
        {
            get
            {
                return this.barcodeButtonStatus;
            }
            set
            {
                if (this.barcodeButtonStatus != value)
                {
                    this.barcodeButtonStatus = value;
                    base.RaisePropertyChanged(() => BarcodeButtonStatus);
                }
            }
        }

        /// <summary>
        /// Cleared when the prescan task begins and set again in its finally block, so the execute
        /// button stays disabled for the whole run, whether it fails or not.
        /// </summary>
        public bool ExecutionIsEnabled
        {
            get
            {
                return this.executionIsEnabled;
            }
            set
            {
                if (this.executionIsEnabled != value)
                {
                    this.executionIsEnabled = value;
                    base.RaisePropertyChanged(() => ExecutionIsEnabled);
                }
            }
        }

        /// <summary>
        /// Enabled by ResetButtonStatus only when an image is present. The barcode button also
        /// needs at least one detected barcode.
        /// </summary>
        public bool ZonalOCRButtonEnabled
        {
            get
            {
                return this.zonalOCRButtonEnabled;
            }
            set
            {
                if (this.zonalOCRButtonEnabled != value)
                {
                    this.zonalOCRButtonEnabled = value;
                    base.RaisePropertyChanged(() => ZonalOCRButtonEnabled);
                }
            }
        }

        public bool BarcodeButtonEnabled
        {
            get
            {
                return this.barcodeButtonEnabled;
            }
            set
            {
                if (this.barcodeButtonEnabled != value)
                {
                    this.barcodeButtonEnabled = value;
                    base.RaisePropertyChanged(() => BarcodeButtonEnabled);
                }
            }
        }

        public bool ZoomOutButtonEnabled
        {
            get
            {
                return this.zoomOutButtonEnabled;
            }
            set
            {
                if (this.zoomOutButtonEnabled != value)
                {
                    this.zoomOutButtonEnabled = value;
                    base.RaisePropertyChanged(() => ZoomOutButtonEnabled);
                }
            }
        }

        public bool ZoomInButtonEnabled
        {
            get
            {
                return this._ZoomInButtonEnabled;
            }
            set
            {
                if (this._ZoomInButtonEnabled != value)
                {
                    this._ZoomInButtonEnabled = value;
                    base.RaisePropertyChanged(() => ZoomInButtonEnabled);
                }
            }
        }

        /// <summary>
        /// Replacing the image calls ResetButtonStatus, which reads ScanBarcodeAreaList. The
        /// loaders therefore fill that list before they set the image, so the right mode is chosen.
        /// Unlike most setters here, it raises a change even for the same value.
        /// </summary>
        public byte[] ScanImageSource
        {
            get
            {
                return this._ScanImageSource;
            }
            set
            {
                this._ScanImageSource = value;
                ResetButtonStatus();
                base.RaisePropertyChanged(() => ScanImageSource);
            }
        }

        /// <summary>
        /// Not stored. Each zoom command moves zoomFactorIndex and then raises this property's
        /// change itself.
        /// </summary>
        public double ZoomFactor => ZOOM_STEP_LIST[zoomFactorIndex];

        /// <summary>
        /// Pixel size of the loaded image from bitmapService. The converters return rectangles
        /// unchanged while either dimension is zero.
        /// </summary>
        public double ImageWidth
        {
            get
            {
                return this.imageWidth;
            }
            set
            {
                imageWidth = value;
                base.RaisePropertyChanged(() => ImageWidth);
            }
        }

        public double ImageHeight
        {
            get
            {
                return this.imageHeight;
            }
            set
            {
                imageHeight = value;
                base.RaisePropertyChanged(() => ImageHeight);
            }
        }

        /// <summary>
        /// Only stored here. SizeChangedCommand runs CalculateRectangle, which refits the image and
        /// rescales every area to the new size.
        /// </summary>
        public double ScaledWidth
        {
            get
            {
                return this.scaledWidth;
            }
            set
            {
                scaledWidth = value;
                base.RaisePropertyChanged(() => ScaledWidth);
            }
        }

        public double ScaledHeight
        {
            get
            {
                return this.scaledHeight;
            }
            set
            {
                scaledHeight = value;
                base.RaisePropertyChanged(() => ScaledHeight);
            }
        }

        /// <summary>
        /// Raises a change only when the value differs. GetScaleRectangle writes it for whatever
        /// size it is given, including the stored size used by ConvertToActualValue.
        /// </summary>
        public double ScaledTop
        {
            get
            {
                return this.scaledTop;
            }
            set
            {
                if (value != ScaledTop)
                {
                    scaledTop = value;
                    base.RaisePropertyChanged(() => ScaledTop);
                }
            }
        }

        /// <summary>
        /// Filled once in the constructor from the image converter's supported OCR languages. It
        /// stays empty if that query throws or reports no languages.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<MetadataOCRLanguageDisplayObject> OCRLanguageCollection { get; }

        public MetadataOCRLanguageDisplayObject SelectedOCRLanguage
        {
            // Fallback order is the edited setting's OcrLanguage, then the default setting's
            // ShouldAdjustRotatedPageLanguage, then "en", with IDs matched case-insensitively. For
            // example, an empty OcrLanguage and a default of "de" picks the "de" entry, or null if
            // the collection has none.
            get
            {
                if (!string.IsNullOrEmpty(CurrentUIScanDisplaySetting.MetadataSetting.OcrLanguage))
                {
                    return OCRLanguageCollection.FirstOrDefault(e => string.Equals(e.LanguageID, CurrentUIScanDisplaySetting.MetadataSetting.OcrLanguage, StringComparison.OrdinalIgnoreCase));
                }
                else if (!string.IsNullOrEmpty(DefaultUIScanDisplaySetting.ShouldAdjustRotatedPageLanguage))
                {
                    return OCRLanguageCollection.FirstOrDefault(e => string.Equals(e.LanguageID, DefaultUIScanDisplaySetting.ShouldAdjustRotatedPageLanguage, StringComparison.OrdinalIgnoreCase));
                }
                else
                {
                    return OCRLanguageCollection.FirstOrDefault(e => string.Equals(e.LanguageID, "en", StringComparison.OrdinalIgnoreCase));
                }
            }
            set
            {
                // Null and an unchanged ID are ignored. Otherwise a fresh builder merges the
                // current message and changes only the language, because the message cannot be
                // edited in place.
                if (value != null && CurrentUIScanDisplaySetting.MetadataSetting.OcrLanguage != value.LanguageID)
                {
                    var metadataSettingBuilder = MetadataSetting.CreateBuilder();
                    metadataSettingBuilder.MergeFrom(CurrentUIScanDisplaySetting.MetadataSetting);
                    metadataSettingBuilder.SetOcrLanguage(value.LanguageID);

                    CurrentUIScanDisplaySetting.MetadataSetting = metadataSettingBuilder.Build();
                    base.RaisePropertyChanged(() => SelectedOCRLanguage);
                }
            }
        }

        /// <summary>
        /// Every barcode the prescan detected, in view coordinates. Barcode mode picks from these,
        /// and BarcodeAreaInfoList holds the ones the user has chosen.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<MetadataAreaDisplayObject> ScanBarcodeAreaList
        {
            get
            {
                return this.scanBarcodeAreaList;
            }
            set
            {
                this.scanBarcodeAreaList = value;
                base.RaisePropertyChanged(() => ScanBarcodeAreaList);
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<MetadataAreaDisplayObject> BarcodeAreaInfoList
        {
            get
            {
                return this.barcodeAreaInfoList;
            }
            set
            {
                // Rename handlers are moved from the old items to the new ones, so
                // OnMetadataItemPropertyChanged watches exactly the current items. For this reason
                // code that adds to or removes from the collection assigns a new copy afterwards.
                if (this.barcodeAreaInfoList != null)
                {
                    foreach (var metadataSetting in this.barcodeAreaInfoList)
                    {
                        metadataSetting.PropertyChanged -= OnMetadataItemPropertyChanged;
                    }
                }
                this.barcodeAreaInfoList = value;
                // True if either chosen list has any item. For example, no barcodes and one OCR
                // area still gives true. This and the OCR list setter are the only places that
                // recompute it.
                HasMetadata = value?.Any() == true || ZonalOcrAreaInfoList?.Any() == true;
                base.RaisePropertyChanged(() => BarcodeAreaInfoList);

                if (this.barcodeAreaInfoList != null)
                {
                    foreach (var metadataSetting in this.barcodeAreaInfoList)
                    {
                        metadataSetting.PropertyChanged += OnMetadataItemPropertyChanged;
                    }
                }
            }
        }

        /// <summary>
        /// Same handler rewiring and HasMetadata update as BarcodeAreaInfoList, for the user's
        /// zonal OCR areas, which are also in view coordinates.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<MetadataAreaDisplayObject> ZonalOcrAreaInfoList
        {
            get
            {
                return this.zonalOcrAreaInfoList;
            }
            set
            {
                if (this.zonalOcrAreaInfoList != null)
                {
                    foreach (var metadataSetting in this.zonalOcrAreaInfoList)
                    {
                        metadataSetting.PropertyChanged -= OnMetadataItemPropertyChanged;
                    }
                }
                this.zonalOcrAreaInfoList = value;
                HasMetadata = value?.Any() == true || BarcodeAreaInfoList?.Any() == true;
                base.RaisePropertyChanged(() => ZonalOcrAreaInfoList);

                if (this.zonalOcrAreaInfoList != null)
                {
                    foreach (var metadataSetting in this.zonalOcrAreaInfoList)
                    {
                        metadataSetting.PropertyChanged += OnMetadataItemPropertyChanged;
                    }
                }
            }
        }

        public bool IsShowCurrentRectangle
        {
            get
            {
                return this.isShowCurrentRectangle;
            }
            set
            {
                if (this.isShowCurrentRectangle != value)
                {
                    this.isShowCurrentRectangle = value;
                    base.RaisePropertyChanged(() => IsShowCurrentRectangle);
                }
            }
        }

        /// <summary>
        /// Preview of the OCR rectangle being drawn, in view coordinates, or null when nothing is
        /// being drawn. Setting it also updates IsShowCurrentRectangle.
        /// </summary>
        public MetadataAreaDisplayObject CurrentRectangle
        {
            get
            {
                return this.currentRectangle;
            }
            set
            {
                this.currentRectangle = value;
                IsShowCurrentRectangle = this.currentRectangle != null;
                base.RaisePropertyChanged(() => CurrentRectangle);
            }
        }

        public bool HasMetadata
        {
            get
            {
                return this.hasMetadata;
            }
            set
            {
                if (this.hasMetadata != value)
                {
                    this.hasMetadata = value;
                    base.RaisePropertyChanged(() => HasMetadata);
                }
            }
        }

        public double ScrollOffset
        {
            get
            {
                return this.scrollOffset;
            }
            set
            {
                this.scrollOffset = value;
                base.RaisePropertyChanged(() => ScrollOffset);
            }
        }

        /// <summary>
        /// Top-left corner of the fitted image in view coordinates, from CalculateRectangle. Hit
        /// tests, drawing bounds and RestrictedRectangle all measure from it.
        /// </summary>
        public Point ImageStartPoint
        {
            get
            {
                return this.imageStartPoint;
            }
            set
            {
                this.imageStartPoint = value;
                base.RaisePropertyChanged(() => ImageStartPoint);
            }
        }

        /// <summary>
        /// Written by MouseStateCommand, ResetButtonStatus, resize mode entry and ExitResizeMode.
        /// It has no equality check, so each write raises a change.
        /// </summary>
        public bool IsCustomCursorEnabled
        {
            get
            {
                return this.isCustomCursorEnabled;
            }
            set
            {
                this.isCustomCursorEnabled = value;
                base.RaisePropertyChanged(() => IsCustomCursorEnabled);
            }
        }

        public CursorType SelectedCursor
        {
            get
            {
                return this.selectedCursor;
            }
            set
            {
                if (this.selectedCursor != value)
                {
                    this.selectedCursor = value;
                    base.RaisePropertyChanged(() => SelectedCursor);
                }
            }
        }

        /// <summary>
        /// Set at the very end of WindowLoadedCommand, once the lists, the image, the scaling and
        /// the snapshot are all in place.
        /// </summary>
        public bool IsFormLoaded
        {
            get
            {
                return this.isFormLoaded;
            }
            set
            {
                if (this.isFormLoaded != value)
                {
                    this.isFormLoaded = value;
                    base.RaisePropertyChanged(() => IsFormLoaded);
                }
            }
        }

        /// <summary>
        /// Left when there is no image and only the title is shown, Right when the text includes
        /// the measured size.
        /// </summary>
        public Dock ScanSizeDock
        {
            get
            {
                return this.scanSizeDock;
            }
            set
            {
                if (this.scanSizeDock != value)
                {
                    this.scanSizeDock = value;
                    base.RaisePropertyChanged(() => ScanSizeDock);
                }
            }
        }
        #endregion

        #region Instance Constructors
        /// <summary>
        /// Most services are resolved from the two containers. Only the dialog service, the
        /// capability and the two settings come from the caller. The OCR language query is awaited
        /// synchronously, and a failure is logged and leaves the language list empty, so
        /// construction does not fail because of it.
        /// </summary>
        public MetadataAreaSpecifyingDialogViewModel(IMetadataAreaSpecifyingDialogService metadataAreaSpecifyingDialogService, UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting)
        {
            this.progressDialogService = MvvmCross.Platform.Mvx.Resolve<IProgressDialogService>();
            this.errorMessageService = MvvmCross.Platform.Mvx.Resolve<IErrorMessageService>();
            this.displayStringService = MvvmCross.Platform.Mvx.Resolve<IDisplayStringService>();
            this.confirmNonSeparationModeDialogService = MvvmCross.Platform.Mvx.Resolve<IConfirmNonSeparationModeDialogService>();
            this._ImageConverter = RDI.Resolve<IImageConverter>();
            this.fileIO = RDI.Resolve<IFileIO>();
            this.fileService = MvvmCross.Platform.Mvx.Resolve<IFileService>();
            this.bitmapService = MvvmCross.Platform.Mvx.Resolve<IBitmapService>();
            this.processMetadataService = RDI.Resolve<IProcessMetadataService>();
            this.indicator = MvvmCross.Platform.Mvx.Resolve<ICircleIndicatorDialogService>();
            this.metadataValueEncryptService = RDI.Resolve<IMetadataValueEncryptService>();
            this.scanDisplaySettingGenerateService = MvvmCross.Platform.Mvx.Resolve<IScanDisplaySettingGenerateService>();
            this._MetadataAreaSpecifyingDialogService = metadataAreaSpecifyingDialogService;
            this.CurrentUIScanDisplayCapability = uiScanDisplayCapability;
            this.CurrentUIScanDisplaySetting = currentUIScanDisplaySetting;
            this.DefaultUIScanDisplaySetting = defaultUIScanDisplaySetting;

            // Taken from the application singleton, so the view model works against whichever
            // device is current when it is built.
            this._scanFunc = ApplicationService.Instance.DeviceManager.CurrentDevice.GetScanFunction();
            this.deviceInfo = ApplicationService.Instance.CurrentDevice;

            this.errorDialogManager = new ErrorDialogManager();

            var ocrLanguageCollectionItems = Enumerable.Empty<MetadataOCRLanguageDisplayObject>();
            try
            {
                // Blocks the constructing thread until the capability task finishes.
                var capability = this._ImageConverter.GetCapability().GetAwaiter().GetResult();
                if (capability?.supportedOCRLanguages != null)
                {
                    ocrLanguageCollectionItems = capability.supportedOCRLanguages.Select(e => new MetadataOCRLanguageDisplayObject(e)).ToList();
                }
            }
            catch (Exception e)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "Failed to get OCR capability for metadata area specifying dialog",
                    LogOutput.TypeCritical, null, LogOutput.ObjectContainer(e));
            }
            this.OCRLanguageCollection = new System.Collections.ObjectModel.ObservableCollection<MetadataOCRLanguageDisplayObject>(ocrLanguageCollectionItems);
        }
        #endregion

        #region Instance Commands

        private ElravoMvxCommand windowLoadedCommand;
        public ElravoMvxCommand WindowLoadedCommand
        {
            get
            {
                return windowLoadedCommand ?? (windowLoadedCommand = new ElravoMvxCommand(() =>
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace, null, null);
                    var csetting = CurrentUIScanDisplaySetting.MetadataSetting;
                    // A copy of the setting's resolution with both axes forced to 300 dpi, the
                    // same resolution StartPreScan uses, so the stored image's millimetre size is
                    // computed at that dpi.
                    var xres = Elravo.Common.Descriptor.Element.Resolution.CreateBuilder(CurrentUIScanDisplaySetting.Resolution);
                    xres.SetXdpi(NORMAL_PRESCAN_DPI).SetYdpi(NORMAL_PRESCAN_DPI);
                    // Stored areas come back as decrypted display objects with rectangles in image
                    // pixels. They stay in pixels until CalculateRectangle scales them below.
                    this.ScanBarcodeAreaList = new System.Collections.ObjectModel.ObservableCollection<MetadataAreaDisplayObject>(csetting.ScanBarcodeAreaList.Select(s => ConvertToInfoSetting(s)));
                    this.BarcodeAreaInfoList = new System.Collections.ObjectModel.ObservableCollection<MetadataAreaDisplayObject>(csetting.BarcodeAreaSettingList.Select(s => ConvertToInfoSetting(s)));
                    this.ZonalOcrAreaInfoList = new System.Collections.ObjectModel.ObservableCollection<MetadataAreaDisplayObject>(csetting.ZonalOcrAreaSettingList.Select(s => ConvertToInfoSetting(s)));
                    // Loading the image resets zoom to 1.0, sets the ImageWidth and ImageHeight
                    // that CalculateRectangle divides by, and resets the mode buttons from
                    // ScanBarcodeAreaList. That is why the lists are filled first.
                    LoadImageFromBytesData(csetting.PrescanImageData.ToByteArray(), xres.Build());
                    // A zero stored size tells the converters the rectangles are pixels, so
                    // CalculateRectangle scales them from pixels instead of from an earlier view
                    // size.
                    SetPreScaleValue(0, 0);
                    CalculateRectangle();

                    // Save original data
                    var metadataSettingBuilder = MetadataSetting.CreateBuilder(CurrentUIScanDisplaySetting.MetadataSetting);
                    // The snapshot's language is the stored one if set, otherwise the resolved
                    // SelectedOCRLanguage ID. GetMetadataSetting writes the selected ID, so a
                    // dialog opened with no stored language and left alone does not count as
                    // changed.
                    var currentOcrLanguage = CurrentUIScanDisplaySetting?.MetadataSetting?.OcrLanguage;
                    metadataSettingBuilder.SetOcrLanguage(!string.IsNullOrEmpty(currentOcrLanguage) ? currentOcrLanguage : SelectedOCRLanguage?.LanguageID ?? string.Empty);
                    this._originalMetadata = metadataSettingBuilder.Build();

                    this.IsFormLoaded = true;
                }));
            }
        }

        /// <summary>
        /// Receives the window's closing args. Passing them on lets the change-confirmation path
        /// veto the close by setting Cancel.
        /// </summary>
        private ElravoMvxCommand<System.ComponentModel.CancelEventArgs> windowClosingCommand;
        public ElravoMvxCommand<System.ComponentModel.CancelEventArgs> WindowClosingCommand
        {
            get
            {
                return windowClosingCommand ?? (windowClosingCommand = new ElravoMvxCommand<CancelEventArgs>((item) =>
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace, null, null);
                    CancelActionMethod(item);
                }));
            }
        }

        private ElravoMvxCommand windowUnloadedCommand;
        public ElravoMvxCommand WindowUnloadedCommand
        {
            get
            {
                return windowUnloadedCommand ?? (windowUnloadedCommand = new ElravoMvxCommand(() =>
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace, null, null);
                }));
            }
        }

        private ElravoMvxCommand okCommand;
        public ElravoMvxCommand OkCommand
        {
            get
            {
                // Writes the edited setting back before telling the listener with true.
                // _formIsClosing is held around the call so that a window closing raised by the
                // listener returns early instead of starting the change check.
                return okCommand ?? (okCommand = new ElravoMvxCommand(() =>
                {
                    CurrentUIScanDisplaySetting.MetadataSetting = GetMetadataSetting();
                    _formIsClosing = true;
                    _MetadataAreaSpecifyingDialogService.GetListener().ActionFinished(_MetadataAreaSpecifyingDialogService, CurrentUIScanDisplaySetting, true);
                    _formIsClosing = false;
                }));
            }
        }

        private ElravoMvxCommand cancelCommand;
        public ElravoMvxCommand CancelCommand
        {
            get
            {
                return cancelCommand ?? (cancelCommand = new ElravoMvxCommand(() =>
                {
                    CancelActionMethod();
                }));
            }
        }

        private ElravoMvxCommand<MetadataAreaDisplayObject> deleteCommand;
        public ElravoMvxCommand<MetadataAreaDisplayObject> DeleteCommand
        {
            get
            {
                return deleteCommand ?? (deleteCommand = new ElravoMvxCommand<MetadataAreaDisplayObject>((areaSetting) =>
                {
                    // Each delete removes the area from the bound collection and then assigns a
                    // copy, which recomputes HasMetadata and rewires rename handlers. An OCR area
                    // in resize mode leaves it first so its handles go away. Other area types are
                    // left alone.
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace, null, null);
                    switch (areaSetting.AreaType)
                    {
                        case MetadataAreaType.QR_CODE:
                            this.BarcodeAreaInfoList.Remove(areaSetting);
                            this.BarcodeAreaInfoList = new System.Collections.ObjectModel.ObservableCollection<MetadataAreaDisplayObject>(this.BarcodeAreaInfoList);
                            break;
                        case MetadataAreaType.OCR:
                            if (areaSetting.IsInResizeMode)
                            {
                                this.ExitResizeMode();
                            }
                            this.ZonalOcrAreaInfoList.Remove(areaSetting);
                            this.ZonalOcrAreaInfoList = new System.Collections.ObjectModel.ObservableCollection<MetadataAreaDisplayObject>(this.ZonalOcrAreaInfoList);
                            break;
                    }
                }));
            }
        }

        private ElravoMvxCommand executionCommand;
        public ElravoMvxCommand ExecutionCommand
        {
            get
            {
                return executionCommand ?? (executionCommand = new ElravoMvxCommand(() =>
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace, null, null);
                    // A new prescan goes through LoadScannedImage, which empties both chosen
                    // lists, so when either list has an area the user is warned and the prescan
                    // runs only after Continue. Cancel just closes the warning.
                    if (BarcodeAreaInfoList?.Any() == true || ZonalOcrAreaInfoList?.Any() == true)
                    {
                        var errorInfo = this.errorMessageService.GetMetadataAreaSpecifyingErrorInfo(ElravoCoreErrorCode.ERR_METADATA_AREA_NOT_SPECIFIED, this.deviceInfo);
                        this.errorDialogManager.ShowCanContinueErrorWithButtonTitle(errorInfo, this.displayStringService.GetString("CPY_CONTINUE_FUNCTION"),this.displayStringService.GetString("APP_CANCEL_FUNCTION"), () =>
                        {
                            this.errorDialogManager.MonitorDismiss(false);
                            StartPreScan();
                        },
                        () =>
                        {
                            this.errorDialogManager.MonitorDismiss(false);
                        },
                        null, true, false, messageDialogType: MessageDialogType.Warning);
                    }
                    else
                    {
                        StartPreScan();
                    }
                    // Runs once the warning or the prescan has been started. The new image resets
                    // the buttons again when ScanImageSource is set.
                    this.ResetButtonStatus();
                }));
            }
        }

        private ElravoMvxCommand zonalOCRAreaSpecifyCommand;
        public ElravoMvxCommand ZonalOCRAreaSpecifyCommand
        {
            get
            {
                return zonalOCRAreaSpecifyCommand ?? (zonalOCRAreaSpecifyCommand = new ElravoMvxCommand(() =>
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace, null, null);
                    // Selects OCR drawing mode and clears barcode mode, and SelectedCursor tells
                    // the view which cursor to show.
                    this.ZonalOCRButtonStatus = true;
                    this.BarcodeButtonStatus = false;
                    this.SelectedCursor = CursorType.ZonalOCR;
                }));
            }
        }

        private ElravoMvxCommand barcodeAreaSpecifyCommand;
        public ElravoMvxCommand BarcodeAreaSpecifyCommand
        {
            get
            {
                return barcodeAreaSpecifyCommand ?? (barcodeAreaSpecifyCommand = new ElravoMvxCommand(() =>
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace, null, null);
                    this.BarcodeButtonStatus = true;
                    // Clearing OCR mode here also runs ExitResizeMode through the
                    // ZonalOCRButtonStatus setter, so no handles stay shown in barcode mode.
                    this.ZonalOCRButtonStatus = false;
                    this.SelectedCursor = CursorType.Barcode;
                }));
            }
        }

        private ElravoMvxCommand zoomOutCommand;
        public ElravoMvxCommand ZoomOutCommand
        {
            get
            {
                return zoomOutCommand ?? (zoomOutCommand = new ElravoMvxCommand(() =>
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace, null, null);
                    this.ZoomInButtonEnabled = true;
                    // Clamped at index 0. For example, from index 1 (0.25) it moves to 0 (0.1) and
                    // disables zoom out, while zoom in is always re-enabled.
                    zoomFactorIndex = Math.Max(zoomFactorIndex - 1, 0);
                    this.ZoomOutButtonEnabled = zoomFactorIndex > 0;
                    base.RaisePropertyChanged(() => ZoomFactor);
                }));
            }
        }

        private ElravoMvxCommand zoomInCommand;
        public ElravoMvxCommand ZoomInCommand
        {
            get
            {
                return zoomInCommand ?? (zoomInCommand = new ElravoMvxCommand(() =>
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace, null, null);
                    this.ZoomOutButtonEnabled = true;
                    // Clamped at the last index. For example, from index 8 (4) it moves to 9 (8)
                    // and disables zoom in.
                    zoomFactorIndex = Math.Min(zoomFactorIndex + 1, ZOOM_STEP_LIST.Count - 1);
                    this.ZoomInButtonEnabled = zoomFactorIndex < ZOOM_STEP_LIST.Count - 1;
                    base.RaisePropertyChanged(() => ZoomFactor);
                }));
            }
        }

        private ElravoMvxCommand fitCommand;
        public ElravoMvxCommand FitCommand
        {
            get
            {
                return fitCommand ?? (fitCommand = new ElravoMvxCommand(() =>
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace, null, null);
                    this.ZoomOutButtonEnabled = true;
                    this.ZoomInButtonEnabled = true;
                    // Index 4 is 1.0 in ZOOM_STEP_LIST, the same level LoadImageFromBytesData
                    // resets to. Both zoom buttons stay enabled there.
                    zoomFactorIndex = 4;
                    base.RaisePropertyChanged(() => ZoomFactor);
                }));
            }
        }

        private ElravoMvxCommand sizeChangedCommand;
        public ElravoMvxCommand SizeChangedCommand
        {
            get
            {
                return sizeChangedCommand ?? (sizeChangedCommand = new ElravoMvxCommand(() =>
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace, null, null);
                    // The drawing area changed size, so the image is refitted and every area
                    // rectangle is rescaled from the old size to the new one.
                    CalculateRectangle();
                }));
            }
        }

        private ElravoMvxCommand openHelpLinkCommand;
        public ElravoMvxCommand OpenHelpLinkCommand
        {
            get
            {
                return openHelpLinkCommand ?? (openHelpLinkCommand = new ElravoMvxCommand(() =>
                {
                    // Opens the help file at a fixed section key.
                    Elravo.Common.DI.RDI.Resolve<IHelpFileService>().OpenHelpFile("section-1-4");
                }));
            }
        }

        private ElravoMvxCommand<MouseEventArgsUtil> _MouseDownCommand;
        public ElravoMvxCommand<MouseEventArgsUtil> MouseDownCommand
        {
            get
            {
                return _MouseDownCommand ?? (_MouseDownCommand = new ElravoMvxCommand<MouseEventArgsUtil>((mouseEvent) =>
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace, null, null);
                    // Presses are ignored while OCR runs, while a drawing or resize is already in
                    // progress, and outside OCR mode. Barcode picking happens only on mouse up.
                    if (this._IsOCRRecognising) return;
                    if (this._IsDrawing || this._IsResizing) return;
                    if (!this.ZonalOCRButtonStatus) return;
                    var x = mouseEvent.Point.X;
                    var y = mouseEvent.Point.Y;
                    // In resize mode, a press on one of the selected area's handles starts a
                    // resize. Handles are tested before the image bounds check, so a handle
                    // sitting just outside the image can still be grabbed.
                    if (this._SelectedRectangle?.IsInResizeMode == true)
                    {
                        foreach (var handle in this._SelectedRectangle?.ResizeHandles)
                        {
                            if (handle.ContainsPoint(new Point(x, y)))
                            {
                                this._IsResizing = true;
                                this._ActiveResizeHandle = handle;
                                return;
                            }
                        }
                    }
                    // Only presses inside the fitted image, from ImageStartPoint to imageToRight
                    // and imageToBottom in view coordinates, go on to selection or drawing.
                    if (!(mouseEvent.Point.X >= this.ImageStartPoint.X
                         && mouseEvent.Point.X <= this.imageToRight
                         && mouseEvent.Point.Y >= this.ImageStartPoint.Y
                         && mouseEvent.Point.Y <= this.imageToBottom))
                    {
                        return;
                    }
                    // Searched from the last area back, so where areas overlap the one added later
                    // is hit first. A single click on an area does nothing here and falls through
                    // to start a new drawing. Only a double click selects.
                    for (var i = this.ZonalOcrAreaInfoList.Count - 1; i >= 0; i--)
                    {
                        if (this.ZonalOcrAreaInfoList[i].RectangleInfo.Contains(x, y))
                        {
                            // The area already in resize mode is skipped, so a double click on it
                            // reaches the check after the loop and leaves resize mode.
                            if (this._SelectedRectangle?.IsInResizeMode == true && this._SelectedRectangle.Guid == this.ZonalOcrAreaInfoList[i].Guid)
                            {
                                continue;
                            }
                            if (mouseEvent.ClickCount == 2)
                            {
                                var rect = this.ZonalOcrAreaInfoList[i];
                                if (rect.IsInResizeMode)
                                {
                                    this.ExitResizeMode();
                                    return;
                                }
                                // Only one area is in resize mode at a time, so a different area
                                // that was selected is released first.
                                if (this._SelectedRectangle != null && this._SelectedRectangle != rect)
                                {
                                    this.ExitResizeMode();
                                }
                                this._SelectedRectangle = rect;
                                rect.IsInResizeMode = true;
                                rect.CreateResizeHandles();
                                // Assigning a copy raises a change for the list, so bound views
                                // pick up the new handles, and the custom cursor is turned off
                                // while handles are shown.
                                this.ZonalOcrAreaInfoList = new System.Collections.ObjectModel.ObservableCollection<MetadataAreaDisplayObject>(this.ZonalOcrAreaInfoList);
                                this.IsCustomCursorEnabled = false;
                                this._IsResizeMode = true;
                                return;
                            }

                        }
                    }
                    // A double click that hits no other area, including one on the selected area,
                    // leaves resize mode and starts no drawing.
                    if (mouseEvent.ClickCount == 2)
                    {
                        if (this._SelectedRectangle != null)
                        {
                            this.ExitResizeMode();
                            return;
                        }
                    }
                    // While handles are shown, presses do not draw. Otherwise the press becomes
                    // the drawing anchor and any old preview is cleared, so the next move creates
                    // a new one.
                    if (!this._IsResizeMode)
                    {
                        this._IsDrawing = true;
                        this._StartPoint = new Point(x, y);
                        this.CurrentRectangle = null;
                    }
                }));
            }
        }

        private ElravoMvxCommand<MouseEventArgsUtil> _MouseMoveCommand;
        public ElravoMvxCommand<MouseEventArgsUtil> MouseMoveCommand
        {
            get
            {
                return _MouseMoveCommand ?? (_MouseMoveCommand = new ElravoMvxCommand<MouseEventArgsUtil>((mouseEvent) =>
                {
                    if (this._IsOCRRecognising) return;
                    if (!this.ZonalOCRButtonStatus) return;
                    var x = mouseEvent.Point.X;
                    var y = mouseEvent.Point.Y;
                    // An active resize takes priority over drawing and passes the raw pointer to
                    // ResizeRectangle.
                    if (this._IsResizing && this._ActiveResizeHandle != null && this._SelectedRectangle != null)
                    {
                        this.ResizeRectangle(x, y);
                        return;
                    }
                    if (this._IsDrawing)
                    {
                        // The first move after a press creates the preview at least 10 by 10, even
                        // for a tiny drag. For example, anchor (100,100) and pointer (103,150)
                        // give left 100, top 100, width 10, height 50. Later moves use the true
                        // distance.
                        if (this.CurrentRectangle == null)
                        {

                            var width = Math.Max(Math.Abs(x - this._StartPoint.X), AREA_MIN_WIDTH); //ignore too small
                            var height = Math.Max(Math.Abs(y - this._StartPoint.Y), AREA_MIN_HEIGHT); //ignore too small
                            var left = Math.Min(x, this._StartPoint.X);
                            var top = Math.Min(y, this._StartPoint.Y);
                            this.CurrentRectangle = new MetadataAreaDisplayObject
                            {
                                RectangleInfo = new Rect(left, top, width, height),
                            };
                           
                            return;
                        }
                        if (!this._IsDrawing) return;
                        if (this.CurrentRectangle == null) return;
                        var currentLeft = Math.Min(x, this._StartPoint.X);
                        var currentTop = Math.Min(y, this._StartPoint.Y);
                        var currentWidth = Math.Abs(x - this._StartPoint.X);
                        var currentHeight = Math.Abs(y - this._StartPoint.Y);
                        // If the drag passes the image's left or top edge, the far side is pinned
                        // to the anchor. For example, image left at 40, anchor x 100 and pointer x
                        // 20 give left 20 and width 60, and RestrictedRectangle then moves left to
                        // 40, so the rectangle spans 40 to 100.
                        this.CurrentRectangle.RectangleInfo = new Rect(
                            currentLeft,
                            currentTop,
                            (currentLeft >= this.ImageStartPoint.X) ? currentWidth : this._StartPoint.X - this.ImageStartPoint.X,
                            (currentTop >= this.ImageStartPoint.Y) ? currentHeight : this._StartPoint.Y - this.ImageStartPoint.Y
                        );
                        // Clamps the rectangle to the image's top-left and trims it so it ends at
                        // imageToRight and imageToBottom.
                        RestrictedRectangle(this.CurrentRectangle);
                        // The same object keeps its new RectangleInfo, so the change for
                        // CurrentRectangle is raised here to make the view read it again.
                        base.RaisePropertyChanged(() => CurrentRectangle);
                    }
                }));
            }
        }

        private ElravoMvxCommand<MouseEventArgsUtil> _MouseUpCommand;
        public ElravoMvxCommand<MouseEventArgsUtil> MouseUpCommand
        {
            get
            {
                // The handler is async. The OCR awaits return control to the UI, and
                // _IsOCRRecognising blocks new presses and moves until recognition ends.
                return _MouseUpCommand ?? (_MouseUpCommand = new ElravoMvxCommand<MouseEventArgsUtil>(async (mouseEvent) =>
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace, null, null);
                    //add barcode area
                    if (this.BarcodeButtonStatus)
                    {
                        MetadataAreaDisplayObject scanBarcodeArea = null;
                        // Each hit overwrites the last one as the loop goes down to index 0, so
                        // with overlapping barcodes the lowest index that contains the point wins.
                        for (var i = this.ScanBarcodeAreaList.Count - 1; i >= 0; i--)
                        {
                            if (this.ScanBarcodeAreaList[i].RectangleInfo.Contains(mouseEvent.Point.X, mouseEvent.Point.Y))
                            {
                                scanBarcodeArea = this.ScanBarcodeAreaList[i];
                            }
                        }
                        // A barcode already chosen, matched by Guid, is not added again, and the
                        // click then does nothing.
                        if (scanBarcodeArea != null && this.BarcodeAreaInfoList.Any(p => p.Guid == scanBarcodeArea.Guid))
                        {
                            scanBarcodeArea = null;
                        }
                        if (scanBarcodeArea != null)
                        {
                            // With ten barcodes already chosen, an error dialog is shown and
                            // nothing is added.
                            if (this.BarcodeAreaInfoList.Count >= MAX_METADATA_COUNT)
                            {
                                var errorInfo = this.errorMessageService.GetMetadataAreaSpecifyingErrorInfo(ElravoCoreErrorCode.ERR_METADATA_AREA_EXCEEDED_ALLOWABLE_NUMBER, this.deviceInfo);
                                this.errorDialogManager.ShowError(errorInfo, null);
                            }
                            else
                            {
                                // The new entry keeps the detected barcode's Guid, which the
                                // duplicate check above matches on, and gets the next free
                                // "Barcode NN" name shared across both lists.
                                var csetting = this.GetAvailableAreaName("Barcode ");
                                var area = new MetadataAreaDisplayObject()
                                {
                                    Guid = scanBarcodeArea.Guid,
                                    CurrentName = csetting,
                                    PreviousName = csetting,
                                    AreaType = scanBarcodeArea.AreaType,
                                    BarcodeType = scanBarcodeArea.BarcodeType,
                                    Value = scanBarcodeArea.Value,
                                    RectangleInfo = scanBarcodeArea.RectangleInfo
                                };
                                this.BarcodeAreaInfoList.Add(area);
                                // Assigning a copy after the in-place add attaches the rename
                                // handler to the new item and updates HasMetadata.
                                this.BarcodeAreaInfoList = new System.Collections.ObjectModel.ObservableCollection<MetadataAreaDisplayObject>(this.BarcodeAreaInfoList);
                            }
                        }
                    }
                    //add zonalocr area
                    if (this.ZonalOCRButtonStatus)
                    {
                        if (this._IsDrawing)
                        {
                            // A rectangle smaller than 10 on either side is dropped without a
                            // message. The drawing state is cleared afterwards in every case.
                            if (this.CurrentRectangle != null && this.CurrentRectangle.RectangleInfo.Width >= AREA_MIN_WIDTH && this.CurrentRectangle.RectangleInfo.Height >= AREA_MIN_HEIGHT)
                            {
                                if (this.ZonalOcrAreaInfoList.Count >= MAX_METADATA_COUNT)
                                {
                                    var errorInfo = this.errorMessageService.GetMetadataAreaSpecifyingErrorInfo(ElravoCoreErrorCode.ERR_METADATA_AREA_EXCEEDED_ALLOWABLE_NUMBER, this.deviceInfo);
                                    this.errorDialogManager.ShowError(errorInfo, null);
                                }
                                else
                                {
                                    var csetting = this.GetAvailableAreaName("Zonal OCR ");
                                    var contentarea = new MetadataAreaDisplayObject();
                                    contentarea.Guid = Guid.NewGuid().ToString();
                                    contentarea.CurrentName = csetting;
                                    contentarea.PreviousName = csetting;
                                    contentarea.BarcodeType = MetadataBarcodeType.NONE;
                                    contentarea.AreaType = MetadataAreaType.OCR;
                                    // The view rectangle is converted to image pixels before
                                    // recognition, because OCR runs on the full image bytes. The
                                    // await keeps _IsDrawing set until it returns.
                                    contentarea.Value = await this.ExecuteOCRMethod(this.ConvertToActualValue(this.CurrentRectangle));
                                    contentarea.RectangleInfo = this.CurrentRectangle.RectangleInfo;
                                    contentarea.PreviousName = contentarea.CurrentName;
                                    this.ZonalOcrAreaInfoList.Add(contentarea);
                                    this.ZonalOcrAreaInfoList = new System.Collections.ObjectModel.ObservableCollection<MetadataAreaDisplayObject>(this.ZonalOcrAreaInfoList);
                                }
                            }
                            // Cleared only after any OCR await, so the preview stays shown until
                            // recognition finishes.
                            this._IsDrawing = false;
                            this.CurrentRectangle = null;
                        }
                        else if (this._IsResizing)
                        {
                            // When a resize drag ends, the area is recognised again for its new
                            // bounds. The area stays in resize mode with its handles shown.
                            var areaDisplay = this._SelectedRectangle;
                            areaDisplay.Value = await this.ExecuteOCRMethod(this.ConvertToActualValue(this._SelectedRectangle));
                            this._IsResizing = false;
                            this._ActiveResizeHandle = null;
                        }
                    }
                }));
            }
        }

        private ElravoMvxCommand<bool> _MouseStateCommand;
        public ElravoMvxCommand<bool> MouseStateCommand
        {
            get
            {
                return _MouseStateCommand ?? (_MouseStateCommand = new ElravoMvxCommand<bool>((param) =>
                {
                    // The custom cursor shows only when a mode is on, no area is in resize mode
                    // and OCR is idle.
                    this.IsCustomCursorEnabled = (this.BarcodeButtonStatus || this.ZonalOCRButtonStatus) && !this._IsResizeMode && !this._IsOCRRecognising;
                }));
            }
        }
        #endregion

        #region Instance Methods
        /// <summary>
        /// Builds stored messages from display objects that are already in image pixels. Null
        /// strings become empty, each value is encrypted, and coordinates are cast to int, so 12.7
        /// would be stored as 12. ConvertToActualValue's rounding normally makes them whole first.
        /// </summary>
        private IEnumerable<MetadataAreaSetting> ConvertToAreaSetting(IEnumerable<MetadataAreaDisplayObject> barcodeAreaInfoList)
        {
            var returnOperations = new List<MetadataAreaSetting>();
            foreach (var item in barcodeAreaInfoList)
            {
                var operation = MetadataAreaSetting.CreateBuilder();
                operation.SetGuid(item.Guid ?? string.Empty)
                .SetCurrentName(item.CurrentName ?? string.Empty)
                .SetBarcodeType(item.BarcodeType)
                .SetAreaType(item.AreaType)
                .SetValue(this.metadataValueEncryptService.Encrypt(item.Value ?? string.Empty))
                .SetLeft((int)item.RectangleInfo.Left)
                .SetTop((int)item.RectangleInfo.Top)
                .SetWidth((int)item.RectangleInfo.Width)
                .SetHeight((int)item.RectangleInfo.Height);
                returnOperations.Add(operation.Build());
            }
            return returnOperations;
        }

        /// <summary>
        /// Reverse of ConvertToAreaSetting. It decrypts the value and rebuilds the rectangle from
        /// the stored pixel integers. The result stays in image pixels until CalculateRectangle
        /// scales it.
        /// </summary>
        private MetadataAreaDisplayObject ConvertToInfoSetting(MetadataAreaSetting metadataAreaSetting)
        {
            var areainfo = new MetadataAreaDisplayObject()
            {
                Guid = metadataAreaSetting.Guid ?? string.Empty,
                CurrentName = metadataAreaSetting.CurrentName ?? string.Empty,
                PreviousName = metadataAreaSetting.CurrentName ?? string.Empty,
                AreaType = metadataAreaSetting.AreaType,
                BarcodeType = metadataAreaSetting.BarcodeType
            };
            areainfo.Value = this.metadataValueEncryptService.Decrypt(metadataAreaSetting.Value ?? string.Empty);
            areainfo.RectangleInfo = new Rect(metadataAreaSetting.Left, metadataAreaSetting.Top, metadataAreaSetting.Width, metadataAreaSetting.Height);
            // PreviousName starts equal to CurrentName, so a rejected rename in
            // OnMetadataItemPropertyChanged has a name to roll back to.
            areainfo.PreviousName = areainfo.CurrentName;
            return areainfo;
        }

        /// <summary>
        /// Turns the current display setting into scan parameters, then forces one simplex page at
        /// 300 dpi with continuous scan, 1-to-2 completion, two-in-one and blank discard switched
        /// off. The scan runs on a pool thread and marshals its UI work with InvokeOnMainThread.
        /// The progress dialog is shown after the task is queued, with this object as its listener.
        /// </summary>
        private void StartPreScan()
        {
            // Cleared before each run, so a confirmation answer from an earlier run is not reused.
            this.ignoreNonSeparationMode = false;
            var generatedScanParam = this.scanDisplaySettingGenerateService.GenerateBack(this.CurrentUIScanDisplaySetting).GetScanParam(CurrentUIScanDisplayCapability, PresetSettingType.NORMAL);
            var scanParamBuilder = ScanParam.CreateBuilder(generatedScanParam);
            var advancedBuiler = ScanAdvancedOption.CreateBuilder(generatedScanParam.ScanAdvancedSettings);
            var builer = Elravo.Common.Descriptor.Element.Resolution.CreateBuilder(generatedScanParam.Resolution);
            builer.SetXdpi(NORMAL_PRESCAN_DPI).SetYdpi(NORMAL_PRESCAN_DPI);
            advancedBuiler.SetContinuousScanFlag(false)
                .SetCompletion1To2(false)
                .SetElravoTwoinoneFlag(false)
                .SetAutoDiscardBlank(false);
            scanParamBuilder.SetScanAdvancedSettings(advancedBuiler);
            scanParamBuilder.SetResolution(builer);
            scanParamBuilder.SetDuplex(Duplex.SIMPLEX);
            scanParamBuilder.SetScanPages(1);
            var scanParam = scanParamBuilder.Build();
            // Reset before the task starts, so a cancel pressed during an earlier prescan does not
            // stop this one.
            this.userCanceled = false;
            Task.Run(async () =>
            {
                try
                {
                    this.ExecutionIsEnabled = false;
                    // Waits for the device. A null or failed result shows a capability error and
                    // ends the run.
                    var caps = await this._scanFunc.WaitForReadyAsync();
                    if (caps == null || !caps.Succeed)
                    {
                        this.InvokeOnMainThread(() =>
                        {
                            // With no result at all there is no error info, so a generic
                            // cannot-retrieve capability code is used instead.
                            var scannerCapabilityErrorCode = caps?.ErrorInfo.ElravoCoreErrorCode ?? ElravoCoreErrorCode.CAP_ERROR_GETTING_CAPABILITY_FOR_SCAN_CANNOT_RETRIEVE;
                            this.ShowCapabilityError(scannerCapabilityErrorCode);
                            this.progressDialogService.Dismiss();
                        });
                        return;
                    }

                    // A cancel pressed while waiting for readiness ends the run before any paper
                    // moves.
                    if (this.userCanceled)
                    {
                        this.InvokeOnMainThread(() => { this.progressDialogService.Dismiss(); });
                        return;
                    }
                    // Applies only to models the device table reports through IsADS4, and only
                    // while the app setting still asks for the confirmation. It then checks the
                    // feeder before scanning.
                    if (MvvmCross.Platform.Mvx.Resolve<IDeviceTableService>().IsADS4(this.deviceInfo.HasModelName ? this.deviceInfo.ModelName : string.Empty) && new ApplicationSettingService(MvvmCross.Platform.Mvx.Resolve<ISettingStoreToXMLService>()).AppSetting.ShouldShowConfirmNonSeparationModeDialog)
                    {
                        var paperStatus = await this._scanFunc.CheckDocument(ScanPaperSource.PAPERSOURCE_ADF);
                        if (paperStatus == ScanProvider.ScanAdfState.FEEDER_SLIP_NEAR_EMPTY)
                        {
                            this.InvokeOnMainThread(() =>
                            {
                                this.confirmNonSeparationModeDialogService.Show(this);
                            });
                            // After the confirmation is requested, the scan goes on only if
                            // ignoreNonSeparationMode, which ScanSelected sets, is true when
                            // checked here. Otherwise the progress dialog closes and the run ends.
                            if (!ignoreNonSeparationMode)
                            {
                                this.InvokeOnMainThread(() =>
                                {
                                    this.progressDialogService.Dismiss();
                                });
                                return;
                            }
                        }
                        // Reset after use so the answer covers this run only.
                        this.ignoreNonSeparationMode = false;
                    }
                    var scannedImage = new List<ScanImage>();
                    var blankPageIndices = new List<int>();
                    ElravoCoreErrorCode elravoErrorCode = ElravoCoreErrorCode.SUCCESS;
                    var scanResult = await this._scanFunc.Execute(
                        scanParam,
                        (status) =>
                        {
                            // Keeps the error code of any status that is not Complete. The final
                            // result's code, read after Execute returns, replaces it.
                            if (status.State != BaseFuncState.Complete)
                            {
                                elravoErrorCode = status.ErrorInfo.ElravoCoreErrorCode;
                            }
                        }, (progress) =>
                        {
                            // Called once per page. Blank pages are noted by PageIndex, and every
                            // page, blank or not, is collected with a zero-based index of
                            // PageIndex minus 1 and its detected barcode list.
                            if (progress.IsBlankPage)
                            {
                                blankPageIndices.Add(progress.PageIndex);
                            }
                            // Black-and-white pages are inverted on disk when the scan asked for
                            // black-white inversion. Blank pages are left as they are.
                            if (!progress.IsBlankPage && scanParam.ScanColorType == ScanColorType.COLORTYPE_BLACK_AND_WHITE && scanParam.ScanAdvancedSettings.BlackWhiteInversion)
                            {
                                this.bitmapService.InvertBlackAndWhite(progress.ImagePath);
                            }
                            // The encrypt-delete flag is true only when the scanner's advanced
                            // functions list ENCRYPT_DELETE, and false when any part of that chain
                            // is null.
                            scannedImage.Add(new ScanImage(progress.ImagePath, progress.PageIndex - 1, progress.IsBlankPage, false, this._scanFunc?.ScanCapability?.AdvancedFunctionsList?.Contains(Elravo.Common.Descriptor.Element.ScanAdvancedFunction.ENCRYPT_DELETE) ?? false, deviceInfo, progress.ImageColorDepth, metadataResult: progress.BarcodeList));
                            this.InvokeOnMainThread(() =>
                            {
                                this.progressDialogService.SetNormalScanMode();
                                this.progressDialogService.UpdateSubMessage(string.Format(this.displayStringService.GetString("SCN_PAGE_NUMBER_MESSAGE"), scannedImage.Count));
                            });
                        },
                        (remainingWaitTime) =>
                        {
                        },
                        scannedImage.Count,
                        (scanProgress) =>
                        {
                            // When a page starts, at progress 0, the sub-message shows the number
                            // of the page about to arrive, one more than the pages collected so
                            // far.
                            if (scanProgress.Progress == 0)
                            {
                                this.InvokeOnMainThread(() =>
                                {
                                    this.progressDialogService.SetNormalScanMode();
                                    this.progressDialogService.UpdateSubMessage(string.Format(this.displayStringService.GetString("SCN_PAGE_NUMBER_MESSAGE"), scannedImage.Count + 1));
                                });
                            }
                        }, null, null, true
                    );
                    // The final code from the result decides what happens on the UI thread,
                    // whatever the status callback recorded.
                    elravoErrorCode = scanResult.ErrorInfo.ElravoCoreErrorCode;
                    this.InvokeOnMainThread(async () =>
                    {
                        this.progressDialogService.Dismiss();
                        switch (elravoErrorCode)
                        {
                            // For a one-page prescan, no-document and cancel are the normal ways a
                            // scan ends. A returned image is used only if at least one path is not
                            // a blank page.
                            case ElravoCoreErrorCode.ERR_NO_DOCUMENT:
                            case ElravoCoreErrorCode.ERR_SCAN_CANCELED:
                                if (scanResult.ImagePathList.Count > 0)
                                {
                                    // index starts at 1 and goes up by one for each path, pairing
                                    // each path with a one-based page number that is checked
                                    // against blankPageIndices. For example, paths [a, b] with
                                    // blank page 1 skip a and find b.
                                    var ints = blankPageIndices;
                                    var index = 1;
                                    if (!string.IsNullOrEmpty(scanResult.ImagePathList.Where(img => !ints.Contains(index++)).FirstOrDefault()))
                                    {
                                        // A usable prescan adds one to the stored scan usage count
                                        // before the image is loaded.
                                        this.UpdateScanUsage();
                                        await this.LoadScannedImage(scannedImage.FirstOrDefault(), scanParam.Resolution);
                                    }
                                }
                                break;
                            // Authentication required, canceled or locked show an error only on
                            // devices without user-authentication support.
                            case ElravoCoreErrorCode.ERR_USER_AUTHENTICATION_REQUIRED:
                            case ElravoCoreErrorCode.ERR_USER_AUTHENTICATION_CANCELED:
                            case ElravoCoreErrorCode.ERR_USER_AUTHENTICATION_LOCKED:
                                if (!ApplicationService.Instance.DeviceManager.CurrentDevice.ScanCapability.UserAuthenticationSupport)
                                {
                                    this.ShowScanError(elravoErrorCode);
                                }
                                break;
                            // On a device with user-authentication support, a failed login also
                            // clears the temporary and stored credentials before the error is
                            // shown.
                            case ElravoCoreErrorCode.ERR_USER_AUTHENTICATION_FAILED:
                                if (ApplicationService.Instance.DeviceManager.CurrentDevice.ScanCapability.UserAuthenticationSupport)
                                {
                                    UserAuthenticationInfoUtil.ClearTemporaryUserAuthenticationInfo();
                                    UserAuthenticationInfoUtil.ClearUserAuthenticationInfo();
                                }
                                this.ShowScanError(elravoErrorCode);
                                break;
                            default:
                                this.ShowScanError(elravoErrorCode);
                                break;
                        }
                        // Runs after the switch for every result code, including the cases that
                        // showed nothing.
                        ErrorLogInformation.UploadErrorLogIfNeeded(this.deviceInfo, elravoErrorCode);
                    });
                }
                catch (Exception e)
                {
                    // Any exception is logged and closes the progress dialog. ExecutionIsEnabled
                    // is restored in finally in either case.
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "Failed to execute prescan for metadata area specifying dialog",
                        LogOutput.TypeCritical, null, LogOutput.ObjectContainer(e));
                    this.InvokeOnMainThread(() => { this.progressDialogService.Dismiss(); });
                }
                finally
                {
                    this.ExecutionIsEnabled = true;
                }
            });
            this.progressDialogService.Show(this, this.displayStringService.GetString("SCN_SCANNING_WINDOWTITLE"), this.displayStringService.GetString("APP_CANCEL_FUNCTION"), this.displayStringService.GetString("SCN_SCANNING_MESSAGE"), string.Format(this.displayStringService.GetString("SCN_PAGE_NUMBER_MESSAGE"), 1), true , this.displayStringService.GetString("APP_FINISH_FUNCTION"), this.displayStringService.GetString("CPY_CONTINUE_FUNCTION"), this.displayStringService.GetString("APP_FINISH_FUNCTION"));
        }

        /// <summary>
        /// Replaces the whole state with the new prescan. Detected barcodes become the candidate
        /// list with new Guids and decrypted values, both chosen lists are emptied, and the image
        /// file is read into memory. Nothing changes if the file is missing. Because of
        /// ConfigureAwait(false), the rest may run on a pool thread.
        /// </summary>
        private async Task LoadScannedImage(Elravo.UI.Core.DisplayObjects.ScanImage scanImage, Elravo.Common.Descriptor.Element.Resolution resolution)
        {
            if (await this.fileIO.FileExists(scanImage.ScanImagePath).ConfigureAwait(false))
            {
                var barcodeInfoList = new System.Collections.ObjectModel.ObservableCollection<MetadataAreaDisplayObject>();
                var list = scanImage.BarcodeInfoList;
                // When BarcodeInfoList is null, list?.Count is null and i < null is false, so a
                // missing list adds no candidates.
                for (int i = 0; i < list?.Count; i++)
                {
                    MetadataAreaDisplayObject csetting = new MetadataAreaDisplayObject()
                    {
                        Guid = Guid.NewGuid().ToString(),
                        BarcodeType = list[i].BarcodeType,
                        AreaType = MetadataAreaType.QR_CODE,
                        Value = this.metadataValueEncryptService.Decrypt(list[i].Value),
                        RectangleInfo = new Rect(list[i].Left, list[i].Top, list[i].Width, list[i].Height)
                    };
                    barcodeInfoList.Add(csetting);
                }
                // Set before the image, so the ResetButtonStatus that ScanImageSource triggers
                // sees the new barcodes and picks barcode mode when there are any.
                this.ScanBarcodeAreaList = barcodeInfoList;
                this.BarcodeAreaInfoList = new System.Collections.ObjectModel.ObservableCollection<MetadataAreaDisplayObject>();
                this.ZonalOcrAreaInfoList = new System.Collections.ObjectModel.ObservableCollection<MetadataAreaDisplayObject>();
                using (var stream = this.fileService.GetFileStream(scanImage.ScanImagePath, FileOpenMode.Open))
                {
                    var bytes = new byte[stream.Length];
                    stream.Read(bytes, 0, (int)stream.Length);
                    this.LoadImageFromBytesData(bytes, resolution);
                }
                // The new rectangles are image pixels, so the stored size is zeroed before
                // CalculateRectangle scales them to the view.
                this.SetPreScaleValue(0, 0);
                this.CalculateRectangle();
            }
        }

        private void SetPreScaleValue(double width, double height)
        {
            preScaleWidth = width;
            preScaleHeight = height;
        }

        /// <summary>
        /// Sets the image, resets zoom to index 4 with both zoom buttons enabled, and builds the
        /// size text. For example, 3000 x 6000 px at 300 dpi is 10 x 20 inches, giving 254 x 508 mm
        /// and the text "title 254 x 508 unit  (3000 x 6000 px)". The int cast truncates fractional
        /// millimetres.
        /// </summary>
        private void LoadImageFromBytesData(byte[] imageData, Elravo.Common.Descriptor.Element.Resolution resolution)
        {
            this.ScanImageSource = imageData;
            this.ZoomOutButtonEnabled = true;
            this.ZoomInButtonEnabled = true;
            zoomFactorIndex = 4;
            base.RaisePropertyChanged(() => ZoomFactor);
            //calc scan size (mm)
            var imageSize = this.bitmapService.GetImageSize(imageData);
            var widthmm = (int)((imageSize.Width / resolution.Xdpi * MM_PER_INCH));
            var heightmm = (int)((imageSize.Height / resolution.Ydpi * MM_PER_INCH));
            // A null or empty image shows only the title, docked left. Otherwise the full size
            // text is docked right.
            if (this.ScanImageSource ==  null || this.ScanImageSource.Length == 0)
            {
                this.ScanSizeInformation = this.ScanSizeTitle;
                this.ScanSizeDock = Dock.Left;
            }
            else
            {
                this.ScanSizeInformation = $"{this.ScanSizeTitle} {widthmm} x {heightmm} {this.ScanSizeUnit}  ({imageSize.Width} x {imageSize.Height} px)";
                this.ScanSizeDock = Dock.Right;
            }
            // These are the pixel dimensions that GetScaleRectangle and both converters divide by.
            this.ImageWidth = imageSize.Width;
            this.ImageHeight = imageSize.Height;
        }

        /// <summary>
        /// Shows nothing after a user cancel, so a prescan cancelled during readiness shows no
        /// capability error.
        /// </summary>
        private void ShowCapabilityError(ElravoCoreErrorCode errorCode)
        {
            if (this.userCanceled)
            {
                return;
            }
            this.errorDialogManager.ShowError(this.errorMessageService.GetScanCapabilityErrorInfo(errorCode, this.deviceInfo), null);
        }

        /// <summary>
        /// Reads the application settings again, adds one to the scan count and saves at once.
        /// </summary>
        private void UpdateScanUsage()
        {
            var applicationSettingService = new ApplicationSettingService(MvvmCross.Platform.Mvx.Resolve<ISettingStoreToXMLService>());
            applicationSettingService.AppSetting.ScanUsageCount += 1;
            applicationSettingService.Save();
        }

        /// <summary>
        /// Shows nothing after a user cancel, so a cancelled prescan with an error code shows no
        /// error dialog.
        /// </summary>
        private void ShowScanError(ElravoCoreErrorCode errorCode)
        {
            if (this.userCanceled)
            {
                return;
            }
            this.errorDialogManager.ShowError(this.errorMessageService.GetScanErrorInfo(errorCode, this.deviceInfo), null);
        }

        /// <summary>
        /// Moves an area from the old view size to the current one by way of image pixels. It first
        /// applies ConvertToActualValue with the stored size, then multiplies by the current scale
        /// and adds the fitted image's offset. The input is not changed, and a copy is returned.
        /// </summary>
        private MetadataAreaDisplayObject ConvertToScaledValue(MetadataAreaDisplayObject metadataAreaInfo)
        {
            var displayObject = new MetadataAreaDisplayObject()
            {
                Guid = metadataAreaInfo.Guid,
                CurrentName = metadataAreaInfo.CurrentName,
                PreviousName = metadataAreaInfo.PreviousName,
                AreaType = metadataAreaInfo.AreaType,
                BarcodeType = metadataAreaInfo.BarcodeType,
                Value = metadataAreaInfo.Value,
                RectangleInfo = metadataAreaInfo.RectangleInfo
            };
            // Without an image size there is no scale, so the copy keeps the input rectangle.
            if (ImageWidth == 0 || ImageHeight == 0)
            {
                return displayObject;
            }
            var actualDisplayObject = ConvertToActualValue(metadataAreaInfo);
            var scaleRect = this.GetScaleRectangle(ScaledWidth, ScaledHeight, out var scale);
            // For example, a 1000 x 2000 image in a 500 x 500 view has scale 0.25 and is drawn at
            // left 125, top 0, so a pixel rectangle (100, 200, 40, 80) becomes (150, 50, 10, 20).
            displayObject.RectangleInfo = new Rect(
                actualDisplayObject.RectangleInfo.Left * scale + scaleRect.Left,
                actualDisplayObject.RectangleInfo.Top * scale + scaleRect.Top,
                actualDisplayObject.RectangleInfo.Width * scale,
                actualDisplayObject.RectangleInfo.Height * scale
            );
            return displayObject;
        }

        /// <summary>
        /// Maps a view rectangle back to image pixels, using the scale and offset of the stored
        /// size and rounding each value. With the layout above, (150, 50, 10, 20) gives
        /// ((150-125)/0.25, 50/0.25, 10/0.25, 20/0.25) = (100, 200, 40, 80).
        /// </summary>
        private MetadataAreaDisplayObject ConvertToActualValue(MetadataAreaDisplayObject metadataAreaInfo)
        {
            var displayObject = new MetadataAreaDisplayObject()
            {
                Guid = metadataAreaInfo.Guid,
                CurrentName = metadataAreaInfo.CurrentName,
                PreviousName = metadataAreaInfo.PreviousName,
                AreaType = metadataAreaInfo.AreaType,
                BarcodeType = metadataAreaInfo.BarcodeType,
                Value = metadataAreaInfo.Value,
                RectangleInfo = metadataAreaInfo.RectangleInfo
            };
            // A zero stored size means the rectangle is already in pixels, so the copy is returned
            // as it is.
            if (ImageWidth == 0 || ImageHeight == 0 || preScaleWidth == 0 || preScaleHeight == 0)
            {
                return displayObject;
            }
            var scaleRectangle = this.GetScaleRectangle(preScaleWidth, preScaleHeight, out var scale);
            displayObject.RectangleInfo = new Rect(
                Math.Round((metadataAreaInfo.RectangleInfo.Left - scaleRectangle.Left) / scale),
                Math.Round((metadataAreaInfo.RectangleInfo.Top - scaleRectangle.Top) / scale),
                Math.Round(metadataAreaInfo.RectangleInfo.Width / scale),
                Math.Round(metadataAreaInfo.RectangleInfo.Height / scale)
            );
            return displayObject;
        }

        /// <summary>
        /// Refits the image to the current view size, records its bounds for hit tests and
        /// trimming, and rescales all three lists into new collections. The stored size is then set
        /// to the current size, so the next call converts from it. Converting between equal sizes
        /// gives back the same rectangles, up to rounding to whole pixels.
        /// </summary>
        private void CalculateRectangle()
        {
            var scaleRectangle = GetScaleRectangle(ScaledWidth, ScaledHeight, out var scale);
            ImageStartPoint = new Point(scaleRectangle.Left, scaleRectangle.Top);
            this.imageToRight = scaleRectangle.Left + scaleRectangle.Width;
            this.imageToBottom = scaleRectangle.Top + scaleRectangle.Height;
            this.ScanBarcodeAreaList = new System.Collections.ObjectModel.ObservableCollection<MetadataAreaDisplayObject>(this.ScanBarcodeAreaList.Select(ConvertToScaledValue));
            this.BarcodeAreaInfoList = new System.Collections.ObjectModel.ObservableCollection<MetadataAreaDisplayObject>(this.BarcodeAreaInfoList.Select(ConvertToScaledValue));
            this.ZonalOcrAreaInfoList = new System.Collections.ObjectModel.ObservableCollection<MetadataAreaDisplayObject>(this.ZonalOcrAreaInfoList.Select(ConvertToScaledValue));
            this.SetPreScaleValue(ScaledWidth, ScaledHeight);
        }

        /// <summary>
        /// Fits the image inside the given size, keeping its aspect ratio by taking the smaller
        /// ratio, and centres it. It writes ScaledTop for that size as a side effect. For example,
        /// 1000 x 2000 in 500 x 500 gives scale 0.25, a 250 x 500 image, left (500-250)/2 = 125 and
        /// top 0.
        /// </summary>
        private Rect GetScaleRectangle(double scaleWidth, double scaleHeight, out double scale)
        {
            scale = Math.Min(scaleWidth / ImageWidth, scaleHeight / ImageHeight);
            var drawWidth = ImageWidth * scale;
            var drawHeight = ImageHeight * scale;
            var left = (scaleWidth - drawWidth) / 2;
            var top = (scaleHeight - drawHeight) / 2;
            this.ScaledTop = top;
            return new Rect(left, top, drawWidth, drawHeight);
        }

        /// <summary>
        /// Recognises one rectangle in image pixels against the current image bytes on a pool
        /// thread, with the busy indicator shown on the main thread in the meantime. It returns the
        /// first recognised string, or an empty string when there is no result or an exception,
        /// which is logged.
        /// </summary>
        private async Task<string> ExecuteOCRMethod(MetadataAreaDisplayObject actualDisplayObject)
        {
            var result = string.Empty;
            this._IsOCRRecognising = true;
            await Task.Run(async () =>
            {
                try
                {
                    var recognizeTask = Task.Run(() =>
                    {
                        var area = MetadataAreaSetting.CreateBuilder()
                            .SetLeft((int)actualDisplayObject.RectangleInfo.Left)
                            .SetTop((int)actualDisplayObject.RectangleInfo.Top)
                            .SetWidth((int)actualDisplayObject.RectangleInfo.Width)
                            .SetHeight((int)actualDisplayObject.RectangleInfo.Height);
                        // Coordinates are cast to int, and with no selected language an empty ID
                        // is passed to the recogniser.
                        result = processMetadataService.RecognizeOCRList(ScanImageSource, new List<MetadataAreaSetting>() { area.Build() }, this.SelectedOCRLanguage?.LanguageID ?? string.Empty).FirstOrDefault() ?? string.Empty;
                        // Line breaks become spaces, so "A\nB" is stored as "A B".
                        result = result.Replace("\n", " ");
                        this.InvokeOnMainThread(() =>
                        {
                            this.indicator.Dismiss();
                        });
                    });
                    this.InvokeOnMainThread(() =>
                    {
                        this.indicator.Show(this.displayStringService.GetString("APP_PROCESSING_FUNCTION"), WindowStartupLocation.CenterOwner);
                    });
                    await recognizeTask;
                }
                catch (Exception e)
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "Failed to recognize metadata area",
                        LogOutput.TypeCritical, null, LogOutput.ObjectContainer(e));
                    this.InvokeOnMainThread(() =>
                    {
                        this.indicator.Dismiss();
                    });
                    this._IsOCRRecognising = false;
                }
            });
            // Also cleared here after the await, so recognition state ends the same way on the
            // success path and the failure path.
            this._IsOCRRecognising = false;
            return result;
        }

        /// <summary>
        /// Returns the next free numbered name for a prefix, counted across the barcode and OCR
        /// lists. It takes the largest number after the prefix and adds one, with at least two
        /// digits. For example, "Zonal OCR 01" and "Zonal OCR 03" give "Zonal OCR 04". Non-numeric
        /// suffixes are ignored, and with no matches the result is "Zonal OCR 01".
        /// </summary>
        private string GetAvailableAreaName(string headName)
        {
            var name = headName;
            var max = (this.BarcodeAreaInfoList.Concat(this.ZonalOcrAreaInfoList).Where(s => s.CurrentName.StartsWith(headName))
                .Select(s =>
                {
                    if (!long.TryParse(s.CurrentName.Substring(headName.Length), out var value))
                    {
                        return (long?)null;
                    }
                    return value;
                })).Max();
            return name + ((max ?? 0) + 1).ToString("D2");
        }

        /// <summary>
        /// Keeps area names unique across both chosen lists. Renaming to a name another area with a
        /// different Guid already holds is rolled back to PreviousName, and any other rename
        /// becomes the new PreviousName. For example, renaming "Zonal OCR 01" to an existing
        /// "Barcode 01" reverts it.
        /// </summary>
        private void OnMetadataItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!(sender is MetadataAreaDisplayObject changedItem))
            {
                return;
            }
            if (e.PropertyName != nameof(MetadataAreaDisplayObject.CurrentName))
            {
                return;
            }
            if (this.BarcodeAreaInfoList.Concat(this.ZonalOcrAreaInfoList).Any(p => changedItem.CurrentName == p.CurrentName && changedItem.Guid != p.Guid))
            {
                // The handler is detached around its own write, so the rollback or the update does
                // not call it again.
                changedItem.PropertyChanged -= OnMetadataItemPropertyChanged;
                changedItem.CurrentName = changedItem.PreviousName;
                changedItem.PropertyChanged += OnMetadataItemPropertyChanged;
            }
            else
            {
                changedItem.PropertyChanged -= OnMetadataItemPropertyChanged;
                changedItem.PreviousName = changedItem.CurrentName;
                changedItem.PropertyChanged += OnMetadataItemPropertyChanged;
            }
        }

        /// <summary>
        /// Moves left and top up to the image's top-left corner and trims width and height against
        /// the unmoved left and top, so the right and bottom edges stop at imageToRight and
        /// imageToBottom. For example, with the right edge at 600, a rectangle at left 550 and
        /// width 100 becomes width 50.
        /// </summary>
        private void RestrictedRectangle(MetadataAreaDisplayObject rectangle)
        {
            if (rectangle == null)
            {
                return;
            }
            var left = Math.Max(rectangle.RectangleInfo.Left, this.ImageStartPoint.X);
            var top = Math.Max(rectangle.RectangleInfo.Top, this.ImageStartPoint.Y);
            var width = Math.Min(rectangle.RectangleInfo.Width, this.imageToRight - rectangle.RectangleInfo.Left);
            var height = Math.Min(rectangle.RectangleInfo.Height, this.imageToBottom - rectangle.RectangleInfo.Top);
            rectangle.RectangleInfo = new Rect(left, top, width, height);
        }

        /// <summary>
        /// Removes the selected area's handles through the WPF dispatcher and assigns a copy of the
        /// OCR list so the view refreshes. With no selection it only turns the custom cursor back
        /// on and clears resize mode.
        /// </summary>
        private void ExitResizeMode()
        {
            if (this._SelectedRectangle != null)
            {
                this._SelectedRectangle.IsInResizeMode = false;
                Application.Current.Dispatcher.Invoke(() => { this._SelectedRectangle.RemoveResizeHandles(); });
                this.ZonalOcrAreaInfoList = new System.Collections.ObjectModel.ObservableCollection<MetadataAreaDisplayObject>(this.ZonalOcrAreaInfoList);
            }
            this.IsCustomCursorEnabled = true;
            this._IsResizeMode = false;
        }

        /// <summary>
        /// Moves the edges the grabbed handle controls to the pointer while the opposite edges stay
        /// fixed. A move that leaves either side at 10 or less is ignored. For example, TopLeft on
        /// (100, 100, 200, 100) with the pointer at (150, 120) gives left 150, top 120, width 150
        /// and height 80.
        /// </summary>
        private void ResizeRectangle(double x, double y)
        {
            if (!this._IsResizing || this._ActiveResizeHandle == null || this._SelectedRectangle == null) return;
            var originalRect = this._SelectedRectangle.RectangleInfo;
            var left = originalRect.Left;
            var top = originalRect.Top;
            var width = this._SelectedRectangle.RectangleInfo.Width;
            var height = this._SelectedRectangle.RectangleInfo.Height;
            switch (this._ActiveResizeHandle.HandleType)
            {
                case ResizeHandleType.TopLeft:
                    left = x;
                    top = y;
                    width = originalRect.Left + originalRect.Width - x;
                    height = originalRect.Top + originalRect.Height - y;
                    break;
                case ResizeHandleType.TopCenter:
                    top = y;
                    height = originalRect.Top + originalRect.Height - y;
                    break;
                case ResizeHandleType.TopRight:
                    top = y;
                    width = x - originalRect.Left;
                    height = originalRect.Top + originalRect.Height - y;
                    break;
                case ResizeHandleType.MiddleRight:
                    width = x - originalRect.Left;
                    break;
                case ResizeHandleType.BottomRight:
                    width = x - originalRect.Left;
                    height = y - originalRect.Top;
                    break;
                case ResizeHandleType.BottomCenter:
                    height = y - originalRect.Top;
                    break;
                case ResizeHandleType.BottomLeft:
                    left = x;
                    width = originalRect.Left + originalRect.Width - x;
                    height = y - originalRect.Top;
                    break;
                case ResizeHandleType.MiddleLeft:
                    left = x;
                    width = originalRect.Left + originalRect.Width - x;
                    break;
            }
            if (width <= AREA_MIN_WIDTH || height <= AREA_MIN_HEIGHT) return;
            var movedRect = this._SelectedRectangle.RectangleInfo;
            // If the pointer is left of the image, the left edge snaps to the image edge and the
            // original right edge is kept. If it is above the image, the top edge snaps the same
            // way. Both checks run for every handle type.
            if (x >= this.ImageStartPoint.X)
            {
                movedRect.X = left;
                movedRect.Width = width;
            }
            else
            {
                movedRect.X = this.ImageStartPoint.X;
                movedRect.Width = originalRect.Left + originalRect.Width - this.ImageStartPoint.X;
            }
            if (y >= this.ImageStartPoint.Y)
            {
                movedRect.Y = top;
                movedRect.Height = height;
            }
            else
            {
                movedRect.Y = this.ImageStartPoint.Y;
                movedRect.Height = originalRect.Top + originalRect.Height - this.ImageStartPoint.Y;
            }
            this._SelectedRectangle.RectangleInfo = movedRect;
            // Then trims the area at the image's right and bottom edges and moves the handles to
            // the new bounds.
            RestrictedRectangle(this._SelectedRectangle);
            this._SelectedRectangle.UpdateResizeHandles();
        }

        /// <summary>
        /// Builds the setting to save from the current state: the image bytes, the language (the
        /// selected one, else the stored one) and all three lists turned back into image pixels and
        /// encrypted. These lists replace whatever the setting held before.
        /// </summary>
        private MetadataSetting GetMetadataSetting()
        {
            var setting = MetadataSetting.CreateBuilder(CurrentUIScanDisplaySetting.MetadataSetting);
            setting.SetPrescanImageData(Google.ProtocolBuffers.ByteString.CopyFrom(this.ScanImageSource))
                .SetOcrLanguage(SelectedOCRLanguage?.LanguageID ?? CurrentUIScanDisplaySetting.MetadataSetting.OcrLanguage)
                .ClearScanBarcodeArea()
                .AddRangeScanBarcodeArea(ConvertToAreaSetting(this.ScanBarcodeAreaList.Select(p => ConvertToActualValue(p))))
                .ClearBarcodeAreaSetting()
                .AddRangeBarcodeAreaSetting(ConvertToAreaSetting(this.BarcodeAreaInfoList.Select(p => ConvertToActualValue(p))))
                .ClearZonalOcrAreaSetting()
                .AddRangeZonalOcrAreaSetting(ConvertToAreaSetting(this.ZonalOcrAreaInfoList.Select(p => ConvertToActualValue(p))));
            return setting.Build();
        }

        /// <summary>
        /// Returns true when the image bytes, the language (compared case-insensitively) or the
        /// chosen barcode and OCR areas differ from the snapshot taken at load. Areas are compared
        /// pairwise by position, so a different order counts as a change.
        /// </summary>
        private bool CompareWithOriginalMetadata(MetadataSetting currentMetadataSetting)
        {
            // Check prescan image
            if (currentMetadataSetting.PrescanImageData.SequenceEqual(this._originalMetadata.PrescanImageData) == false)
            {
                return true;
            }
            if (!string.Equals(currentMetadataSetting.OcrLanguage, this._originalMetadata.OcrLanguage, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            // Compare Barcode list
            if (currentMetadataSetting.BarcodeAreaSettingCount != this._originalMetadata.BarcodeAreaSettingCount)
            {
                return true;
            }
            for (var i = 0; i < currentMetadataSetting?.BarcodeAreaSettingCount; i++)
            {
                if (CompareAreaInfo(currentMetadataSetting.BarcodeAreaSettingList[i], this._originalMetadata.BarcodeAreaSettingList[i]) == true)
                {
                    return true;
                }
            }
            // Compare ZONALOCR list
            if (currentMetadataSetting.ZonalOcrAreaSettingCount != this._originalMetadata.ZonalOcrAreaSettingCount)
            {
                return true;
            }
            for (var i = 0; i < currentMetadataSetting?.ZonalOcrAreaSettingCount; i++)
            {
                if (CompareAreaInfo(currentMetadataSetting.ZonalOcrAreaSettingList[i], this._originalMetadata.ZonalOcrAreaSettingList[i]) == true)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True when any compared field differs. Values are compared after decryption, so two
        /// encrypted forms of the same text count as equal.
        /// </summary>
        private bool CompareAreaInfo(MetadataAreaSetting areaSetting1, MetadataAreaSetting areaSetting2)
        {
            return areaSetting1.Guid != areaSetting2.Guid
                || areaSetting1.CurrentName != areaSetting2.CurrentName
                || this.metadataValueEncryptService.Decrypt(areaSetting1.Value) != this.metadataValueEncryptService.Decrypt(areaSetting2.Value)
                || areaSetting1.BarcodeType != areaSetting2.BarcodeType
                || areaSetting1.Left != areaSetting2.Left
                || areaSetting1.Top != areaSetting2.Top
                || areaSetting1.Width != areaSetting2.Width
                || areaSetting1.Height != areaSetting2.Height;
        }

        #region Cancel action methods

        /// <summary>
        /// Shared by the Cancel button, which passes no args, and window closing, which passes
        /// closing args. A changed setting asks whether to keep the changes. An unchanged one
        /// cancels directly. The guard returns early when a close is already being handled.
        /// </summary>
        private void CancelActionMethod(System.ComponentModel.CancelEventArgs e = null)
        {
            if (this._formIsClosing)
            {
                return;
            }
            this._formIsClosing = true;
            try
            {
                var currentMetadataSetting = GetMetadataSetting();
                if (CompareWithOriginalMetadata(currentMetadataSetting))
                {
                    this.ShowMetadataChangeError(e, currentMetadataSetting);
                }
                else
                {
                    this.CancelActionIfNoEvent(e);
                }
            }
            finally
            {
                this._formIsClosing = false;
            }
        }

        /// <summary>
        /// Keep saves and reports through the listener, and the other button cancels.
        /// formClosedAction sets Cancel on the closing args when it runs outside
        /// CancelActionIfNoEvent, which keeps the window open.
        /// </summary>
        private void ShowMetadataChangeError(CancelEventArgs e, MetadataSetting currentMetadataSetting)
        {
            var errorInfo = this.errorMessageService.GetMetadataAreaSpecifyingErrorInfo(ElravoCoreErrorCode.ERR_METADATA_CHANGE_CONFIRM, this.deviceInfo);
            this.errorDialogManager.ShowCanContinueErrorWithButtonTitle(errorInfo, this.displayStringService.GetString("WFL_KEEP_CHANGES_FUNCTION"), this.displayStringService.GetString("WFL_CREATE_EXIT_FUNCTION"), ()=>
            {
                this.SaveActionIfNoEvent(currentMetadataSetting, e);
            }, ()=>
            {
                this.CancelActionIfNoEvent(e);
            }, null, true, true, formClosedAction:()=>
            {
                this.CancelEventIfExists(e);
            }, messageDialogType: MessageDialogType.Warning);
        }

        /// <summary>
        /// Writes the setting and reports it with false, unlike OkCommand's true, then goes through
        /// the cancel path. That path also sends ActionCanceled when there are no closing args.
        /// </summary>
        private void SaveActionIfNoEvent(MetadataSetting newMetadataSetting, CancelEventArgs e)
        {
            this.CurrentUIScanDisplaySetting.MetadataSetting = newMetadataSetting;
            this._MetadataAreaSpecifyingDialogService.GetListener().ActionFinished(this._MetadataAreaSpecifyingDialogService, CurrentUIScanDisplaySetting, false);
            this.CancelActionIfNoEvent(e);
        }

        /// <summary>
        /// The flag is raised around MonitorDismiss so that a dialog-closed callback fired during
        /// it leaves the closing args alone. When closing args are present, no ActionCanceled is
        /// sent.
        /// </summary>
        private void CancelActionIfNoEvent(CancelEventArgs e)
        {
            this._cancelActionRunning = true;
            this.errorDialogManager.MonitorDismiss(false);
            if (e == null)
            {
                this._MetadataAreaSpecifyingDialogService.GetListener().ActionCanceled(this._MetadataAreaSpecifyingDialogService);
            }
            this._cancelActionRunning = false;
        }

        private void CancelEventIfExists(CancelEventArgs e)
        {
            if (!this._cancelActionRunning && e != null)
            {
                e.Cancel = true;
            }
        }
        #endregion

        /// <summary>
        /// Switches both modes off and disables both buttons first, which also leaves resize mode.
        /// With an image, OCR is enabled, and barcode mode is enabled and selected when detected
        /// barcodes exist, otherwise OCR mode is selected. With no image everything stays off.
        /// </summary>
        private void ResetButtonStatus()
        {
            this.ZonalOCRButtonEnabled = false;
            this.BarcodeButtonEnabled = false;
            this.ZonalOCRButtonStatus = false;
            this.BarcodeButtonStatus = false;
            if (ScanImageSource != null && ScanImageSource.Length != 0)
            {
                this.ZonalOCRButtonEnabled = true;
                if (this.ScanBarcodeAreaList != null && this.ScanBarcodeAreaList.Count > 0)
                {
                    this.BarcodeButtonEnabled = true;
                    this.BarcodeButtonStatus = true;
                    this.SelectedCursor = CursorType.Barcode;
                }
                else
                {
                    this.ZonalOCRButtonStatus = true;
                    this.SelectedCursor = CursorType.ZonalOCR;
                }
                this.IsCustomCursorEnabled = true;
            }
        }
        #endregion

        private System.Collections.ObjectModel.ObservableCollection<MetadataAreaDisplayObject> scanBarcodeAreaList;

        private System.Collections.ObjectModel.ObservableCollection<MetadataAreaDisplayObject> barcodeAreaInfoList;

        private System.Collections.ObjectModel.ObservableCollection<MetadataAreaDisplayObject> zonalOcrAreaInfoList;

        private bool isShowCurrentRectangle;

        private MetadataAreaDisplayObject currentRectangle;

        private bool hasMetadata;

        private double scrollOffset;

        private Point imageStartPoint;

        /// <summary>
        /// Cursor requested from the view for the active mode, set by the mode commands and
        /// ResetButtonStatus.
        /// </summary>
        public enum CursorType
        {
            None,
            Barcode,
            ZonalOCR
        }

        private bool isCustomCursorEnabled;

        private CursorType selectedCursor;

        private bool isFormLoaded;

        private Dock scanSizeDock;

        #region Implementation of IListener

        /// <summary>
        /// Progress dialog callback. It marks the run as cancelled so that later error dialogs stay
        /// silent, asks the scanner to cancel, and shows the cancelling message.
        /// </summary>
        public void CancelSelected()
        {
            this.userCanceled = true;
            this._scanFunc.Cancel();
            base.InvokeOnMainThread(() =>
            {
                this.progressDialogService.UpdateMessage(this.displayStringService.GetString("APP_CANCELING_MESSAGE"));
            });
        }

        /// <summary>
        /// Same as CancelSelected, except that the progress message is not updated.
        /// </summary>
        public void FinishSelected()
        {
            this.userCanceled = true;
            this._scanFunc.Cancel();
        }

        public void NextScanTwoinoneSelected()
        {
        }

        public void FinishTwoinoneSelected()
        {
        }

        /// <summary>
        /// Dismisses the dialog before running the button's action, so the action runs with the
        /// dialog already closed.
        /// </summary>
        public void MessageDialogButtonSelected(IMessageDialogService dialogService, Services.MessageDialogButton button)
        {
            dialogService.Dismiss();
            button.PressedAction.Invoke();
        }

        /// <summary>
        /// Answer from the non-separation confirmation. StartPreScan scans only when this has set
        /// the flag.
        /// </summary>
        public void ScanSelected()
        {
            ignoreNonSeparationMode = true;
        }

        /// <summary>
        /// Declining the confirmation clears the flag, so StartPreScan ends the run without
        /// scanning.
        /// </summary>
        public void ScanCancelSelected()
        {
            ignoreNonSeparationMode = false;
        }
        #endregion
    }
}
