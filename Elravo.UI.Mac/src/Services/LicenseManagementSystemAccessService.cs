/*
 * Sends an end user's consent result to the license management library, but only after two gates
 * pass. First, the UI culture must match a supported document language suffix, which is
 * substituted into the caller's document ID format. Second, a transfer permission check for the
 * current region must return JSON whose EULAtoJapan value does not contain "false". Only then are
 * connection parameters chosen, a ClientInfo filled and LAMgmt.SendAsync called, and its boolean
 * is returned. If either gate fails, the method returns false without sending.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading.Tasks;

using Norvirex;

using LAMgmtLib;

using Elravo.Common.Log;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Services;

public class LicenseManagementSystemAccessService : ILicenseManagementSystemAccessService
{
    // Japan 転送許可判定 ローカル言語判定用取得文言
    private List<string> DocumentLangSuffixList = new List<string>() { "en-US", "da", "de", "en-GB", "es", "fi", "fr", "fr-CA", "it", "ja", "ko", "nl", "no", "pt-PT", "pt-BR", "ru", "sv", "zh", "zh-TW" };

    // Japan 転送許可判定・判定結果
    [DataContract]
    private class TransferPermitCheckerResult
    {
        /// <summary>
        /// The DataMember names must match the JSON keys of the check response; only
        /// TransferPermitFlg is read afterwards.
        /// </summary>
        [DataMember(Name = "TransferPermitFlg")]
        public TransferPermitFlg TransferPermitFlg { get; set; }

        [DataMember(Name = "JudgeCountryMethod")]
        public string JudgeCountryMethod { get; set; }

        [DataMember(Name = "Version")]
        public string Version { get; set; }

        [DataMember(Name = "UserCountry")]
        public string UserCountry { get; set; }
    }

    // Japan 転送許可判定・判定結果内・転送許可
    [DataContract]
    private class TransferPermitFlg
    {
        [DataMember(Name = "EULAtoJapan")]
        public string EULAtoJapan { get; set; }
    }

    private int GetDocumentLangSuffixNum
    {
        get
        {
            return DocumentLangSuffixList.Count;
        }
    }

    private string GetDocumentLangSuffix(System.Globalization.CultureInfo cultureInfo)
    {
        try
        {
            // First tries an exact, case-sensitive match on the full culture name, such as "fr-CA"
            // or "pt-BR".
            var suffix = DocumentLangSuffixList.Find(c => c == cultureInfo.Name);

            if (suffix == null)
            {
                // Falls back to the language part alone, compared case-insensitively. Example:
                // "de-AT" gives "de". "en-AU" finds nothing, because the list holds only "en-US"
                // and "en-GB", and so it throws.
                var suffix2 = DocumentLangSuffixList.Find(c => c.ToLower() == cultureInfo.Name.Split('-')[0].ToLower());

                if (suffix2 == null)
                {
                    // Thrown only to reach the catch below, which logs the culture and returns an
                    // empty string.
                    throw new System.NotSupportedException();
                }

                return suffix2;
            }

            return suffix;
        }
        catch (System.NotSupportedException)
        {
            // Wait blocks this synchronous method until the log write completes.
            LogOutput.LogWriteAsync(LogOutput.Event.Error, $"cultureInfo is not spported ", 1, null, obj: LogOutput.ObjectContainer(cultureInfo)).Wait();

            // An empty result makes SendAsync return false before any network call.
            return string.Empty;
        }
        catch (System.Exception e)
        {
            LogOutput.LogWriteAsync(LogOutput.Event.Error, $"GetDocumentLangSuffix is failed by " + e.ToString()).Wait();

            return string.Empty;
        }
    }

    /// <param name="DocumentIDFormat"> SupportedApprovalList.txt</param>
    /// <param name="concentDate">エンドユーザーが同意した日時（LMSプロセスが開始終了前に、コンセントのログを残す）</param>
    public async Task<bool> SendAsync(string clientID, string clientBranchID, string DocumentIDFormat, LMSResult lmsResult, System.DateTime concentDate, string modelName, string applcationID = "PS_MAC_iPrintAndScan", bool useTestServer = true)
    {
        // ドキュメントIDの設定
        var documentLangSuffix = GetDocumentLangSuffix(System.Globalization.CultureInfo.CurrentUICulture);

        if (string.IsNullOrEmpty(documentLangSuffix))
        {
            return false;
        }

        // The suffix fills the {0} placeholder; for example, "DOC_{0}" with "ja" gives "DOC_ja". A
        // format without a placeholder comes back unchanged.
        string DocumentID = string.Format(DocumentIDFormat, documentLangSuffix);

        await LogOutput.LogWriteAsync(LogOutput.Event.Info, $"In SendAsync [{clientID} - {clientBranchID} - {DocumentID} - {lmsResult.ToString()} - {concentDate} - {modelName}- {applcationID}]").ConfigureAwait(false);

        TransferPermitChecker transferPermitChecker = new TransferPermitChecker(null);

        // The region comes from CurrentCulture while the document language comes from
        // CurrentUICulture, so the two can differ.
        var currentRegion = new System.Globalization.RegionInfo(System.Globalization.CultureInfo.CurrentCulture.LCID);
        transferPermitChecker.UseTestServer = useTestServer;
        var responses = await transferPermitChecker.GetAsync(currentRegion.TwoLetterISORegionName, "https://check-transfer.example/api/ActCheckTransfer", "<TRANSFER_CHECK_API_KEY>", 3).ConfigureAwait(false);
        // Item1 of the returned tuple holds the JSON text parsed below.
        var response_jsonString = responses.Item1;

        using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(response_jsonString)))
        {
            DataContractJsonSerializer ds = new DataContractJsonSerializer(typeof(TransferPermitCheckerResult));

            var jsonRes = (TransferPermitCheckerResult)ds.ReadObject(stream);

            // A null result, a missing flag or any value containing "false" stops here. The test
            // is case-sensitive: "true" passes and "false" stops.
            if ((jsonRes?.TransferPermitFlg?.EULAtoJapan ?? "false").Contains("false"))
            {
                await LogOutput.LogWriteAsync(LogOutput.Event.Warning, $"Out SendAsync [EULAtoJapan : {jsonRes?.TransferPermitFlg?.EULAtoJapan}").ConfigureAwait(false);

                return false;
            }
        }

        // Both parameter sets use the machine name as the device ID.
        Parameters productionParam = new Parameters()
        {
            GlobalDeviceEndpoint = "global.azure-devices-provisioning.net",//ユーザーからアプリ情報
            Id = System.Environment.MachineName,//固有ID（PC名）
            IdScope = "<PRODUCTION_ID_SCOPE>",
            PrimaryKey = "<PRODUCTION_PRIMARY_KEY>"
        };
        Parameters stagingParam = new Parameters()
        {
            GlobalDeviceEndpoint = "global.azure-devices-provisioning.net",
            Id = System.Environment.MachineName,
            IdScope = "<STAGING_ID_SCOPE>",
            PrimaryKey = "<STAGING_PRIMARY_KEY>"
        };

        // useTestServer picks between the two parameter sets; the same flag was also set on the
        // permit checker above.
        LAMgmt lAMgmt = new LAMgmt(useTestServer ? productionParam : stagingParam, new LicenseManagementSystemAccessService.Logger());//ILogger
        //ユーザー情報
        ClientInfo clientInfo = new ClientInfo()
        {
            CLIENT_ID = clientID,// e.g. S123456
            CLIENT_BRANCH_ID = clientBranchID,            // e.g. S123456_EMP01
            CONSENT_DOCUMENT_ID = DocumentID,//e.g. T93456789
            CONSENT_RESULT_FLG = lmsResult == LMSResult.OK, // LMSResult.OK ? true : false
            CONSENT_UTC_DATE = concentDate,
            PRODUCT_SERIES_NAME = modelName,     // e.g. TG7622DW
            APPLICATION_ID = applcationID               // e.g. PS_MAC_iPrintAndScan
        };

        // Returns a success flag and a registration result; the result's status and error fields
        // are logged before the flag is returned.
        var (result, regResult) = await lAMgmt.SendAsync(clientInfo).ConfigureAwait(false);

        await LogOutput.LogWriteAsync(LogOutput.Event.Info, $"Out SendAsync [{result} - {regResult.Status} {regResult.ErrorCode}{regResult.ErrorMessage}").ConfigureAwait(false);
        return result;
    }

    /// <summary>
    /// Adapts the library's ILogger to LogOutput, writing each message synchronously at Success
    /// level.
    /// </summary>
    class Logger : ILogger
    {
        public void Write(string dbgMessage)
        {
            LogOutput.LogWriteAsync(LogOutput.Event.Success, "In LAMgmt Lib [" + dbgMessage + "]").Wait();
        }
    }
}
