using System;
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
	#pragma warning disable 1591
	/// <summary>
	/// Device error codes. These are the values in the low byte that BSRSLT_DEVICE_ERRORCODE_MASK
	/// extracts from a result code.
	/// </summary>
	public enum BR_DEVICE_ERROR : uint{ //DEVICE_ERROR_CODE_XXX
		kBRDeviceErrorNoError					= 0x00,	//装置異常なし
		/// <summary>
		/// The ADF00, CARD00, FB00 and TC00 prefixes in these comments name the device part that
		/// the code relates to.
		/// </summary>
		kBRDeviceErrorSecureLock				= 0x84,	//WebPageにてセキュリティ上の理由よりロックされてる
		kBRDeviceErrorPullScanLock				= 0x86,	//WebPageにてプルスキャンがロックされてる
		kBRDeviceErrorSelectedSizeIsTooLarge	= 0x87,	//ADF00 スキャン原稿サイズが装置スペックを超えている
		kBRDeviceErrorAutoStartScanMode			= 0x88,	//機器が継続スキャン動作モード中
		kBRDeviceErrorNoPaper					= 0x90,	//ADF00 原稿が給紙されていない
		kBRDeviceErrorPaperJam					= 0x91,	//ADF00 紙詰まりが発生している
		kBRDeviceErrorDupLong					= 0x92,	//ADF00 DUP用ADFに原稿長さが検出されている
		kBRDeviceErrorMultifeed					= 0x93,	//ADF00 マルチフィード検出動作中に紙詰まりが発生している
		kBRDeviceErrorADFDocumentWidthIsUnderJISB4	= 0x94,	//ADF00 原稿をセットする際に原稿長さがJIS B4未満
		kBRDeviceErrorInsertPaperIntoCardSlot	= 0x95,	//CARD00 カードスロットに原稿が挿入されていた状態でスキャンボタンが押下された
		kBRDeviceErrorNoPaperInCardSlot			= 0x96,	//CARD00 カードスロットに原稿が挿入されていない
		kBRDeviceErrorPaperJamInCardSlot		= 0x97,	//CARD00 カードスロット内で紙詰まりが発生している
		kBRDeviceErrorWrongSwitch				= 0x98,	//設置スイッチ設定がADFモードになってる場合にADFを使ってスキャンしようとした
		kBRDeviceErrorInsertPaperIntoBoth		= 0x99,	//ADF00,CARD00 ADFとカードスロットの両方に原稿がセットされた
		kBRDeviceErrorOverLoaded				= 0x9A,	//ADF00 原稿をたくさんセットしすぎた
		kBRDeviceErrorDocumentRemainInADF		= 0x9B,	//立ち上げ時に残留原稿が検出された
		kBRDeviceErrorNonSeparableMode			= 0x9C,	//ADF00 ノンセパレートモード検出エラー
		kBRDeviceErrorMissPick					= 0x9D,	//ADF00 ミスピック
		kBRDeviceErrorCoverOpen					= 0xA0,	//前・後カバー共通天板リトライ後もセンサーがカバーを検出できない
		kBRDeviceErrorFBCoverOpen				= 0xA2,	//FB00 スキャン（コピー）動作時にフラットベッドカバー(共通天板)が開けられた
		kBRDeviceErrorADFCoverOpen				= 0xA3,	//ADF00 リトライ後もセンサーがADFカバーを検出できない
		kBRDeviceErrorCardTrayOpenAtStartOfScan	= 0xA4,	//CARD00 スキャン指示時にカードトレイが開けられた、もしくは開けられていた
		kBRDeviceErrorCardTrayCloseAtStartOfScan= 0xA5,	//CARD00 スキャン指示時にカードトレイが閉められた
		kBRDeviceErrorCardTrayOpenDuringScan	= 0xA6,	//CARD00 スキャン動作中にカードトレイが開けられた
		kBRDeviceErrorCardTrayCloseDuringScan	= 0xA7,	//CARD00 スキャン動作中にカードトレイが閉められた
		kBRDeviceErrorTopCoverOpen_DuringScan	= 0xA8,	//TC00 スキャン動作中にトップカバーを開けられた
		kBRDeviceErrorTopCoverOpen_StartOfScan	= 0xA9,	//TC00 スキャン指示時にトップカバーが開けられていた
		kBRDeviceErrorBusy						= 0xB0,	//他リソースへアクセス中（e-Filingの容量確認通信など）
		kBRDeviceErrorMemFull					= 0xB1,	//メモリ残量が不足している
		kBRDeviceErrorPapersOnTray              = 0xB2, //原稿カゴに原稿があるのでスキャンに失敗した
		kBRDeviceErrorLowBatteryState           = 0xB3, //バッテリーの容量が一定以下
		kBRDeviceErrorUserInfo					= 0xD0,
		kBRDeviceErrorLockUserAuthentication	= 0xD1,
		kBRDeviceErrorLoginAnotherUser			= 0xD2,
		/// <summary>
		/// The comment on this value says the device reports unknown when it has no peer to
		/// communicate with, so this value can also mean there is no connection.
		/// </summary>
		kBRDeviceErrorUnknown					= 0xFF,	//装置異常不明(装置は通信相手が無ければ装置異常不明で検出します)
	};

	/// <summary>
	/// A result is made of layered fields. The top byte holds the type (normal, cancel or error),
	/// bits 20 to 23 hold the module, and the low byte holds the device error. For example,
	/// 0x50300093 is DEVICEOUTPUTERROR from DEVCAPS with device error 0x93, Multifeed.
	/// </summary>
	[Flags]
	public enum BSRSLT_MASK : uint{ //--- マスク ---
		/// <summary>
		/// A result masked with this gives 0x01000000 for the cancel cases, and 0 for success.
		/// </summary>
		BSRSLT_SUCCESS_MASK				= 0x0F000000, // 正常/キャンセルマスク
		BSRSLT_ERRTYPE_MASK				= 0xFF000000, // エラーマスク
		BSRSLT_FUNC_MASK				= 0x00F00000, // 関数撤去マスク
		/// <summary>
		/// AND with this to drop the type byte and keep the module and device-error bits. For
		/// example, 0x50300093 becomes 0x00300093.
		/// </summary>
		BSRSLT_ERRTYPE_RESET_MASK		= 0x00FFFFFF, // 関数コードリセットマスク
		BSRSLT_DEVICE_ERRORCODE_MASK	= 0x000000FF, // 装置異常(装置エラー)マスク
	};

	/// <summary>
	/// Module codes are values in bits 20 to 23, not independent bits, so compare them after
	/// masking with BSRSLT_FUNC_MASK rather than testing them as flags.
	/// </summary>
	[Flags]
	public enum BSRSLT_MODULE : uint{ //--- 関数コード定義 ---
		BSRSLT_SCANPROT					= 0x00100000, // 外部I/F
		BSRSLT_SCANCMD					= 0x00200000, // スキャンコマンド制御処理
		BSRSLT_DEVCAPS					= 0x00300000, // 装置情報
		BSRSLT_SCANIMAGE				= 0x00400000, // スキャン制御処理
		BSRSLT_DEVACS					= 0x00500000, // 装置通信処理
		BSRSLT_JPGDEC					= 0x00600000, // JPEG処理
		BSRSLT_IMAGEENHANCE				= 0x00700000, // 画像強調処理
	};

	/// <summary>
	/// Success is 0. The cancel variants share the 0x01000000 type byte, so a masked test catches
	/// every cancel reason at once.
	/// </summary>
	[Flags]
	public enum BSRSLT_NORMAL_CASE : uint{//--- 正常処理／キャンセル処理 ---
		BSRSLT_SUCCESS					= 0,				// 正常終了
		BSRSLT_CANCELED					= 0x01000000,		// 動作キャンセル
		BSRSLT_CANCELED_COMMAND			= 0x01000001,		// コマンドキャンセル
		BSRSLT_CANCELED_TIMEOUT			= 0x01000002,		// コマンドタイムアウト
		BSRSLT_CANCELED_STOPKEY			= 0x01000010,		// StopKey起因でのキャンセル
		//---ヘルプ用 2002.3.19 START------------------------------------------>
		BSRSLT_PUSHSCAN_NOTSELECTED 	= 0x02000000,
		//---ヘルプ用 2002.3.19 END-------------------------------------------<
	};

	/// <summary>
	/// Each error type is a whole value of the top nibble. OR-ing two of them gives a different
	/// type, so compare the result after masking with BSRSLT_ERRTYPE_MASK.
	/// </summary>
	[Flags]
	public enum BSRSLT_ERROR_CASE : uint{ //--- エラー処理 --
		BSRSLT_ERRTYPE_OTHER					= 0x10000000, // その他エラー
		BSRSLT_ERRTYPE_NOLIBRARY				= 0x20000000, // ライブラリが用意できない
		BSRSLT_ERRTYPE_MEMORYALLOCATE_FAILED	= 0x30000000, // メモリ獲得失敗
		BSRSLT_ERRTYPE_NODEVICERESPONSE			= 0x40000000, // 装置が存在しない
		BSRSLT_ERRTYPE_DEVICEOUTPUTERROR		= 0x50000000, // 装置異常検出
		BSRSLT_ERRTYPE_INVALIDCOMMANDRESPONSE	= 0x60000000, // 装置の応答が正しくない
		BSRSLT_ERRTYPE_INVALIDPARAM				= 0x70000000, // 引数が異常
		/// <summary>
		/// 0x80000000 sets the sign bit, so this value is negative if the uint result is ever read
		/// as a signed int.
		/// </summary>
		BSRSLT_ERRTYPE_INVALIDSEQUENCECALL		= 0x80000000, // 不正なタイミングによる呼び出し
		BSRSLT_ERRTYPE_IMAGEENHANCEPROC_FAILED	= 0x90000000, // 画像処理不具合
		BSRSLT_ERRTYPE_DISKACCESS_FAILED		= 0xA0000000, // ディスクアクセス不具合
		BSRSLT_ERRTYPE_SIZETOOLARGE				= 0xB0000000, // サイズが大き過ぎる
		BSRSLT_ERRTYPE_INVALIDDOCUMENTSIZE		= 0xC0000000, // 原稿長が最小読取り長未満(エラー)
		BSRSLT_ERRTYPE_TOOLARGEDOCUMENTFORDUPLEX = 0xD0000000, // DUPLEX可能な最大原稿長を超えている(エラー)
		BSRSLT_ERRTYPE_NOT_SUPPORT_OS			= 0xE0000000, // サポートされていないOSバージョンである
	};

	/// <summary>
	/// State of the automatic document feeder.
	/// </summary>
	public enum AdfState : int{
		ConnectionError,
		DeviceError,
		Exists,
		NotExists,
		NoADF,
		Cancel,
		NonSeparableMode,
	};

	/// <summary>
	/// Application type which requests the scan.
	/// </summary>
	public enum APPTYPE : int{
		UNKNOWN_APP,
		TWAIN_DS,
		SCAN_SDK,
		IPRINT_SCAN,
		MOBILE_CONNECT,
	};

	/// <summary>
	/// How the device supports continuous auto scanning.
	/// </summary>
	public enum AUTOCONTINUOUSSCANDEVICESUPPORT : int{
		UNSUPPORT_WITH_DEVICE,
		WAIT_AT_DEVICE,
		DISPLAY_WAITING_AT_DEVICE,
	};
	#pragma warning restore 1591

