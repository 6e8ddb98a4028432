/*
 * Converts the workflow's JPEG or PNG pages into JPEG, PDF, PNG or TIFF output through the
 * resolved image converter, then rebuilds the workflow's image list from the produced files.
 * Pre-execution rejects an output file type that the converter's capability does not list.
 * Execution builds one converter request from every current page path and runs the conversion
 * while forwarding per-page progress. It then matches each output file back to the input pages it
 * groups, so their additional info carries over.
 */
#region

using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Google.ProtocolBuffers;
using Elravo.Common.Descriptor.Converter;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.element;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.Util;
using Elravo.Functions.WF.Metadata;
using Elravo.Libraries.Common.Converter;

#endregion

namespace Elravo.Functions.WF.Job.Filter
{
	public class ConvertImageExecutor : FilterJobBase<ConvertImageJobParam>
	{

		/// <summary>
		/// Resolved when the executor is constructed; the capability check in DoPreExecute and the
		/// conversion in DoExecute both use this instance.
		/// </summary>
		protected IImageConverter imageConverter =
			RDI.Resolve<IImageConverter>();

		#region 构造方法

		public ConvertImageExecutor(ByteString param, IMetadata metadata, Action<WorkflowStateResult> workflowStateCallback, Action<WorkflowProgress> workflowProgressCallback, CancellationTokenSource cts) :
			base(param, metadata, workflowStateCallback, workflowProgressCallback, cts)
		{
			
		}

		#endregion

		#region implement IJob

		public override string[][] InputMIMEListAsFilterJob => new[]
		{
			STDMIME.JPEG,
			STDMIME.PNG
		};

		public override JobKind JobKind => JobKind.ConvertImage;

		public override string[][] OutputMIMEListAsFilterJob => new[]
		{
			STDMIME.JPEG,
			STDMIME.PDF,
			STDMIME.PNG,
			STDMIME.TIFF 
		};

		#endregion

		#region implement JobBase

		protected override FunctionCode FunctionCode => FunctionCode.RDMC_CORE_JOB_CONVERT_IMAGE;

		#endregion

		#region implement FilterJobBase

		protected override bool DoCancel()
		{
			return true;
		}

		protected override ConvertImageJobParam DoDeserialize(ByteString protocolBuffersParam)
		{
			return PBDeserializeHelper.DeserializeToConvertImageJobParam(protocolBuffersParam);
		}

		/// <summary>
		/// Requests a specified number of pages, PagesPerFile, per execution rather than all
		/// workflow data at once.
		/// </summary>
		protected override JobRequiredDataInfo DoGetJobRequiredDataInfo(WorkflowData workflowData)
		{
			return new JobRequiredDataInfo
			{
				DataType = JobRequiredDataInfo.JobDataExecutionType.DataCountSpecified,
				RequiredDataCount = param.PagesPerFile
			};
		}

		protected override async Task<bool> DoExecute(WorkflowData workflowData)
		{
			return await Task.Run(() =>
			{
				bool isSuccess = true;
				try
				{
					// Wait(cts.Token) stops waiting on cancellation by throwing
					// OperationCanceledException, which the catch below converts like any other
					// failure.
					Task.Run(() =>
					{
						var lastJobProgress = new JobProgress();
						var convertParam = CreateImageFormatConvertParam(workflowData);

						var convertResult = imageConverter.Convert(convertParam, result =>
						{

							var jobProgress = new JobProgress
							{
								TotalNum = result.TotalPage,
								CurrentNum = result.CurPage,
								ImageInfo = null
							};

							// Every page but the last is reported straight away; the final report
							// is only stored in lastJobProgress, whose TotalNum later caps the
							// page grouping.
							if (jobProgress.CurrentNum != jobProgress.TotalNum)
							{
								CallProgressCallback(jobProgress);
							}
							else
							{
								lastJobProgress.TotalNum = result.TotalPage;
								lastJobProgress.CurrentNum = result.CurPage;
							}
						}).Result;

						// Snapshot the input entries before clearing, because the list is refilled
						// with one entry per output file while the old entries are still needed
						// for their additional info.
						var imageInfoArray2 = workflowData.ImageInfoList.ToArray();
						workflowData.ImageInfoList.Clear();
						// Image formats map each output file to one input page; multi-page formats
						// group up to PagesPerFile pages, capped by the reported total. Example:
						// PDF, PagesPerFile 2, total 5 gives numPerFile 2.
						var numPerFile = 1;
						switch (param.FileType)
						{
							case FileType.PDF:
							case FileType.TIFF:
							case FileType.FTIFF:
								numPerFile = Math.Min(param.PagesPerFile, lastJobProgress.TotalNum);
								break;
						}

						int currentIndex = 0;
						foreach (var t in convertResult.FileList)
						{
							var newImageInfo = new ImageInfo
							{
								ImagePath = t
							};

							// currentIndex walks the snapshot across all output files in order.
							// With 5 pages and numPerFile 2, the three outputs take pages 0-1, 2-3
							// and 4; the length check ends the last group early.
							for (int j = 0; j < numPerFile && currentIndex < imageInfoArray2.Length; j++)
							{
								var oldImageInfo = imageInfoArray2[currentIndex];
								foreach (var key in oldImageInfo.AddtionalInfo.Keys)
								{
									// Keys from every page in a group are merged into the one
									// output's AddtionalInfo; a key that pages share keeps the
									// group's first page's entry.
									if (!newImageInfo.AddtionalInfo.ContainsKey(key))
									{
										newImageInfo.AddtionalInfo.Add(key, oldImageInfo.AddtionalInfo[key]);
									}
								}
								currentIndex++;
							}
							workflowData.ImageInfoList.Add(newImageInfo);
						}

					}).Wait(cts.Token);

				}
				catch (Exception ex)
				{
					// Any failure, cancellation of the wait included, is rethrown as a core
					// exception tagged with the SDK function code rather than returned as false.
					throw ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.RDMC_CORE_JOB_SDK);
				}

				return isSuccess;
			});
		}

