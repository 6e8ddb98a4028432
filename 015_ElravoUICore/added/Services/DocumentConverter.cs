// Stand-in for the document conversion engine (Office/PDF pages to images), which no served package provides: it reports that it cannot convert, the way its callers already handle a failed conversion.
using System.Net;
using System.Threading.Tasks;
using Elravo.Common.Base;
using Elravo.Common.Error;
using Elravo.Libraries.Common.Converter;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Converts a document into page images for the print preview. No conversion engine is present, so every document
    /// is reported as not convertible (SourceConvertError) and the preview shows the error.
    /// </summary>
    public class DocumentConverter : ErrorBase
    {
        public IWebProxy Proxy { get; private set; }

        public ServerType ServerType { get; private set; }

        protected override FunctionCode FunctionCode
        {
            get { return FunctionCode.DocumentConvert; }
        }

        public DocumentConverter(IWebProxy proxy, ServerType serverType)
        {
            this.Proxy = proxy;
            this.ServerType = serverType;
        }

        public Task<ElravoCoreErrorCode?> CanOpen(string filePath, LocalOrServer convertWay)
        {
            this.SetLastErrorInfo(ElravoCoreErrorCode.SourceConvertError);
            return Task.FromResult<ElravoCoreErrorCode?>(ElravoCoreErrorCode.SourceConvertError);
        }

        public Task<ElravoCoreErrorCode?> IsPrintPermitted(string filePath, LocalOrServer convertWay)
        {
            this.SetLastErrorInfo(ElravoCoreErrorCode.SourceConvertError);
            return Task.FromResult<ElravoCoreErrorCode?>(ElravoCoreErrorCode.SourceConvertError);
        }

        /// <summary>Returns null (no pages) and sets the last error.</summary>
        public Task<ConvertResult> Convert(ConvertParam param, System.Action<ConvertCallbackResult> callback, LocalOrServer convertWay)
        {
            this.SetLastErrorInfo(ElravoCoreErrorCode.SourceConvertError);
            return Task.FromResult<ConvertResult>(null);
        }

        /// <summary>No document type can be converted.</summary>
        public Task<ConvertCapability> GetCapability(LocalOrServer localOrServer)
        {
            return Task.FromResult(new ConvertCapability());
        }

        public void Cancel()
        {
        }
    }
}
