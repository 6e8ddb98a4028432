/*
 * Wraps a cloud conversion service behind one HttpClient created when the object is constructed.
 * The client details come either from client information resolved through RDI or from a
 * CPClientInfo passed in. GetCapability asks the service for its limits and builds a
 * ConvertCapability from them. Analyze and Convert hash the source file through the resolved
 * IFileIO, then hand the parameters, client, token and hash to the accessor instance before
 * running the step. Every public operation rethrows failures as ElravoCoreException, and the
 * shared client is released by Dispose.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

using Elravo.Libraries.Common;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Common.Base;
using Elravo.Common.DI;
using Elravo.Common.ExecutionEnvironment;


namespace Elravo.Libraries.Common.Converter {
  public class ServerConverter : DisposableBase {

    /// <summary>
    /// Created once in either constructor and used by every request; Dispose releases it.
    /// </summary>
    private HttpClient httpClient;
    bool disposed = false;
    /// <summary>
    /// Resolved in both constructors; Analyze and Convert use it to hash the source file.
    /// </summary>
    IFileIO fileio;

    /// <summary>
    /// IClientInfoHandlerで疎通情報を設定するコンストラクタ
    /// </summary>
    public ServerConverter(IWebProxy proxy = null, ServerType serverType = ServerType.Release) {
      // Without a registered IClientInfoHandler the constructor throws before creating anything,
      // so fileio and httpClient are only set on this path.
      if (RDI.IsRegistered<IClientInfoHandler>()) {
        fileio = RDI.Resolve<IFileIO>();
        var clientInfoHandler = RDI.Resolve<IClientInfoHandler>();
        // The handler's OS, culture, vendor, app and MAC details are gathered into the
        // CPClientInfo passed to GetHttpClient.
        var cpClientInfo = new CPClientInfo(clientInfoHandler.OS,
                                            clientInfoHandler.Culture,
                                            clientInfoHandler.OSVersion,
                                            clientInfoHandler.Vender,
                                            clientInfoHandler.AppName,
                                            clientInfoHandler.AppVersion,
                                            clientInfoHandler.MacAddress);

        httpClient = CloudProcessorAccessor.GetHttpClient(cpClientInfo,
                                                          proxy,
                                                          3600000,
                                                          serverType);
      }
      else {
        throw new ElravoCoreException("IClientInfoHandler should be registerd to use ServerConverter",
                                     ElravoCoreErrorCode.Element | ElravoCoreErrorCode.NotInitialized);
      }


    }
    /// <summary>
    /// 疎通情報を渡すコンストラクタ
    /// </summary>
    public ServerConverter(CPClientInfo clientInfo,
                            IWebProxy proxy = null, ServerType serverType = ServerType.Release) {

      // Unlike the other constructor, this one needs no IClientInfoHandler registration, only an
      // IFileIO.
      fileio = RDI.Resolve<IFileIO>();
      httpClient = CloudProcessorAccessor.GetHttpClient(clientInfo,
                                                          proxy,
                                                          3600000,
                                                          serverType);

    }


    /// <summary>
    /// 変換可能なファイルタイプと変換可能なサイズ・ページ数を取得する
    /// </summary>
    public async Task<ConvertCapability> GetCapability(CancellationTokenSource cts) {
      try {

        var capability = await CloudProcessorAccessor.GetCapability(httpClient, cts.Token)
                                                     .ConfigureAwait(false);

        // 戻り値作成（変換可能なファイルタイプ）
        var documentFileTypes = new List<DocumentFileType>();
        // A family counts as convertible only when the service returns both its page limit and its
        // size limit. Word, Excel and PowerPoint each add their plain and X types together, while
        // PDF adds a single entry.
        if (capability.wordMaxPage != null && capability.wordMaxSize != null) {
          documentFileTypes.Add(DocumentFileType.Word);
          documentFileTypes.Add(DocumentFileType.WordX);
        }

        if (capability.excelMaxPage != null && capability.excelMaxSize != null) {
          documentFileTypes.Add(DocumentFileType.Excel);
          documentFileTypes.Add(DocumentFileType.ExcelX);
        }

        if (capability.powerpointMaxPage != null && capability.powerpointMaxSize != null) {
          documentFileTypes.Add(DocumentFileType.Powerpoint);
          documentFileTypes.Add(DocumentFileType.PowerpointX);
        }

        if (capability.pdfMaxPage != null && capability.pdfMaxSize != null) {
          documentFileTypes.Add(DocumentFileType.Pdf);
        }
        // The image types are fixed to TIFF and PDF, whatever the service returns.
        var imageFileTypes = new List<ImageFileType>
        {
            ImageFileType.Tiff,
            ImageFileType.Pdf,
        };
        var supportedConvertFileType = new SupportedConvertFileType(documentFileTypes, imageFileTypes);

        // CreateConvertCapability parses every limit; a missing family limit is read as 0, while a
        // non-numeric value, or a missing overall limit, throws here and ends up in the catch below.
        var convertCapability = this.CreateConvertCapability(capability, supportedConvertFileType);

        return convertCapability;
      }
      catch (Exception e) {
        // Every failure, including cancellation through cts, reaches the caller as a
        // ElravoCoreException.
        throw ElravoCoreException.ConvertToElravoCoreException(e);
      }
    }

    /// <summary>
    /// 変換可能サイズ上限のオブジェクト作成　
    /// </summary>
    ConvertCapability CreateConvertCapability(CPGetCapabilityResponse cpCapability,
                                              SupportedConvertFileType supportedFileTypes) {


      // The overall limits and searchpdfMaxPage go straight through int.Parse, while the family
      // limits go through ParseFamilyLimit. Example: excelMaxPage "10" with a null excelMaxSize
      // leaves Excel out of the supported list, yet gives excelMaxPage 10 and excelMaxSizeKb 0.
      return new ConvertCapability {
        SupportedFileType = supportedFileTypes,
        maxSize = int.Parse(cpCapability.maxSize),
        maxPage = int.Parse(cpCapability.maxPage),
        wordMaxSizeKb = ParseFamilyLimit(cpCapability.wordMaxSize),
        wordMaxPage = ParseFamilyLimit(cpCapability.wordMaxPage),
        excelMaxSizeKb = ParseFamilyLimit(cpCapability.excelMaxSize),
        excelMaxPage = ParseFamilyLimit(cpCapability.excelMaxPage),
        powerpointMaxSizeKb = ParseFamilyLimit(cpCapability.powerpointMaxSize),
        powerpointMaxPage = ParseFamilyLimit(cpCapability.powerpointMaxPage),
        pdfMaxSizeKb = ParseFamilyLimit(cpCapability.pdfMaxSize),
        pdfMaxPage = ParseFamilyLimit(cpCapability.pdfMaxPage),
        searchpdfMaxPage = int.Parse(cpCapability.searchpdfMaxPage)
      };
    }

    /// <summary>
    /// Parses a per-family limit; a family the service leaves out reads as 0.
    /// </summary>
    private static int ParseFamilyLimit(string value) {
      // Non-null text still goes through int.Parse, so "12a" throws a FormatException.
      return value == null ? default(int) : int.Parse(value);
    }

    /// <summary>
    /// 解析
    /// </summary>
    public async Task<Tuple<int, List<ExcelPrinterSetting>>> Analyze(ConvertParam param, CancellationToken token) {
      try {

        // The parameters, client, token and hash are set on the instance before Analyze runs. The
        // source file is hashed again on every call.
        var ins = CloudProcessorAccessor.GetInstance();
        var psHash = fileio.CalucHash(param.SrcFile);
        ins.SetParams(param, httpClient, token, psHash);
        var analyzeResult = await ins.Analyze().ConfigureAwait(false);

        // A null analysis result gives 0 pages and a null Excel list instead of an error.
        return new Tuple<int, List<ExcelPrinterSetting>>(analyzeResult?.TotalPages ?? 0, analyzeResult?.ExcelInfoList);

      }
      catch (Exception e) {
        throw ElravoCoreException.ConvertToElravoCoreException(e);
      }
    }


    /// <summary>
    /// サーバ変換
    /// </summary>
    public async Task<ConvertResult> Convert(ConvertParam param,
                                             Action<ConvertCallbackResult> callback,
                                             CancellationTokenSource cts,
                                             ExcelPrinterSetting excelInfo = null) {
      try {

        // Same setup as Analyze, except that the token comes from cts.
        var ins = CloudProcessorAccessor.GetInstance();
        var psHash = fileio.CalucHash(param.SrcFile);
        ins.SetParams(param, httpClient, cts.Token, psHash);
        // Progress reaches the caller through callback, and excelInfo is forwarded when it is
        // given.
        var fileList = await ins.Convert(callback,
                                         null,
                                         excelInfo).ConfigureAwait(false);

        // The result carries only the file list returned by the conversion.
        return new ConvertResult() { FileList = fileList };

      }
      catch (Exception e) {
        throw ElravoCoreException.ConvertToElravoCoreException(e);
      }
    }

    /// <summary>
    /// Wordの印刷可能ファイルか
    /// </summary>
    /// <returns>印刷可能ファイルならRodemCoreErrorCode.OkがReturn</returns>
    public async Task<ElravoCoreErrorCode> CanOpen(string srcFile, CancellationTokenSource cts, string password = null) {
      try {
        // Returns Common | Ok without reading srcFile, cts or password.
        return await System.Threading.Tasks.Task.FromResult(ElravoCoreErrorCode.Common | ElravoCoreErrorCode.Ok).ConfigureAwait(false);
      }
      catch (Exception e) {
        throw ElravoCoreException.ConvertToElravoCoreException(e);
      }
    }

    /// <summary>
    /// 文書の印刷可能ファイルか
    /// </summary>
    /// <returns>印刷可能ファイルならRodemCoreErrorCode.OkがReturn</returns>
    public async Task<ElravoCoreErrorCode> IsPrintPermitted(string srcFile, CancellationTokenSource cts, string password = null) {
      try {

        // Like CanOpen, returns Common | Ok without looking at the file or password.
        return await System.Threading.Tasks.Task.FromResult(ElravoCoreErrorCode.Common | ElravoCoreErrorCode.Ok).ConfigureAwait(false);
      }
      catch (Exception e) {
        throw ElravoCoreException.ConvertToElravoCoreException(e);
      }
    }


    protected override void Dispose(bool disposing) {
      // Repeated calls return here, so the client is disposed at most once.
      if (disposed) {
        return;
      }
      // The client is released only when disposing is true; with false, only the flag is set.
      if (disposing && this.httpClient != null) {
        this.httpClient.Dispose();
      }
      disposed = true;
    }

  }
}
