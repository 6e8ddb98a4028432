using System;

namespace Elravo.Libraries.Common
{
    #region Enum

    /// <summary>
    /// Implicit values run in declaration order from Windows 0 to iOS 3, so Windows is the default
    /// value.
    /// </summary>
    public enum CPClientOS
    {
        Windows,        //Windows
        Mac,            //Mac
        Android,        //Android
        iOS
    }

    /// <summary>
    /// Success is 0, so a default or zeroed CPErrorInfo reads as success. Each value comes only
    /// from its position, so inserting a member anywhere but the end renumbers every member after
    /// it. For example, ArgumentError_InvalidInput is 2 today.
    /// </summary>
    public enum CPErrorInfo
    {
        Success,
        InProgress,

        ArgumentError_InvalidInput,
        ArgumentError_RequiredInput,
        ArgumentError_NoService,
        ArgumentError_IsNotSupportedUploadFileFormat,
        ArgumentError_UpperLimitOverOfUploadedFileSize,
        ArgumentError_InvalidFileId,
        ArgumentError_InvalidConvertId,
        ArgumentError_UpperLimitOverOfSeparatedDataSize,
        ArgumentError_OfficeFileSizeCapabilityError,
        ArgumentError_OfficePageNumberCapabilityError,

        ConvertError_InternalError,
        ConvertError_CanNotOpenFile,
        ConvertError_PasswordProtection,
        ConvertError_ReadProtection,
        ConvertError_UserAuthority,
        ConvertError_NoPage,               // PPTスライドに隠しスライドしか存在しない場合はこのエラー

        WarningError,
        ApplicationException_EngineBootFailure,
        ApplicationException_InvalidPageSetting,
        ApplicationException_IsDeletedHistoryData,
        ApplicationException_ConvertedFileDoesNotExist,
        ApplicationException_UploadedFileRegistered,
        ApplicationException_EndOfData,
        InternalError,
        OfficeToJpegError,
        ForSorryServer,
        OtherError
    }
    /// <summary>
    /// Values are 0 to 3 in this order, so OfficeToPNG is 3 and does not sit next to OfficeToJpeg.
    /// </summary>
    public enum OutputFormat
    {
        OfficeToJpeg,
        OfficeToJpegPrint,
        Postscript,
        OfficeToPNG
    }

    /// <summary>
    /// Unknown is 0, so an unset orientation is Unknown, not Vertical.
    /// </summary>
    public enum PageOrientationEnum
    {
        Unknown,
        Vertical,
        Horizontal
    }

    /// <summary>
    /// After xlPaperUnknown at 0, members are in alphabetical order up to xlPaperUser at 42. Each
    /// value is its position and not an external paper code, so xlPaperA4 is 4. The order is by
    /// text, so xlPaperEnvelope9 comes after xlPaperEnvelope14, and adding a size in its
    /// alphabetical place renumbers every later size. In the summaries, width is smaller than
    /// height except for xlPaperLedger, 432 by 279, and xlPaperEnvelopeB6, 176 by 125. xlPaper11x17
    /// and xlPaperTabloid share 279 by 432, which is Ledger turned. A4 and A4Small share 210 by
    /// 297, and Letter and LetterSmall share 216 by 279, so size alone cannot tell these pairs
    /// apart. Inch sizes convert at 25.4 mm per inch, so 10 by 14 inches gives 254 by 355.6.
    /// </summary>
    public enum PaperSizeEnum
    {
        /// <summary>
        /// Excel Numeric Name: Unknown
        /// World size:	-
        /// Foldable Width (mm):	-
        /// Foldable Height (mm):	-
        /// </summary>
        xlPaperUnknown,

        /// <summary>
        /// Excel SheetSize name:	PAGE_SIZE_10_x_14
        /// World size:	10 x 14 inches
        /// Foldable Width (mm):	254
        /// Foldable Height (mm):	355.6
        /// </summary>
        xlPaper10x14,

        /// <summary>
        /// Excel SheetSize name:	PAGE_SIZE_11_x_17
        /// World size	11 x 17 inches
        /// Foldable Width (mm):	279
        /// Foldable Height (mm):	432
        /// </summary>
        xlPaper11x17,

        /// <summary>
        /// Excel SheetSize name:	PAGE_SIZE_A3
        /// World size	A3
        /// Foldable Width (mm):	297
        /// Foldable Height (mm):	420
        /// </summary>
        xlPaperA3,

        /// <summary>
        /// Excel SheetSize name:	PAGE_SIZE_A4
        /// World size	A4
        /// Foldable Width (mm):	210
        /// Foldable Height (mm):	297
        /// </summary>
        xlPaperA4,

        /// <summary>
        /// Excel SheetSize name:	PAGE_SIZE_A4_Small
        /// World size	Small page size
        /// Foldable Width (mm):	210
        /// Foldable Height (mm):	297
        /// </summary>
        xlPaperA4Small,

