/*
 * Shared enums and callback interfaces for data control. Several enums carry later members with
 * explicit numbers, and some of those alias an existing value. Each callback interface has one
 * method that receives a DataControlServiceResult together with a list or an image.
 */
using System.Collections.Generic;

namespace Norvirex.AppDevKit.DataControl
{
    public enum DataControlState
    {
        Success                                 = 0x00,
        ErrorNoSession                          = 0x01,       // セッションが開始されていない
        ErrorCancel                             = 0x02,       // ユーザによって途中でキャンセルされた
        ErrorNotSupportDevice                   = 0x03,       // 本APIでは、対象デバイスを扱えない
        ErrorNotSupportFileType                 = 0x04,       // 指定されたファイルフォーマットは対象外
        ErrorConnectionFailure                  = 0x05,       // 接続に失敗した
        ErrorUnavailableFunction                = 0x06,       // 利用できない機能が呼ばれた
        ErrorInvalidParam                       = 0x07,       // 不正なパラメータが渡されている
        ErrorFileWrite                          = 0x08,       // ファイルの保存に失敗した
        ErrorOthers                             = 0x09,       // その他のエラー
        ErrorBadRequest                         = 0x0A,       // リクエスト処理結果エラー
        ErrorAuthenticationFailure              = 0x0B,       // MFPとの認証が失敗した
        ErrorDeviceIsNotFound                   = 0x0C,       // デバイスが見つからない（MFPの電源が落ちている。または、ケーブルが抜けているなど）
        ErrorSystemInterfaceAccessFailure       = 0x0D,       // System Interface へのアクセス失敗
        InProcessing                            = 0x0E,       // 処理中
        ErrorDeviceIsBusy                       = 0x0F,        // デバイスがビジー状態
        // Named by Elravo.ADK (037/048) and not held above
        AuthenticationFailure = ErrorAuthenticationFailure,
        /// <summary>
        /// 16 is a separate state from ErrorDeviceIsBusy (0x0F), so checks for busy must test both.
        /// </summary>
        BusyError = 16,
        FaxRxInfoListAccessAccessingFileError = 17,
        FaxRxInfoListAccessCodecOpenError = 18,
        FaxRxInfoListAccessFileFormatError = 19,
        FaxRxInfoListAccessImageTransformError = 20,
        FaxRxInfoListAccessInvalidParameter = 21,
        FaxRxInfoListAccessIoFileError = 22,
        FaxRxInfoListAccessNotEnoughMemory = 23,
        FaxRxInfoListAccessNotFound = 24,
        FaxRxInfoListAccessServerBusy = 25,
        FaxRxInfoListAccessServerError = 26,
        FaxRxInfoListAccessTargetNotFound = 27,
        GroupDialAccessingDeviceFileErrorError = 28,
        PersonalDialAccessingDeviceFileErrorError = 29,
        Timeout = 30,
        // 037's ADKDataControl names the page results so: SUCCESS is Success; a page that comes after a cancel was asked for
        SUCCESS = Success,
        /// <summary>
        /// 31 continues the numbering after Timeout (30).
        /// </summary>
        CANCEL_ALREADY = 31,
    };

    public enum DataControlFunction
    {
        GetPhoneBook,
        GetReceivedFax,
        ChangeReceivedFaxState,
        GetPbxSymbol,
        GetPauseSymbol,
        // Named by Elravo.ADK (037/048) and not held above
        Copy = 5,
        DocumentBox = 6,
        /// <summary>
        /// Fax aliases GetReceivedFax (1) and compares equal to it.
        /// </summary>
        Fax = GetReceivedFax,
        Ifax = 7,
        Unspecified = 8,

    };

    /// <summary>
    /// OneTouch, Speed and All are implicitly 0, 1 and 2. OneTouch is the default book for Dial and
    /// GroupDial.
    /// </summary>
    public enum PhoneBookType
    {
        OneTouch,       // ワンタッチ単体
        Speed,          // 短縮単体
        All,             // ワンタッチ & 短縮一括
        // Named by Elravo.ADK (037/048) and not held above
        Abbreviated = 3,
        Unknown = 4,

    };

    public enum FaxIsRead
	{
        Unread = 0,
        Read = 1,
        NotSupported = 2,
        // Named by Elravo.ADK (037/048) and not held above
        Unknown = 3,

	}

    public interface GetPersonalDialListCallback
    {
        void GetPersonalDialListCallback(DataControlServiceResult result, List<Dial> personalDials);
    }

    public interface GetGroupDialListCallback
    {
        void GetGroupDialListCallback(DataControlServiceResult result, List<GroupDial> groupDials);
    }

    public interface GetReceivedFaxListCallback
    {
        void GetReceivedFaxListCallback(DataControlServiceResult result, List<FaxRxInfo> faxLists);
    }

    public interface SetFaxReadStateCallback
    {
        void SetFaxReadStateCallback(DataControlServiceResult result, List<FaxRxInfo> updateLists);
    }

    public interface GetFaxImageCallback
    {
        void GetFaxImageCallback(DataControlServiceResult result, ReceivedFaxImage image);
    }
}
