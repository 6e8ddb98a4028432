/*
 * Turns a descriptor FaxTxProviderParam into the kit's FaxTxJob, and the constructor rejects null
 * with a FaxTxNullArgument error. GetFaxTxJob reads FaxParam, copies the addresses, wraps the
 * source image paths as FileInfo and calls CreateImageParams. CreateImageParams calls
 * CreateHeaderInfo only when a header is present. Enum fields pass through the per-type element
 * converters.
 */
using System.IO;
using System.Linq;
using Norvirex.AppDevKit.FaxTx;
using Elravo.Common.Error;
using FaxTxImageParam = Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxImageParam;
using FaxTxHeaderInfo = Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxHeaderInfo;
using ElravoFaxTxJob = Elravo.ADK.Connector.FaxTxProviderParamToFaxTxJob;
using ElravoFaxTxProviderParam = Elravo.Common.Descriptor.BaseFunc.FaxTxProviderParam;

namespace Elravo.ADK.Connector
{
	internal class FaxTxProviderParamToFaxTxJob
	{
		private readonly ElravoFaxTxProviderParam faxTxProviderParam;

		public FaxTxProviderParamToFaxTxJob(ElravoFaxTxProviderParam faxTxProviderParam)
		{
			if (faxTxProviderParam == null)
			{
				throw new ElravoCoreException("FaxTxProviderParamToFaxTxJob is called with null", ElravoCoreErrorCode.FaxTxNullArgument);
			}
			this.faxTxProviderParam = faxTxProviderParam;
		}

		public FaxTxJob GetFaxTxJob()
		{
			// The job's directory and the image params' directory both come from
			// ImageParam.CacheDir, so both point at the same cache folder. Addresses go through
			// ToCopiedList, so the job gets its own list.
			return new FaxTxJob(new DirectoryInfo(faxTxProviderParam.FaxParam.ImageParam.CacheDir))
			{
				Addresses = faxTxProviderParam.FaxParam.AddressesList.ToCopiedList(),
				Prefix = FaxTxDialPrefixModeElementConverter.Convert(faxTxProviderParam.FaxParam.DialPrefixMode),
				SourceImages = faxTxProviderParam.FaxParam.SourceImagesList.Select(e => new FileInfo(e)).ToList(),
				ImageParams = this.CreateImageParams(faxTxProviderParam.FaxParam.ImageParam)
			};
		}

		private FaxTxImageParams CreateImageParams(Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxImageParam elravoCoreFaxTxImageParam)
		{
			// CustomHeader stays null unless the header is both present and initialized.
			// BWThreshold is copied as is, while the size, scaling, resolution and binarization
			// settings go through their converters.
			return new FaxTxImageParams(new DirectoryInfo(elravoCoreFaxTxImageParam.CacheDir))
			{
				CustomHeader = (elravoCoreFaxTxImageParam.HasHeaderInfo && elravoCoreFaxTxImageParam.HeaderInfo.IsInitialized ? this.CreateHeaderInfo(elravoCoreFaxTxImageParam.HeaderInfo) : null),
				SizeType = DocumentSizeElementConverter.Convert(elravoCoreFaxTxImageParam.DocumentSize),
				ScalingType = FaxTxPageScalingElementConverter.Convert(elravoCoreFaxTxImageParam.PageScaling),
				Resolution = FaxTxResolutionElementConverter.Convert(elravoCoreFaxTxImageParam.Resolution),
				BWThreshold = elravoCoreFaxTxImageParam.BwThreshold,
				BinarizationPattern = FaxTxBinarizedPatternElementConverter.Convert(elravoCoreFaxTxImageParam.BinarizedPattern)
			};
		}

		private FaxTxImageParams.HeaderInfo CreateHeaderInfo(Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Types.FaxTxHeaderInfo elravoCoreHeaderInfo)
		{
			// Only FullDateTimePattern is set on a new DateTimeFormatInfo, so the header's date
			// layout comes entirely from the descriptor's DateTimeFormat string.
			FaxTxImageParams.HeaderInfo headerInfo = new FaxTxImageParams.HeaderInfo
			{
				DateFormat = new System.Globalization.DateTimeFormatInfo
				{
					FullDateTimePattern = elravoCoreHeaderInfo.DateTimeFormat
				},
				SenderAddress = elravoCoreHeaderInfo.SenderAddress,
				SenderName = elravoCoreHeaderInfo.SenderName
			};
			// Without a page-number format, PageNumberForm is left at whatever the HeaderInfo
			// constructor gives it.
			if (elravoCoreHeaderInfo.HasPageNumberFormat)
			{
				headerInfo.PageNumberForm = new FaxTxImageParams.HeaderInfo.PageNumberFormat
				{
					PageFormat = elravoCoreHeaderInfo.PageNumberFormat
				};
			}
			return headerInfo;
		}
	}
}