        /// <summary>
        /// Excel SheetSize name:	PAGE_SIZE_A5
        /// World size	A5
        /// Foldable Width (mm):	148
        /// Foldable Height (mm):	210
        /// </summary>
        xlPaperA5,

        /// <summary>
        /// Excel SheetSize name:	PAGE_SIZE_B4
        /// World size	B4 (JIS)
        /// Foldable Width (mm):	257
        /// Foldable Height (mm):	364
        /// </summary>
        xlPaperB4,

        /// <summary>
        /// Excel SheetSize name:	PAGE_SIZE_B5
        /// World size	B5 (JIS)
        /// Foldable Width (mm):	182
        /// Foldable Height (mm):	257
        /// </summary>
        xlPaperB5,

        /// <summary>
        ///  Excel SheetSize name:	Not in Excel
        /// World size	C sheet
        /// Foldable Width (mm):	432
        /// Foldable Height (mm):	559
        /// </summary>
        xlPaperCsheet,

        /// <summary>
        ///  Excel SheetSize name:	Not in Excel
        /// World size	D sheet
        /// Foldable Width (mm):	559
        /// Foldable Height (mm):	818
        /// </summary>
        xlPaperDsheet,

        /// <summary>
        /// Excel SheetSize name:	PAGE_SIZE_COMMERCIAL_10
        /// World size:	Envelope #10
        /// Foldable Width (mm):	105
        /// Foldable Height (mm):	241
        /// </summary>
        xlPaperEnvelope10,

        /// <summary>
        /// Excel SheetSize name:	PAGE_SIZE_COMMERCIAL_11
        /// World size	Envelope #11
        /// Foldable Width (mm):	114
        /// Foldable Height (mm):	263
        /// </summary>
        xlPaperEnvelope11,

        /// <summary>
        /// Excel SheetSize name:	PAGE_SIZE_COMMERCIAL_12
        /// World size	Envelope #12
        /// Foldable Width (mm):	121
        /// Foldable Height (mm):	279
        /// </summary>
        xlPaperEnvelope12,

        /// <summary>
        /// Excel SheetSize name:	PAGE_SIZE_COMMERCIAL_14
        /// World size	Envelope #14
        /// Foldable Width (mm):	127
        /// Foldable Height (mm):	292
        /// </summary>
        xlPaperEnvelope14,

        /// <summary>
        /// Excel SheetSize name:	PAGE_SIZE_COMMERCIAL_SHORT_9
        /// World size	Envelope #9
        /// Foldable Width (mm):	98
        /// Foldable Height (mm):	225
        /// </summary>
        xlPaperEnvelope9,

        /// <summary>
        /// Excel SheetSize name:	PAGE_SIZE_ENVELOPE_B4
        /// World size	Envelope B4
        /// Foldable Width (mm):	250
        /// Foldable Height (mm):	353
        /// </summary>
        xlPaperEnvelopeB4,

        /// <summary>
        /// Excel SheetSize name:	PAGE_SIZE_ENVELOPE_B5
        /// World size	Envelope B5
        /// Foldable Width (mm):	176
        /// Foldable Height (mm):	250
        /// </summary>
        xlPaperEnvelopeB5,

        /// <summary>
        /// Excel SheetSize name:	PAGE_SIZE_ENVELOPE_B6
        /// World size	Envelope B6
        /// Foldable Width (mm):	176
        /// Foldable Height (mm):	125
        /// </summary>
        xlPaperEnvelopeB6,

        /// <summary>
        /// Excel SheetSize name:	PAGE_SIZE_ENVELOPE_C3
        /// World size	Envelope C3
        /// Foldable Width (mm):	324
        /// Foldable Height (mm):	458
        /// </summary>
        xlPaperEnvelopeC3,

        /// <summary>
        /// Excel SheetSize name:	PAGE_SIZE_ENVELOPE_C4
        /// World size	Envelope C4
        /// Foldable Width (mm):	229
        /// Foldable Height (mm):	324
        /// </summary>
        xlPaperEnvelopeC4,

        /// <summary>
        /// Excel SheetSize name:	PAGE_SIZE_ENVELOPE_C5
        /// World size	Envelope C5
        /// Foldable Width (mm):	162
        /// Foldable Height (mm):	229
        /// </summary>
        xlPaperEnvelopeC5,

        /// <summary>
        /// Excel SheetSize name:	PAGE_SIZE_ENVELOPE_C6
        /// World size	Envelope C6
        /// Foldable Width (mm):	114
        /// Foldable Height (mm):	162
        /// </summary>
        xlPaperEnvelopeC6,

        /// <summary>
        /// Excel SheetSize name:	PAGE_SIZE_ENVELOPE_C65
        /// World size	Envelope C65
        /// Foldable Width (mm):	114
        /// Foldable Height (mm):	229
        /// </summary>
        xlPaperEnvelopeC65,

        /// <summary>
        /// Excel SheetSize name:	PAGE_SIZE_ENVELOPE_DL
        /// World size	Envelope DL
        /// Foldable Width (mm):	110
        /// Foldable Height (mm):	220
        /// </summary>
        xlPaperEnvelopeDL,