//struct for C#
	/// <summary>
	/// Detailed BightData Information.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct BS_SCANBMPINFO 
	{	/// <summary>
		/// Bits per pixel (bit.)
		/// </summary>
		public UInt16 bpp;
		/// <summary>
		/// Resolution in dots per inch.
		/// </summary>
		public Int32 resolutionDpiX;
		/// <summary>
		/// Resolution in dots per inch.
		/// </summary>
		public Int32 resolutionDpiY;
		/// <summary>
		/// Resolution in pixels per meter.
		/// </summary>
		public Int32 resolutionPpmX;
		/// <summary>
		/// Resolution in pixels per meter.
		/// </summary>
		public Int32 resolutionPpmY;
		/// <summary>
		/// Pixel width (pixel.)
		/// </summary>
		public Int32 widthPix;
		/// <summary>
		/// Pixel height (pixel.)
		/// </summary>
		public Int32 heightPix;
		/// <summary>
		/// Width (byte.)
		/// </summary>
		public UInt32 widthBytes;
	};

	/// <summary>
	/// Capabilities of the scanner device.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct BS_SCANNER_CAPABILITY
	{
		public COMMANDVERSION commandVersion;
		public UInt32 updateVersion;
		/// <summary>
		/// Marshalled inline as a buffer of 128 characters. Longer text is cut off, and the width
		/// of each character follows the default charset because the struct sets none.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
		public string modelName;
		public DEVICECATEGORY deviceCategory;
		public SUPPORTPOWERSOURCE powerSource;
		public SUPPORTSCANEVENT pushEvent;
		[MarshalAs(UnmanagedType.U1)]
		public bool adfDocDetectSensor;
		[MarshalAs(UnmanagedType.U1)]
		public bool userAuthentication;
		[MarshalAs(UnmanagedType.U1)]
		public bool postScanLog;
		[MarshalAs(UnmanagedType.U1)]
		public bool isFixedUserName;
		/// <summary>
		/// Inline buffer of 17 characters. One of these is used by the terminating null, so at most
		/// 16 characters of the name come through.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=17)]
		public string fixedUserName;
		public OPTICALRESOLUTIONS resolutionOptical;
		/// <summary>
		/// Always 11 entries inline, whatever number the device actually lists. When a managed
		/// array is passed back to native code, it must have exactly 11 elements.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=11)]
		public UInt32[] resolutionList;
		public SUPPORTCOLORTYPES colorType;
		public DEVICESCANSIZES supportDocSizeMax;
		public DEVICESCANSIZES deviceScanSizeMin;
		/// <summary>
		/// 28 inline entries. paperNum, which follows, gives the count that applies.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=28)]
		public PAPERTYPE[] paperTypeList;
		public UInt32 paperNum;
		public LONGPAPERSUPPORT longPaper;
		public UInt32 autoSizeMaxResolution;
		public PAPERSOURCESPEC paperSourceSpec;
		public PAPERSETTINGPOSITIONS paperPosition;
		public MARGINSIZE marginSize;
		[MarshalAs(UnmanagedType.U1)]
		public bool autoCrop;
		public AUTODESKEWSUPPORT deskew;
		[MarshalAs(UnmanagedType.U1)]
		public bool autoRotate;
		[MarshalAs(UnmanagedType.U1)]
		public bool detectEndOfPage;
		[MarshalAs(UnmanagedType.U1)]
		public bool rotateImage;
		[MarshalAs(UnmanagedType.U1)]
		public bool LetterLegalFixedSize;
		public PARAMETERRANGESUPPORT monoThreshold;
		public ERRORDIFFUSIONTONESUPPORT diffusionTone;
		public COLORTONESUPPORT colorTone;
		public AUTOCOLORLEVELSUPPORT autoColorLevel;
		public BACKGROUNDREMOVALSUPPORT backgroundRemoval;
		public SMOOTHINGSUPPORT smoothing;
		public COLORDROPSUPPORT colorDrop;
		public PARAMETERRANGESUPPORT thickText;
		[MarshalAs(UnmanagedType.U1)]
		public bool dotTextCombine;
		public PARAMETERRANGESUPPORT edgeEnhance;
		[MarshalAs(UnmanagedType.U1)]
		public bool reduceNoise;
		public MOIREREMOVALSUPPORT moireRemoval;
		public MOIREFILTERSUPPORT moireFilter;
		[MarshalAs(UnmanagedType.U1)]
		public bool verticalStreaksReduction;
		public PARAMETERRANGESUPPORT dustRemoval;
		public REMOVELINESUPPORT lineRemove;
		public PUNCHHOLESUPPORT punchHoleRemove;
		[MarshalAs(UnmanagedType.U1)]
		public bool imageMerge;
		[MarshalAs(UnmanagedType.U1)]
		public bool imageDivide;
		[MarshalAs(UnmanagedType.U1)]
		public bool combineImages;
		[MarshalAs(UnmanagedType.U1)]
		public bool carrierSheet;
		public CardModeType cardMode;
		public EDGECUTSUPPORT edgeCut;
		public EDGECUTRESTRICT edgeCutRestrict;
		[MarshalAs(UnmanagedType.U1)]
		public bool tearFill;
		public EDGEFILLSUPPORT edgeFill;
		public BLANKREMOVALSUPPORT blankRemoval;
		public XFERCOUNTSYSTEM xferCount;
		public AUTOCONTINUOUSSCANSUPPORT autoContinuousScan;
		[MarshalAs(UnmanagedType.U1)]
		public bool multifeedDetect;
		[MarshalAs(UnmanagedType.U1)]
		public bool quietMode;
		public BARCODESUPPORT detectBarcode;
		public PATCHCODESUPPORT detectPatchcode;
		public LOWSPEEDMODESUPPORT lowSpeedMode;
		[MarshalAs(UnmanagedType.U1)]
		public bool copyScan;
		[MarshalAs(UnmanagedType.U1)]
		public bool labelCopyScan;
		[MarshalAs(UnmanagedType.U1)]
		public bool colorProfile;
		[MarshalAs(UnmanagedType.U1)]
		public bool barcodeUtilitySolution;
	};

	/// <summary>
	/// scan areas definition
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct BS_SCANNER_PARAMETERS
	{
		/// <summary>
		/// scan resolution in X direction.
		/// </summary>
		public uint resolutionX;
		/// <summary>
		/// scan resolution in Y direction.
		/// </summary>
		public uint resolutionY;
		/// <summary>
		/// 
		/// </summary>
		public COLORTYPE colortype;
		/// <summary>
		/// 
		/// </summary>
		public SCANAREAINFO scanAreaInfo;
		/// <summary>
		/// Brightness level
		/// </summary>
		public int brightness;
		/// <summary>
		/// Contrast level
		/// </summary>
		public int contrast;
		/// <summary>
		/// 
		/// </summary>
		public DUPLEXTYPE duplextype;
		/// <summary>
		/// 
		/// </summary>
		public PAPERSOURCESELECT paperSource;
		/// <summary>
		/// Landscape document enable/disable
		/// </summary>
		[MarshalAs(UnmanagedType.U1)]
		public bool landscapeMode;
		/// <summary>
		/// 
		/// </summary>
		public BS_ADVANCEDSCAN enhanced;
		/// <summary>
		/// 
		/// </summary>
		public OUTPUT_FORMAT output;
		/// <summary>
		//  the user authentication information on container scanner.
		/// </summary>
		public USERAUTHENTICATIONINFO userAuthenticationInfo;
		/// <summary>
		//
		/// </summary>
		public APPTYPE appType;		/* 【N-UP Scan】プルスキャンBOX取得でのカスタムスキャンの際に親機能アプリから送信。カスタムスキャンのアプリケーションタイプを判定。 */
	};

	/// <summary>
	/// scanned image data.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct BS_SCAN_IMAGEDATA
	{
		/// <summary>
		/// imaged data. 
		/// For non-compression data, the first pixel pointed by the pointer is the lower-left
		/// </summary>
		public IntPtr pDataPtr;
		/// <summary>
		/// imaged data size
		/// </summary>
		public UInt32 dataSize;
		/// <summary>
		/// resolution in X direction.
		/// </summary>
		public int resolutionX;
		/// <summary>
		/// resolution in Y direction.
		/// </summary>
		public int resolutionY;
		/// <summary>
		/// bit per pixel
		/// </summary>
		public int bpp;
		/// <summary>
		/// imaged pixel width
		/// </summary>
		public int width;
		/// <summary>
		/// imaged pixel height
		/// </summary>
		public int height;
		/// <summary>
		/// imaged width in byte
		/// </summary>
		public int widthbytes;
		/// <summary>
		/// Non-Compression/Compression -> false/true
		/// </summary>
		[MarshalAs(UnmanagedType.U1)]
		public bool isJpegCompression;
		/// <summary>
		/// Normal/blank page
		/// </summary>
		[MarshalAs(UnmanagedType.U1)]
		public bool isBlankPage;
		/// <summary>
		/// Scan normal finish/halfway completion
		/// </summary>
		[MarshalAs(UnmanagedType.U1)]
		public bool isScanTerminated;
		/// <summary>
		/// no-rotation/rotation -> false/true
		/// </summary>
		[MarshalAs(UnmanagedType.U1)]
		public bool shouldDxRotate;
		/// <summary>
		/// 
		/// </summary>
		public IMAGEENHACETERMINATEREASON isImageEnhanceTerminated;
		/// <summary>
		/// select to the paper source to use.
		/// </summary>
		public PAPERSOURCESELECT paperSource;
	};

	/// <summary>
	/// device interface identify.
	/// </summary>
	public enum devif_type : uint{
		/// <summary>
		/// Network
		/// </summary>
		TYPE_IF_NET,
		/// <summary>
		/// USB
		/// </summary>
		TYPE_IF_USB,
		/// <summary>
		/// WSD
		/// </summary>
		TYPE_IF_WSD,
		/// <summary>
		/// UnKnown
		/// </summary>
		TYPE_IF_UNKNOWN,
	};

	/// <summary>
	/// device identify.
	/// </summary>
	public enum devid_type : uint{
		/// <summary>
		/// Network
		/// </summary>
		TYPE_NET_STANDARD,
		/// <summary>
		/// Network (standby time remedy device)
		/// </summary>
		TYPE_NET_STANDBY,
		/// <summary>
		/// Network (supported monochrome1bit/color device)
		/// </summary>
		TYPE_NET_CCTV,
		/// <summary>
		/// Network (new profile supported monochrome1bit/grayscale256/color device)
		/// </summary>
		TYPE_NET_DIRECT_CONNECT,
		/// <summary>
		/// Network (Paramount-chip supported monochrome1bit/grayscale256/color device)
		/// </summary>
		TYPE_NET_ECO_SCAN,
		/// <summary>
		/// USB (supported monochrome1bit/color device)
		/// </summary>
		TYPE_USB_CCTV,
		/// <summary>
		/// USB (supported monochrome1bit/grayscale256/color device)
		/// </summary>
		TYPE_USB_DIRECT_CONNECT,
		/// <summary>
		/// USB (supported monochrome1bit/grayscale256/color device(have Z34 function))
		/// </summary>
		TYPE_USB_ECO_SCAN,
		/// <summary>
		/// UnKnown
		/// </summary>
		TYPE_UNKNOWN,
	};

	/// <summary>
	/// USB VendorId/ProductId.
	/// </summary>
	[StructLayout( LayoutKind.Sequential, CharSet = CharSet.Auto )]
	public struct UsbId
	{
		/// <summary>
		/// additional information.
		/// </summary>
		public UInt32 vendorId;
		/// <summary>
		/// Container Type
		/// </summary>
		public UInt32 productId;
	};
	/// <summary>
	/// The scanner need to scan device to connect.
	/// </summary>
	[StructLayout( LayoutKind.Sequential )]
	public struct BS_SELECT_DEVICE_INFO
	{
		/// <summary>
		/// Device interface identify.
		/// </summary>
		[MarshalAs(UnmanagedType.U4)]
		public devif_type		typeDeviceIf;
		/// <summary>
		/// Device identify.
		/// </summary>
		[MarshalAs(UnmanagedType.U4)]
		public devid_type		typeDeviceId;
		/// <summary>
		/// device model name.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
		public string			nameDevice;
		/// <summary>
		/// network device address.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
		public string			addrNetwork;
		/// <summary>
		/// USB VendorId/ProductId.
		/// </summary>
		public UsbId	usbId;
		/// <summary>
		/// Location ID 
		/// </summary>
		public UInt32		idLocation; 
	};

	/// <summary>
	/// SNMP community name
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct BS_SNMP_COMMUNITYNAME {

		/// <summary>
		/// GetCommunity name , assume more than 8-character
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=256)]
		public string	communityNameGet;

		/// <summary>
		/// SetCommunity name , assume more than 8-character
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=256)]
		public string	communityNameSet;
	};

	/// <summary>
	/// Automatic detection level parameter/value that monochrome and gray document settings.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct AUTOCOLORLEVELPARAM
	{
		/// <summary>
		/// Automatic detection level of monochrome document.
		/// </summary>
		public int monoColorDetectLevel;
		/// <summary>
		/// Automatic detection level of gray document.
		/// </summary>
		public int monoGrayDetectLevel;
	};

	/// <summary>
	/// Select the level of binary conversion for preview
	/// </summary>
	[StructLayout( LayoutKind.Sequential, CharSet = CharSet.Auto )]
	public struct MONOTONEPARAM
	{
		/// <summary>
		/// Select the level of binary conversion for preview
		/// </summary>
		public int monothreshold;
	};
	
	/// <summary>
	/// The parameter of Error Dispersion
	/// </summary>
	[StructLayout( LayoutKind.Sequential, CharSet = CharSet.Auto )]
	public struct ERRORDIFFUSIONTONEPARAM
	{
		/// <summary>
		/// Execute or not
		/// </summary>
		[MarshalAs(UnmanagedType.U1)]
		public bool execute;
		/// <summary>
		/// Level
		/// </summary>
		public int level;
	};
	
	/// <summary>
	/// The parameters concerning Black removal
	/// </summary>
	[StructLayout( LayoutKind.Sequential, CharSet = CharSet.Auto )]
	public struct COLORDROPPARAM
	{
		/// <summary>
		/// Execute ot not
		/// </summary>
		[MarshalAs(UnmanagedType.U1)]
		public bool execute;
		/// <summary>
		/// The parameter of the hue range of red.
		/// </summary>
		public int redLevel;				
		/// <summary>
		/// The parameter of the hue range of green.
		/// </summary>
		public int greenLevel;				
		/// <summary>
		/// The parameter of the hue range of blue.
		/// </summary>
		public int blueLevel;				
		/// <summary>
		/// The parameter of the degree of saturation(red, green, blue).
		/// </summary>
		public int rgbSaturation;
		/// <summary>
		/// The parameter of the hue range of cyan.
		/// </summary>
		public int cyanLevel;				
		/// <summary>
		/// The parameter of the hue range of magenta.
		/// </summary>
		public int magentaLevel;				
		/// <summary>
		/// The parameter of the hue range of yellow.
		/// </summary>
		public int yellowLevel;				
		/// <summary>
		/// The parameter of the degree of saturation(cyan, magenta, yellow).
		/// </summary>
		public int cmySaturation;				
	};

	/// <summary>
	/// The parameters concerning removal
	/// </summary>
	[StructLayout( LayoutKind.Sequential, CharSet = CharSet.Auto )]
	public struct ADJUSTMENTPARAM
	{
		/// <summary>
		/// Execute or not
		/// </summary>
		[MarshalAs(UnmanagedType.U1)]
		public bool		execute;	
		/// <summary>
		/// The suppressing level of each area
		/// </summary>
		public int		level;
	};


	/// <summary>
	///  The parameters of continuous auto scanning
	/// </summary>
	[StructLayout( LayoutKind.Sequential, CharSet = CharSet.Auto )]
	public struct AUTOCONTINUOUSSCANPARAM
	{
		/// <summary>
		/// Execute or not
		/// </summary>
		[MarshalAs(UnmanagedType.U1)]
		public bool	execute ;
		/// <summary>
		/// The timeout which the waiting document to continuous auto scan
		/// </summary>
		public byte	timeout ;
		/// <summary>
		/// Document discharge interval time
		/// </summary>
		public byte	feedDelay ;
	};

	/// <summary>
	/// Support of continuous auto scanning
	/// </summary>
	[StructLayout( LayoutKind.Sequential )]
	public struct AUTOCONTINUOUSSCANSUPPORT
	{
		/// <summary>
		/// How the device supports it
		/// </summary>
		public AUTOCONTINUOUSSCANDEVICESUPPORT support ;
		/// <summary>
		/// Minimum timeout
		/// </summary>
		public byte	timeoutMin ;
		/// <summary>
		/// Maximum timeout
		/// </summary>
		public byte	timeoutMax ;
		/// <summary>
		/// Minimum document discharge interval time
		/// </summary>
		public byte	feedDelayMin ;
		/// <summary>
		/// Maximum document discharge interval time
		/// </summary>
		public byte	feedDelayMax ;
	};

	/// <summary>
	/// Support of deskew
	/// </summary>
	[StructLayout( LayoutKind.Sequential )]
	public struct AUTODESKEWSUPPORT
	{
		/// <summary>
		/// capability
		/// </summary>
		[MarshalAs(UnmanagedType.U1)]
		public bool cap ;
		/// <summary>
		/// Paper sources which support deskew
		/// </summary>
		public SUPPORTPAPERSOURCES supportPaperSource ;
		/// <summary>
		/// Maximum resolution
		/// </summary>
		public UInt32 maxResolution ;
	};
	
	/// <summary>
	/// Setting of horizontal indent (centering().
	/// </summary>
	[StructLayout( LayoutKind.Sequential, CharSet = CharSet.Auto )]
	public struct BS_ADVANCEDSCAN
	{
		/// <summary>
		/// Auto-detection the size of the documents and crop a margin.
		/// </summary>
		[MarshalAs( UnmanagedType.U1)]
		public bool autocrop ;
		/// <summary>
		/// Deskew the document.
		/// </summary>
		[MarshalAs( UnmanagedType.U1)]
		public bool deskew ;
		/// <summary>
		/// Auto-detection of document orientation and correct it.
		/// </summary>
		[MarshalAs( UnmanagedType.U1)]
		public bool autoRotate ;
		/// <summary>
		/// Language Id where a document is written.
		/// </summary>
		public int autoRotateLangId ;
		/// <summary>
		/// Execute detectEndOfPage or not.
		/// </summary>
		[MarshalAs( UnmanagedType.U1)]
		public bool detectEndOfPage ;
		/// <summary>
		/// Rotate Image.
		/// </summary>
		public IMAGEORIENTATION rotateImageAngle ;
		/// <summary>
		/// LetterLegal fixed size.
		/// </summary>
		[MarshalAs( UnmanagedType.U1)]
		public bool LetterLegalFixedSize ;
		/// <summary>
		/// The level of binary conversion
		/// </summary>
		public int monoThreshold ;
		/// <summary>
		/// The level of Error diffusion conversion
		/// </summary>
		public ERRORDIFFUSIONTONEPARAM diffusionTone;
		/// <summary>
		/// Level of correction to color tone of a image.
		/// </summary>
		public COLORTONEPARAM colorTone ;
		/// <summary>
		/// Conversion to Auto-detection parameter H/W value.
		/// </summary>
		public AUTOCOLORLEVELPARAM autoColorLevel ;
		/// <summary>
		/// Conversion to Autoremove parameter H/W value.
		/// </summary>
		public ADJUSTMENTPARAM backgroundRemoval ;
		/// <summary>
		/// Smoothing parameter H/W value.
		/// </summary>
		public SMOOTHINGPARAM smoothing ;
		/// <summary>
		/// Remove color parameter H/W value.
		/// </summary>
		public COLORDROPPARAM colorDrop ;
		/// <summary>
		/// thicken or faint a text character.
		/// </summary>
		public ADJUSTMENTPARAM thickText ;
		/// <summary>
		/// Avoid trailing of character within.
		/// </summary>
		[MarshalAs( UnmanagedType.U1)]
		public bool dotTextCombine ;
		/// <summary>
		/// Enforce the outline of document. 
		/// </summary>
		public ADJUSTMENTPARAM edgeEnhance ;
		/// <summary>
		/// Reduce noise derived from the original copy.
		/// </summary>
		[MarshalAs( UnmanagedType.U1)]
		public bool reduceNoise ;
		/// <summary>
		/// Auto-removal of moire.
		/// </summary>
		[MarshalAs( UnmanagedType.U1)]
		public bool moireRemoval ;
		/// <summary>
		/// moire filter parameter H/W value.
		/// </summary>
		public ADJUSTMENTPARAM moireFilter ;
		/// <summary>
		/// reduce vertical streaks.
		/// </summary>
		[MarshalAs( UnmanagedType.U1)]
		public bool verticalStreaksReduction ;
		/// <summary>
		/// Remove the dust or dirt on print document glass .
		/// </summary>
		public ADJUSTMENTPARAM dustRemoval ;
		/// <summary>
		/// Remove the undesired ruled line from print document.
		/// </summary>
		public REMOVELINEPARAM lineRemove ;
		/// <summary>
		/// Remove a string which exists in the punch hole from the print document.
		/// </summary>
		public PUNCHHOLEPARAM punchHoleRemove ;
		/// <summary>
		/// Merge the images, double-side and single-side images.
		/// </summary>
		public IMAGEMERGETYPE imageMerge ;
		/// <summary>
		/// Divide the book image to double and single page image when read the facing page of a book.
		/// </summary>
		public IMAGEDIVIDETYPE imageDivide ;
		/// <summary>
		/// Combine the multiple document images on the one page image.
		/// </summary>
		public COMBINEIMAGESPARAM combineImages ;
		/// <summary>
		/// Turn ON carrier sheet mode.
		/// </summary>
		[MarshalAs( UnmanagedType.U1)]
		public bool carriersheet ;
		/// <summary>
		/// Read the both sides of card.
		/// </summary>
		public CARDMODEPARAM cardMode ;
		/// <summary>
		/// The parameters of clipping an arbitrary area from a image.
		/// </summary>
		public EDGECUTPARAM edgeCut ;
		/// <summary>
		/// The parameters of originals that has a damaged or torn on the edge part of a document.
		/// </summary>
		public TEARFILLPARAM tearFill ;
		/// <summary>
		/// Set margin to the image.
		/// </summary>
		public EDGEFILLPARAM edgeFill ;
		/// <summary>
		/// Auto-removal of blank page.
		/// </summary>
		public ADJUSTMENTPARAM blankRemoval ;
		/// <summary>
		/// Setting read-in transmission number.
		/// </summary>
		public int xferCount ;
		/// <summary>
		/// Setting quiet mode enable/disable.
		/// </summary>
		[MarshalAs( UnmanagedType.U1)]
		public bool quietMode ;
		/// <summary>
		/// Continuous auto scanning mode enable/disable 
		/// when the document is auto-detect.
		/// </summary>
		public AUTOCONTINUOUSSCANPARAM autoContinuousScan ;
		/// <summary>
		/// Multifeed detection enable/disable.
		/// </summary>
		[MarshalAs( UnmanagedType.U1)]
		public bool multifeedDetect ;
		/// <summary>
		/// Barcode recognition enable/disable.
		/// </summary>
		public BARCODEPARAMETER detectBarcode ;
		///<summary>
		/// Patch code recognition enable/disable.
		/// </summary>
		public PATCHCODEPARAMETER detectPatchcode ;
		/// <summary>
		/// Slow down the speed when read in a image that has low resolution
		/// </summary>
		public LOWSPEEDMODEPARAM lowSpeedMode ;
		/// <summary>
		/// LikeITU-T-criteria or more accurate color conversion.
		/// </summary>
		public IMAGEQUALITYTYPE imageQualityType ;
		/// <summary>
		/// Profile created.
		/// </summary>
		[MarshalAs( UnmanagedType.U1)]
		public bool iccProfile ;
		/// <summary>
		/// Specifying the maximum number of threads.
		/// </summary>
		public UInt32 imageProcessingThreadMaxNum;//ADD for 2578
		/// <summary>
		/// Specifying the Restart Scan State.
		/// </summary>
		[MarshalAs( UnmanagedType.U1)]
		public bool isRestartScan;//ADD for 2578
	};

	/// <summary>
	/// 
	/// </summary>
	[StructLayout( LayoutKind.Sequential, CharSet = CharSet.Auto )]
	public struct AXIS_BOOL
	{
		[MarshalAs(UnmanagedType.U1)]
		public bool x ;					// 
		[MarshalAs(UnmanagedType.U1)]
		public bool y ;					// 
	};

	/// <summary>
	/// 
	/// </summary>
	[StructLayout( LayoutKind.Sequential, CharSet = CharSet.Auto )]
	public struct AXIS
	{
		/// <summary>
		/// Unsigned pair. Use AXIS_SIGNED where negative offsets are needed.
		/// </summary>
		public UInt32 x ;					// 
		public UInt32 y ;					// 
	};

	/// <summary>
	/// 
	/// </summary>
	[StructLayout( LayoutKind.Sequential, CharSet = CharSet.Auto )]
	public struct AXIS_SIGNED
	{
		public int x ;					// 
		public int y ;					// 
	};

	/// <summary>
	/// 
	/// </summary>
	[StructLayout( LayoutKind.Sequential, CharSet = CharSet.Auto )]
	public struct AUTOCOLORLEVELSUPPORT
	{
		/// <summary>
		/// Capability
		/// </summary>
		[MarshalAs(UnmanagedType.U1)]
		public bool cap;

		/// <summary>
		/// Automatic detection level of monochrome document.
		/// </summary>
		public PARAMETERRANGE monoColorDetectLevel;
		///<summary>
		/// Automatic detection level of gray document.
		/// </summary>
		public PARAMETERRANGE monoGrayDetectLevel;
	};

	/// <summary>
	/// 
	/// </summary>
	[StructLayout( LayoutKind.Sequential, CharSet = CharSet.Auto )]
	public struct BACKGROUNDREMOVALSUPPORT
	{
		/// <summary>
		/// Monochrome
		/// </summary>
		public SUPPORTADJUSTLEVEL blackAndWhite;
		/// <summary>
		/// Error Dispersion
		/// </summary>
		public SUPPORTADJUSTLEVEL errorDiffusion;
		/// <summary>
		/// Grayscale 
		/// </summary>
		public SUPPORTADJUSTLEVEL trueGray;
		/// <summary>
		/// Color
		/// </summary>
		public SUPPORTADJUSTLEVEL color24bit;
	};

	/// <summary>
	/// 
	/// </summary>
	[StructLayout( LayoutKind.Sequential, CharSet = CharSet.Unicode )]
	public struct DEVICESCANSIZES
	{
		/// <summary>
		/// Maximum possible scan width of this device in tenth inch.
		/// </summary>
		public Int32 width;
		/// <summary>
		/// Maximum possible scan height of this device in tenth inch
		/// </summary>
		public Int32 height;
	};


	/// <summary>
	/// 
	/// </summary>
	[StructLayout( LayoutKind.Sequential, CharSet = CharSet.Auto )]
	public struct BLANKREMOVALSUPPORT
	{
		/// <summary>
		/// capability
		/// </summary>
		[MarshalAs(UnmanagedType.U1)]
		public bool cap;
		/// <summary>
		/// 
		/// </summary>
		[MarshalAs(UnmanagedType.U1)]
		public bool blankRemovDef;
		/// <summary>
		/// 
		/// </summary>
		public int levelMax;
		/// <summary>
		/// 
		/// </summary>
		public int levelMin;
		/// <summary>
		/// 
		/// </summary>
		public int levelDef;
	};

	/// <summary>
	/// 
	/// </summary>
	[StructLayout( LayoutKind.Sequential, CharSet = CharSet.Auto )]
	public struct BREEDTHROUGHREMOVALSUPPORT
	{
		/// <summary>
		/// Monochrome
		/// </summary>
		public SUPPORTADJUSTLEVEL blackAndWhite;
		/// <summary>
		/// Error Dispersion
		/// </summary>
		public SUPPORTADJUSTLEVEL errorDiffusion;
		/// <summary>
		/// Grayscale 
		/// </summary>
		public SUPPORTADJUSTLEVEL trueGray;
		/// <summary>
		/// Color
		/// </summary>
		public SUPPORTADJUSTLEVEL color24bit;
	};

	/// <summary>
	/// Information for c# client.
	/// to represent a barcode information on the document
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct BARCODE_INFO
	{
		/// <summary>
		/// angle of barcode on document
		/// -179 degree to 180 degree, measured in tenths of a degree.1 decimal places.
		/// -989=UNKNOWN.
		/// </summary>
		[ MarshalAs( UnmanagedType.I2 ) ]
		public Int16 angle;
		/// <summary>
		/// identifier to define the type of barcode.
		/// </summary>
		public BARCODE_TYPE		type;	
		/// <summary>
		/// END OR DATA LAST STRING POSITION OF CONTENTS
		/// </summary>
		public SCANAREA area;
		/// <summary>
		/// byte size of the contents of this barcode.
		/// </summary>
		public UInt32	dataSize;
		/// <summary>
		/// pointer to the contents of this barcode.
		/// </summary>
		public IntPtr data;
	};

	/// <summary>
	/// 
	/// </summary>
	[StructLayout( LayoutKind.Sequential, CharSet = CharSet.Auto )]
	public struct BARCODESUPPORT
	{
		/// <summary>
		/// capability
		/// </summary>
		[MarshalAs(UnmanagedType.U1)]
		public bool cap;
		/// <summary>
		/// maximum retry times
		/// </summary>
		public byte retryMax;
		/// <summary>
		/// find up to maximum number of barcodes 
		/// </summary>
		public byte maxNum;
		/// <summary>
		/// number of supported barcode type.
		/// </summary>
		public byte supportedTypeNum;
		/// <summary>
		/// list of supported barcod type.
		/// </summary>
		[MarshalAs( UnmanagedType.ByValArray, SizeConst=(int)BARCODE_TYPE.BARCODE_TYPE_MAXNUM)]
		public BARCODE_TYPE[]	types;
	};


	/// <summary>
	/// Barcode direction to read.
	/// </summary>
	public enum BARCODE_DIRECTION : int{
		/// <summary>
		/// To read either in vertical or horizontal.
		/// </summary>
		BARCODE_AUTO,
		/// <summary>
		/// To read in vertical direction.
		/// </summary>
		BARCODE_VERTICAL,
		/// <summary>
		/// To read in horizontal direction.
		/// </summary>
		BARCODE_HORIZONTAL,
	};

	/// <summary>
	/// Barcode settings
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct BARCODEPARAMETER
	{
		/// <summary>
		/// enable to read barcode, using this setting:
		/// true: enable reading barcode and getting barcode information
		///		  from the api function.
		///		  Barcode will be shown in the image file (tiff) under SkyScan.
		/// false: disable reading barcodes.
		/// </summary>
		[MarshalAs(UnmanagedType.U1)] 
		public bool execute;
		/// <summary>
		/// Maximum number of barcodes to recognize.
		/// </summary>
		public byte maxNum;
		/// <summary>
		/// Barcode direction to read. see enum BARCODE_DIRECTION.
		/// </summary>
		public BARCODE_DIRECTION	searchDirection;
		/// <summary>
		/// Retry times of barcodes to recognize.
		/// </summary>
		public byte retryNum;
		/// <summary>
		/// enable to read barcode, using this setting:
		///	true: read barcode within specified imaging area.
		///	false: read barcode on the whole document.(not specified imaging area. )
		/// </summary>
		[MarshalAs(UnmanagedType.U1)] 
		public bool specifyArea;
		/// <summary>
		/// the imaging area settings.
		/// </summary>
		public SCANAREA area;
		/// <summary>
		/// enable to read codebar, using this setting:
		///	true: either to add or remove "start/stop" code from api data.
		///	false: not to add or remove anything.
		/// </summary>
		[MarshalAs(UnmanagedType.U1)]
		public bool addStartStopToCodabar;
		/// <summary>
		/// barcode types array which need to set.
		/// </summary>
		[MarshalAs( UnmanagedType.ByValArray, SizeConst=(int)BARCODE_TYPE.BARCODE_TYPE_MAXNUM)]
		public BARCODE_TYPE[] types;
		/// <summary>
		/// number of barcode types to set.
		/// the value can be set that:
		/// 0 &lt; typesNum &lt;= 15
		/// </summary>
		[MarshalAs( UnmanagedType.U2)]
		public UInt16 typesNum;

	};

	/// <summary>
	/// Barcode types.
	/// </summary>
	public enum BARCODE_TYPE : int{
		/// <summary>
		/// Undefined.
		/// </summary>
		UNKNOWN_BARCODE,
		/// <summary>
		/// Code 39.
		/// </summary>
		CODE39,
		/// <summary>
		/// Interleaved 25 (ITF).
		/// </summary>
		ITF,
		/// <summary>
		/// Code 128.
		/// </summary>
		CODE128,
		/// <summary>
		/// GS1-128.
		/// </summary>
		GS1_128,
		/// <summary>
		/// Codabar.
		/// </summary>
		CODABAR,
		/// <summary>
		/// UPC-A.
		/// </summary>
		UPCA,
		/// <summary>
		/// UPC-E.
		/// </summary>
		UPCE,
		/// <summary>
		/// JAN-8.
		/// </summary>
		JAN8,
		/// <summary>
		/// JAN-13.
		/// </summary>
		JAN13,
		/// <summary>
		/// QRcode.
		/// </summary>
		QR,
		/// <summary>
		/// Data Matrix.
		/// </summary>
		DATAMATRIX,
		/// <summary>
		/// PDF417.
		/// </summary>
		PDF417,
		/// <summary>
		/// CODE 93.
		///		Some devices do not support it. 
		///		When enable to detect this barcode, use QueryDeviceCapabilities().
		/// </summary>
		CODE93,
		/// <summary>
		/// CHINESE CODE.
		///		Some devices do not support it. 
		///		When enable to detect this barcode, use QueryDeviceCapabilities().
		/// </summary>
		CHINESECODE,	
		/// <summary>
		/// 15,maximum barcode types among device array in this api.
		/// </summary>
		BARCODE_TYPE_MAXNUM,//maxnum barcode type in array
	};
	
	/// <summary>
	/// barcode output informaiton.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct BARCODE_OUTPUT {
		/// <summary>
		/// number of barcode information array.
		/// </summary>
		public Byte num;
		/// <summary>
		/// pointer to array of barcode details including barcode strings
		/// 1D Barcode: use BARCODE_INFO
		/// 2D Barcode: use BARKODE_INFO_ARRAY
		/// </summary>
		public IntPtr  infoArray;
	};

	/// <summary>
	/// 
	/// </summary>
	[StructLayout( LayoutKind.Sequential, CharSet = CharSet.Unicode )]
	public struct BS_PUSHSCAN_PARAMETERS
	{
  		/// <summary>
  		/// CharSet.Unicode only affects string fields, and none are declared here. The layout
  		/// depends only on the sizes of the SKEYINFO types.
  		/// </summary>
  		public SKEYINFO_SCANEVENT   scanButtonType;
  		public SKEYINFO_SCANTIMING  scanTiming;
  		public SKEYINFO_DUPLEXTYPE  duplexType;
  		public SKEYINFO_RESOLUTION  resolution;
  		public SKEYINFO_COLORTYPE   colorType;
  		public SKEYINFO_PAPERTYPE   paperType;
  		public SKEYINFO_SETTINGVALUE brightness;
  		public SKEYINFO_SETTINGVALUE contrast;
  		public SKEYINFO_SETTINGSWITCH autocrop;
  		public SKEYINFO_FILETYPE    fileType;
  		public SKEYINFO_SETTINGSWITCHVALUE blankRemoval;
  		public SKEYINFO_SETTINGSWITCH bleedThroughtRemove;
  		public SKEYINFO_DOCROTATE   orient;
  		public SKEYINFO_SETTINGSWITCH deskew;
  		public SKEYINFO_SETTINGSWITCHVALUE backgroundRemove;
  		public SKEYINFO_SETTINGSWITCH moireRemoval;
  		public SKEYINFO_ADJUSTMARGIN adjustMargin;
	};

	/// <summary>
	/// Patch Code types.
	/// </summary>
	public enum PATCHCODE_TYPE : int{
		/// <summary>
		/// Undefined.
		/// </summary>
		PATCHCODE_NONE,
		/// <summary>
		/// maximum Patch Code types among device array in this api.
		/// </summary>
		PATCHCODE_TYPE_MAXNUM,				
	};

	/// <summary>
	/// Patch Code settings 
	/// </summary>
	[StructLayout( LayoutKind.Sequential, CharSet = CharSet.Auto )]
	public struct PATCHCODEPARAMETER
	{
		/// <summary>
		/// enable to read Patch code, using this setting:
		/// true: enable reading patch code and getting patch code information
		///		  from the api function.
		///		  patch code will be shown in the image file (tiff) under SkyScan.
		/// false: disable reading patch code.
		/// </summary>
		[MarshalAs(UnmanagedType.U1)]
		public bool execute;
		/// <summary>
		/// patch code type array which need to set.
		/// </summary>
		[MarshalAs( UnmanagedType.ByValArray, SizeConst=(int)PATCHCODE_TYPE.PATCHCODE_TYPE_MAXNUM)]
		public PATCHCODE_TYPE[] types;
	};

	/// <summary>
	/// 
	/// </summary>
	[StructLayout( LayoutKind.Sequential, CharSet = CharSet.Auto )]
	public struct PATCHCODESUPPORT
	{
		/// <summary>
		/// capability
		/// </summary>
		[MarshalAs(UnmanagedType.U1)]
		public bool cap;
		/// <summary>
		/// list of supported Patch code type.
		/// </summary>
		[MarshalAs( UnmanagedType.ByValArray, SizeConst=(int)PATCHCODE_TYPE.PATCHCODE_TYPE_MAXNUM)]
		public PATCHCODE_TYPE[] types;
	};

	/// <summary>
	/// Nested inline in BS_ADVANCEDSCAN. The order of its fields and their sizes, one byte for each
	/// U1 bool, must stay in step with the native struct.
	/// </summary>
	[StructLayout( LayoutKind.Sequential, CharSet = CharSet.Auto )]
	public struct CARDMODEPARAM
	{
		[MarshalAs(UnmanagedType.U1)]
		public bool execute;					// 
	  /// <summary>
	  /// margeType keeps its spelling because the marshaller matches fields by position, not by
	  /// name, but managed callers refer to it by this name.
	  /// </summary>
	  public IMAGEMERGETYPE margeType;
	  [MarshalAs(UnmanagedType.U1)]
		public bool invertBack;					// 
	  public IMAGEORIENTATION rotationAngle;
	};

}
