/*
 * Builds a device fax transmission job from the core FaxTxProviderParam. The constructor rejects
 * null and stores the parameter. GetFaxTxJob then reads its FaxParam, copies the addresses,
 * converts the dial prefix, wraps each source image path as a FileInfo and hands the image
 * settings to CreateImageParams, which uses the element converters and CreateHeaderInfo. Each
 * GetFaxTxJob call builds new objects from the stored parameter.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Norvirex.AppDevKit.FaxTx;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;

namespace Elravo.ADK.Connector
{
    internal class FaxTxProviderParamToFaxTxJob
    {
        private readonly FaxTxProviderParam faxTxProviderParam;

        public FaxTxProviderParamToFaxTxJob(FaxTxProviderParam faxTxProviderParam)
        {
            // Failing here with ParameterInvalidNull lets GetFaxTxJob use the stored parameter
            // without its own null check.
            if (faxTxProviderParam is null)
            {
                throw new ElravoCoreException($"{nameof(FaxTxProviderParamToFaxTxJob)} is called with null",
                                             Elravo.Common.Error.ElravoCoreErrorCode.ParameterInvalidNull);
            }
            this.faxTxProviderParam = faxTxProviderParam;
        }

        /// <summary>
        /// The job and its ImageParams each get their own DirectoryInfo built from the same
        /// ImageParam.CacheDir. Addresses is a fresh copy from ToCopiedList, so changing the job's
        /// list leaves the source list untouched.
        /// </summary>
        public FaxTxJob GetFaxTxJob()
            => new FaxTxJob(new DirectoryInfo(faxTxProviderParam.FaxParam.ImageParam.CacheDir))
            {
                Addresses = faxTxProviderParam.FaxParam.AddressesList.ToCopiedList(),
                Prefix = FaxTxDialPrefixModeElementConverter.Convert(faxTxProviderParam.FaxParam.DialPrefixMode),
                SourceImages = faxTxProviderParam.FaxParam.SourceImagesList.Select(e => new FileInfo(e)).ToList(),
                ImageParams = CreateImageParams(faxTxProviderParam.FaxParam.ImageParam),
            };

        /// <summary>
        /// CustomHeader is set only when HeaderInfo is both present and initialized, otherwise it
        /// stays null; BwThreshold is passed through unchanged while the enum settings go through
        /// their converters.
        /// </summary>
        public static FaxTxImageParams CreateImageParams(FaxTxParam.Types.FaxTxImageParam elravoCoreFaxTxImageParam)
            => new FaxTxImageParams(new DirectoryInfo(elravoCoreFaxTxImageParam.CacheDir))
            {
                CustomHeader = elravoCoreFaxTxImageParam.HasHeaderInfo && elravoCoreFaxTxImageParam.HeaderInfo.IsInitialized
                                ? CreateHeaderInfo(elravoCoreFaxTxImageParam.HeaderInfo)
                                : null,
                SizeType = DocumentSizeElementConverter.Convert(elravoCoreFaxTxImageParam.DocumentSize),
                ScalingType = FaxTxPageScalingElementConverter.Convert(elravoCoreFaxTxImageParam.PageScaling),
                Resolution = FaxTxResolutionElementConverter.Convert(elravoCoreFaxTxImageParam.Resolution),
                BWThreshold = elravoCoreFaxTxImageParam.BwThreshold,
                BinarizationPattern = FaxTxBinarizedPatternElementConverter.Convert(elravoCoreFaxTxImageParam.BinarizedPattern),
            };

        private static FaxTxImageParams.HeaderInfo CreateHeaderInfo(FaxTxParam.Types.FaxTxHeaderInfo elravoCoreHeaderInfo)
        {
            // Only FullDateTimePattern is taken from the core format; the other patterns of the
            // new DateTimeFormatInfo keep their invariant-culture defaults.
            var returnObject = new FaxTxImageParams.HeaderInfo
                                {
                                    DateFormat = new DateTimeFormatInfo
                                    {
                                        FullDateTimePattern = elravoCoreHeaderInfo.DateTimeFormat
                                    },
                                    SenderAddress = elravoCoreHeaderInfo.SenderAddress,
                                    SenderName = elravoCoreHeaderInfo.SenderName
                                };
            // Without a page number format, PageNumberForm is left unset on the returned header.
            if (elravoCoreHeaderInfo.HasPageNumberFormat)
            {
                returnObject.PageNumberForm = new FaxTxImageParams.HeaderInfo.PageNumberFormat
                                              {
                                                  PageFormat = elravoCoreHeaderInfo.PageNumberFormat
                                              };
            }
            return returnObject;
        }
    }
}