		protected override async Task<bool> DoPostExecute(WorkflowData workflowData)
		{
			return await Task.Run(() => true).ConfigureAwait(false);
		}

		protected override async Task<bool> DoPreExecute(WorkflowData workflowData)
		{
			return await Task.Run(async () =>
			{
				try
				{
					var imageConvertCapability = await imageConverter.GetCapability();
					// Checks the requested output type against the converter's reported capability
					// before any conversion starts.
					if (!imageConvertCapability.supportedFileTypes.IsSupportedOutput(param.FileType))
					{
						throw new ElravoCoreException($"File type {param.FileType} is not supported.", ElravoCoreErrorCode.RDMC_CORE_JOB_SDK_FILE_TYPE_NOT_SUPPORTED_BY_CSDK);
					}
				}
				catch (Exception ex)
				{
					throw ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.RDMC_CORE_JOB_SDK);
				}
				return true;
			});

		}

		#endregion

		#region

		private ImageFormatConvertParam CreateImageFormatConvertParam(WorkflowData workflowData)
		{
			//创建参数
			var builder = ImageFormatConvertParam.CreateBuilder();
			// Each current page becomes one converter input in list order, which is the order
			// DoExecute relies on when matching outputs back to pages.
			foreach (var imageInfo in workflowData.ImageInfoList)
			{
				builder.AddInputFiles(InputFileInfo.CreateBuilder().SetFilePath(imageInfo.ImagePath).Build());
			}
			// Output files go to the workflow's cache directory, which is created if missing
			// because of the auto-create flag below.
			builder.SetOutputDirectory(WorkflowMetadata.GetValue(MetadataKey.CacheDirectory));
			builder.SetOutputFileType(param.FileType);

			//根据后缀创建命名规则
			var extension = PBCreateUtil.ConvertExtension(param.FileType);
			FileNameRule namingRule = CreateFileNameRule(extension);


			builder.SetOutputFileNameRule(namingRule);
			builder.SetAutoCreateDirectry(true);
			builder.SetCompressionLevel(param.ImageQualityLevel);
			builder.SetCsdkParameter(param.PdfOption);
			builder.SetPagesPerFile(param.PagesPerFile);
			//不设置默认看作没有密码
			if (param.Password != null)
			{
				builder.SetPassword(param.Password);
			}
			return builder.Build();
		}

		private FileNameRule CreateFileNameRule(string extension)
		{
			// The name is a single custom block holding a fresh GUID with empty separators,
			// followed by the extension derived from the file type.
			var numberBlock = NameBlock.CreateBuilder().SetNamingType(NameBlock.Types.NamingTypeEnum.Custom).SetBody(Guid.NewGuid().ToString()).SetPreSeparator(string.Empty).SetPostSeparator(string.Empty);

			var fileNameRecord = FileNameRule.CreateBuilder();
			fileNameRecord.AddNameBlock(numberBlock.Build());
			fileNameRecord.SetExtension(extension);

			return fileNameRecord.Build();
		}

		#endregion


	}
}
