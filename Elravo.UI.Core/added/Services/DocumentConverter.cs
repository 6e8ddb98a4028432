// Missing class: the print preview's document converter. It hands a document to the local converter that the front end registers for its type (IMSWord, IMSExcel, IMSPowerPoint, IPDF); conversion on the server needs the conversion service client, which no part holds, so the server supports no type.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Elravo.Common.Base;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Libraries.Common.Converter;
using Elravo.Libraries.Common.MSOffice;
using Elravo.Libraries.Common.PDF;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Converts a document into page images for the print preview through the local converter registered for its type.
    /// </summary>
    public class DocumentConverter : ErrorBase
    {
        private static readonly Dictionary<DocumentFileType, Type> LocalConverters = new Dictionary<DocumentFileType, Type>
        {
            { DocumentFileType.DOC, typeof(IMSWord) },
            { DocumentFileType.DOCX, typeof(IMSWord) },
            { DocumentFileType.XLS, typeof(IMSExcel) },
            { DocumentFileType.XLSX, typeof(IMSExcel) },
            { DocumentFileType.PPT, typeof(IMSPowerPoint) },
            { DocumentFileType.PPTX, typeof(IMSPowerPoint) },
            { DocumentFileType.PDF, typeof(IPDF) },
        };

        private readonly CancellationTokenSource cts = new CancellationTokenSource();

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
            return this.Run(filePath, convertWay, async converter =>
            {
                await (converter is IMSOfficeBase office ? office.CanOpen(this.cts) : ((IPDF)converter).CanOpen(this.cts));
                return ElravoCoreErrorCode.Success;
            });
        }

        /// <summary>IPDF holds no print-permission check: a PDF converter that is not also an IMSOfficeBase permits printing.</summary>
        public Task<ElravoCoreErrorCode?> IsPrintPermitted(string filePath, LocalOrServer convertWay)
        {
            return this.Run(filePath, convertWay, async converter =>
                converter is IMSOfficeBase office ? await office.IsPrintPermitted(this.cts) : ElravoCoreErrorCode.Success);
        }

        /// <summary>Returns null (no pages) and sets the last error when the document can't be converted.</summary>
        public async Task<ConvertResult> Convert(ConvertParam param, Action<ConvertCallbackResult> callback, LocalOrServer convertWay)
        {
            List<string> files = null;
            await this.Run(param.SrcFile, convertWay, async converter =>
            {
                files = converter is IMSOfficeBase office
                    ? await office.ConvertToImage(param.DstDir, param.XDpi, param.YDpi, callback, this.cts, param.DstFileType, param.Password)
                    : await ((IPDF)converter).ConvertToImage(param.DstDir, param.XDpi, param.YDpi, callback, this.cts, param.DstFileType, param.Password);
                return ElravoCoreErrorCode.Success;
            });
            return files == null ? null : new ConvertResult { FileList = files };
        }

        /// <summary>Local: the document types whose converter is registered, to the image types the preview asks for.</summary>
        public Task<ConvertCapability> GetCapability(LocalOrServer localOrServer)
        {
            var input = localOrServer == LocalOrServer.Local
                ? LocalConverters.Where(c => RDI.IsRegistered(c.Value)).Select(c => c.Key).ToList()
                : new List<DocumentFileType>();
            var output = new List<ImageFileType> { ImageFileType.JPEG, ImageFileType.PNG };
            return Task.FromResult(new ConvertCapability { SupportedFileType = new SupportedConvertFileType(input, output) });
        }

        public void Cancel()
        {
            this.cts.Cancel();
        }

        /// <summary>
        /// Runs a step on the converter for the file's type; a failure is the step's error code (Cancel once cancelled),
        /// also kept as the last error.
        /// </summary>
        private async Task<ElravoCoreErrorCode?> Run(string filePath, LocalOrServer convertWay, Func<object, Task<ElravoCoreErrorCode>> step)
        {
            ElravoCoreErrorCode code = ElravoCoreErrorCode.SourceConvertError;
            Enum.TryParse(Path.GetExtension(filePath).TrimStart('.'), true, out DocumentFileType type);
            if (convertWay == LocalOrServer.Local && LocalConverters.TryGetValue(type, out var converterType) && RDI.IsRegistered(converterType))
            {
                object converter = null;
                try
                {
                    converter = Resolve(converterType);
                    if (converter is IMSOfficeBase office)
                    {
                        office.Initialize(filePath);
                    }
                    else
                    {
                        ((IPDF)converter).Initialize(filePath);
                    }
                    code = await step(converter);
                }
                catch (Exception e)
                {
                    code = this.cts.IsCancellationRequested ? ElravoCoreErrorCode.Cancel
                        : (e as ElravoCoreException)?.elravoCoreErrorCode ?? ElravoCoreErrorCode.SourceConvertError;
                }
                finally
                {
                    (converter as IDisposable)?.Dispose();
                }
            }

            if (code != ElravoCoreErrorCode.Success)
            {
                this.SetLastErrorInfo(code);
            }
            return code;
        }

        private static object Resolve(Type converterType)
        {
            if (converterType == typeof(IMSWord)) return RDI.Resolve<IMSWord>();
            if (converterType == typeof(IMSExcel)) return RDI.Resolve<IMSExcel>();
            if (converterType == typeof(IMSPowerPoint)) return RDI.Resolve<IMSPowerPoint>();
            return RDI.Resolve<IPDF>();
        }
    }
}