        xlPaperEnvelopeItaly,

        /// <summary>
        /// Excel SheetSize name:	PAGE_SIZE_ENVELOPE_MONARCH
        /// World size	Monarch envelope
        /// Foldable Width (mm):	98
        /// Foldable Height (mm):	191
        /// </summary>
        xlPaperEnvelopeMonarch,

        /// <summary>
        /// Excel SheetSize name:	PAGE_SIZE_ENVELOPE_6_3_4
        /// World size	6 3/4 envelope
        /// Foldable Width (mm):	92
        /// Foldable Height (mm):	165
        /// </summary>
        xlPaperEnvelopePersonal,

        /// <summary>
        /// Excel SheetSize name:	Not in Excel
        /// World size	E Sheet
        /// Foldable Width (mm):	864
        /// Foldable Height (mm):	1118
        /// </summary>
        xlPaperEsheet,

        /// <summary>
        /// Excel SheetSize name:	PAGE_SIZE_EXECUTIVE
        /// World size	Executive
        /// Foldable Width (mm):	184
        /// Foldable Height (mm):	267
        /// </summary>
        xlPaperExecutive,

        /// <summary>
        /// Excel SheetSize name:	Not in Excel
        /// World size(*)	German Legal Fanfold
        /// Foldable Width (mm):	216
        /// Foldable Height (mm):	330
        /// </summary>
        xlPaperFanfoldLegalGerman,

        /// <summary>
        /// Excel SheetSize name:	Not in Excel
        /// World size(*)	German Std Fanfold
        /// Foldable Width (mm):	216
        /// Foldable Height (mm):	304
        /// </summary>
        xlPaperFanfoldStdGerman,
        xlPaperFanfoldUS,

        /// <summary>
        ///  Excel SheetSize name:	PAGE_SIZE_FOLIO
        /// World size	Folio
        /// Foldable Width (mm):	210
        /// Foldable Height (mm):	330
        /// </summary>
        xlPaperFolio,

        /// <summary>
        ///  Excel SheetSize name:	PAGE_SIZE_LEDGER
        /// World size	Ledger
        /// Foldable Width (mm):	432
        /// Foldable Height (mm):	279
        /// </summary>
        xlPaperLedger,

        /// <summary>
        /// Excel SheetSize name:	PAGE_SIZE_LEGAL
        /// World size	Legal
        /// Foldable Width (mm):	216
        /// Foldable Height (mm):	356
        /// </summary>
        xlPaperLegal,

        /// <summary>
        /// Excel SheetSize name:	PAGE_SIZE_LETTER
        /// World size	US Letter
        /// Foldable Width (mm):	216
        /// Foldable Height (mm):	279
        /// </summary>
        xlPaperLetter,

        /// <summary>
        /// Excel SheetSize name:	PAGE_SIZE_LETTER_SMALL
        /// World size	Letter Small
        /// Foldable Width (mm):	216
        /// Foldable Height (mm):	279
        /// </summary>
        xlPaperLetterSmall,

        /// <summary>
        /// Excel SheetSize name:	Not in Excel
        /// World size	-
        /// Foldable Width (mm):	191
        /// Foldable Height (mm):	279
        /// </summary>
        xlPaperNote,

        /// <summary>
        /// Excel SheetSize name:	PAGE_SIZE_QUARTO
        /// World size	Quarto
        /// Foldable Width (mm):	215
        /// Foldable Height (mm):	275
        /// </summary>
        xlPaperQuarto,

        /// <summary>
        /// Excel SheetSize name:	PAGE_SIZE_STATEMENT
        /// World size	Statement
        /// Foldable Width (mm):	140
        /// Foldable Height (mm):	216
        /// </summary>
        xlPaperStatement,

        /// <summary>
        ///  Excel SheetSize name:	PAGE_SIZE_TABLOID
        /// World size	Tabloid
        /// Foldable Width (mm):	279
        /// Foldable Height (mm):	432
        /// </summary>
        xlPaperTabloid,

        /// <summary>
        /// Excel Numeric Name: PAGE_SIZE_USER_DEFINED
        /// World size	* (User defined)
        /// Foldable Width (mm):	* (User defined)
        /// Foldable Height (mm):	* (User defined)
        /// </summary>
        xlPaperUser
    }

    /// <summary>
    /// FitAccordingToFile is 0, so a default value leaves scaling to the input file. Enum.Parse and
    /// ToString use the FitToNomal spelling exactly as written.
    /// </summary>
    public enum PrintFitToPageType
    {
        /// <summary>
        /// 入力ファイルに従い自動的に適切な比率でスケーリングする
        /// </summary>
        FitAccordingToFile,

        /// <summary>
        /// 等倍にする
        /// </summary>
        FitToNomal,

        /// <summary>
        /// 用紙に合わせる
        /// </summary>
        FitToSheet,
        FitToWidth,    // 用紙の幅に合わせる
        FitToHeight    // 用紙の高さに合わせる
    }
    #endregion
}
