/*
 * Serves as the base contract for cloud processor server responses. Every derived response
 * inherits errorCode and errorDetail, and CPErrorInfo resolves that pair through a two-level
 * table, first by code group and then by detail code, into a CPErrorInfo value. GetFromJson
 * deserializes a JSON string into any data-contract type T.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;

namespace Elravo.Libraries.Common
{
    /// <summary> クラウドプロセッサ鯖からのレスポンスの基底クラス </summary>
    [DataContract()]
    public class CPResponseBase
    {
        /// <summary> エラーコード </summary>
        [DataMember()]
        public string errorCode { get; set; }
        /// <summary> エラー詳細 </summary>
        [DataMember()]
        public string errorDetail { get; set; }

        /// <summary> CP鯖から返送されたエラーコード＆エラー詳細から逆引きしたら出て来る、解釈済みのCPエラー情報 </summary>
        public CPErrorInfo CPErrorInfo
        {
            get
            {
                // Starts from OtherError, so any pair the tables don't recognize resolves to it
                // rather than to null or an exception.
                var info = CPErrorInfo.OtherError;

                // A missing field, or an unknown group such as "07", returns OtherError before the
                // inner lookup. Checking errorDetail for null here also keeps the ContainsKey call
                // below from throwing.
                if ( errorCode is null || errorDetail is null || !errInfoDic.ContainsKey( errorCode ) )
                {
                    return info;
                }

                var detail = errInfoDic[errorCode];

                // Example: errorCode "02" with errorDetail "005" yields
                // ArgumentError_InvalidFileId, while "02" with "008" falls through and keeps
                // OtherError.
                if ( detail.ContainsKey( errorDetail ) )
                {
                    info = detail[errorDetail];
                }

                return info;
            }
        }

        /// <summary>
        /// JSONデータからデシリアライズします
        /// </summary>
        public static T GetFromJson<T>( string jsonString )
        {
            // Builds a new serializer for T on each call. JSON fields absent from the input leave
            // the matching members at their defaults, and malformed JSON makes ReadObject throw.
            var serializer = new DataContractJsonSerializer( typeof(T) );
            // The string is encoded as UTF-16 bytes. The JSON reader recognizes UTF-16 as well as
            // UTF-8, so the bytes decode without a separate encoding setting.
            var stream = new MemoryStream( Encoding.Unicode.GetBytes( jsonString ) );
            return (T)serializer.ReadObject( stream );
        }

        // ///////////////////////////////////////////////////////////////////////////////////////////
        #region ■■■■■ Private Static Fields ■■■■■
        // エラーコードとは、CP鯖から返送された、定義済みのエラーコードのこと。
        // 定義には定義に沿った名前のエラーIDがいるが（CPJobCommandError.XXX）、これとも対応が必要。
        // ややこしいので、こんな方法でも定義の「エラーコードと対応するエラーID」を管理することに。
        static Dictionary<string, CPErrorInfo> errCode00Dic = new Dictionary<string, CPErrorInfo>()
        {
            {"000", CPErrorInfo.Success}, // 正常終了
        };
        /// <summary>
        /// Group "01" means the job is still running, so "01"/"000" maps to InProgress rather than
        /// to an error.
        /// </summary>
        static Dictionary<string, CPErrorInfo> errCode01Dic = new Dictionary<string, CPErrorInfo>()
        {
            {"000", CPErrorInfo.InProgress}, // 実行中
        };
        /// <summary>
        /// Argument-error group. Detail codes 008 to 010 have no entry, so they resolve to
        /// OtherError.
        /// </summary>
        static Dictionary<string, CPErrorInfo> errCode02Dic = new Dictionary<string, CPErrorInfo>()
        {
            {"000", CPErrorInfo.ArgumentError_InvalidInput}, // 入力値が不正
            {"001", CPErrorInfo.ArgumentError_RequiredInput}, // 必須入力値が未入力
            {"002", CPErrorInfo.ArgumentError_NoService}, // 変換先のサービスがインストールされていない
            {"003", CPErrorInfo.ArgumentError_IsNotSupportedUploadFileFormat}, // アップロードファイルの形式が未サポート
            {"004", CPErrorInfo.ArgumentError_UpperLimitOverOfUploadedFileSize}, // アップロードファイルのファイルサイズが規定の上限値を超えている
            {"005", CPErrorInfo.ArgumentError_InvalidFileId}, // ファイルIDが不正
            {"006", CPErrorInfo.ArgumentError_InvalidConvertId}, // 変換IDが不正
            {"007", CPErrorInfo.ArgumentError_UpperLimitOverOfSeparatedDataSize}, // 分割データのデータサイズが規定の上限値を超えている
            {"011", CPErrorInfo.ArgumentError_OfficeFileSizeCapabilityError}, // アップロードされたファイルのサイズがファイル能力値以上である。
            {"012", CPErrorInfo.ArgumentError_OfficePageNumberCapabilityError}, // アップロードされたファイルの枚数がファイル能力値以上である。
        };

        /// <summary>
        /// Conversion failures tied to the uploaded document itself, such as password or read
        /// protection, or output with no pages.
        /// </summary>
        static Dictionary<string, CPErrorInfo> errCode03Dic = new Dictionary<string, CPErrorInfo>()
        {
            {"000", CPErrorInfo.ConvertError_InternalError}, // 内部エラー
            {"001", CPErrorInfo.ConvertError_CanNotOpenFile}, // ファイルオープンエラー
            {"002", CPErrorInfo.ConvertError_PasswordProtection}, // パスワード保護ファイル
            {"003", CPErrorInfo.ConvertError_ReadProtection}, // 読み取り保護ファイル
            {"004", CPErrorInfo.ConvertError_UserAuthority}, // アクセス権保護ファイル
            {"005", CPErrorInfo.ConvertError_NoPage}, // ページなし（白紙）
        };

        static Dictionary<string, CPErrorInfo> errCode04Dic = new Dictionary<string, CPErrorInfo>()
        {
            {"000", CPErrorInfo.WarningError}, // 警告エラー
        };

        /// <summary>
        /// This group starts at "001", so a "05"/"000" pair has no entry and resolves to
        /// OtherError.
        /// </summary>
        static Dictionary<string, CPErrorInfo> errCode05Dic = new Dictionary<string, CPErrorInfo>()
        {
            {"001", CPErrorInfo.ApplicationException_EngineBootFailure}, // 起動失敗
            {"002", CPErrorInfo.ApplicationException_InvalidPageSetting}, // 対象ページ指定が不正
            {"003", CPErrorInfo.ApplicationException_IsDeletedHistoryData}, // 対象の履歴データが削除されている
            {"004", CPErrorInfo.ApplicationException_ConvertedFileDoesNotExist}, // 変換済みファイルがない
            {"005", CPErrorInfo.ApplicationException_UploadedFileRegistered}, // アップロードファイルが登録されていない
            {"006", CPErrorInfo.ApplicationException_EndOfData}, // 最後のデータを送信済み
        };

        static Dictionary<string, CPErrorInfo> errCode40Dic = new Dictionary<string, CPErrorInfo>()
        {
            {"000", CPErrorInfo.InternalError}, // 内部エラー
        };

        static Dictionary<string, CPErrorInfo> errCode50Dic = new Dictionary<string, CPErrorInfo>()
        {
            {"000", CPErrorInfo.OfficeToJpegError}, // office to jpegエラー
        };

        /// <summary>
        /// Group "99" marks server maintenance. A new group needs both a detail table like these
        /// and an entry in errInfoDic, or CPErrorInfo never sees it.
        /// </summary>
        static Dictionary<string, CPErrorInfo> errCode99Dic = new Dictionary<string, CPErrorInfo>()
        {
            {"000", CPErrorInfo.ForSorryServer}, // 現在サーバを保守中です
        };
        /// <summary> エラーコードと定義エラーIDの対応辞書 </summary>
        static Dictionary<string, Dictionary<string, CPErrorInfo>> errInfoDic
            = new Dictionary<string, Dictionary<string, CPErrorInfo>>()
        {
            {"00", errCode00Dic},
            {"01", errCode01Dic},
            {"02", errCode02Dic},
            {"03", errCode03Dic},
            {"04", errCode04Dic},
            {"05", errCode05Dic},
            {"40", errCode40Dic},
            {"50", errCode50Dic},
            {"99", errCode99Dic},
        };
        #endregion Private Static Fields


    }
}
