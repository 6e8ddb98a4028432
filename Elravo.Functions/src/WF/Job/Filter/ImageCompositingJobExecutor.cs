/*
 * Composites the workflow's JPEG or PNG images into new images with the image editor library and
 * replaces the workflow's image list with the results. The job asks for all workflow data in one
 * execution. It copies the deserialized compositing parameters, adds every current image path as a
 * source and sets the cache directory as output. Pre- and post-execution only return true.
 */
using System;
using Google.ProtocolBuffers;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.Editor;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.Util;
using Elravo.Functions.WF.Metadata;
using Elravo.Libraries.Common.Editor;

namespace Elravo.Functions.WF.Job.Filter
{
	public class ImageCompositingJobExecutor : FilterJobBase<ImageCompositingJobParam>
	{
		/// <summary>
		/// Error code the editor's result is compared against; a match is treated as success and
		/// any other value as failure.
		/// </summary>
		private const long CompositeSuccessErrorCode = 2162687L;

		public override JobKind JobKind => JobKind.ImageCompositing;

		protected override FunctionCode FunctionCode => FunctionCode.RDMC_CORE_JOB_IMAGE_COMPOSITING;

		public override string[][] OutputMIMEListAsFilterJob => new[] { STDMIME.JPEG, STDMIME.PNG };

		public override string[][] InputMIMEListAsFilterJob => new[] { STDMIME.JPEG, STDMIME.PNG };

		public ImageCompositingJobExecutor(ByteString param, IMetadata metadata, Action<WorkflowStateResult> workflowStateCallback, Action<WorkflowProgress> workflowProgressCallback, CancellationTokenSource cts) :
			base(param, metadata, workflowStateCallback, workflowProgressCallback, cts)
		{
		}

		/// <summary>
		/// Compositing works on the whole image set at once, so no page count is given.
		/// </summary>
		protected override JobRequiredDataInfo DoGetJobRequiredDataInfo(WorkflowData workflowData)
		{
			return new JobRequiredDataInfo
			{
				DataType = JobRequiredDataInfo.JobDataExecutionType.AllDataRequired
			};
		}

		protected override async Task<bool> DoPreExecute(WorkflowData workflowData)
		{
			return await Task.FromResult(true).ConfigureAwait(false);
		}

		protected override async Task<bool> DoExecute(WorkflowData workflowData)
		{
			bool result = true;
			try
			{
				//创建图片处理类
				var imageEditor = new ImageEditor();

				//创建参数
				var builder = ImageCompositingParam.CreateBuilder(param.ImageCompositingParam);

				//添加算法中所需要的图片
				foreach (var imageInfo in workflowData.ImageInfoList)
				{
					// Sources are added in the workflow list's order.
					builder.AddSrcFile(imageInfo.ImagePath);
				}
				builder.SetOutputDirectory(WorkflowMetadata.GetValue(MetadataKey.CacheDirectory));

				//执行算法
				var libraryResult = await imageEditor.Composite(builder.Build()).ConfigureAwait(false);

				// Result entries carry only a path, so any additional info on the input entries is
				// not kept.
				if ((long)libraryResult.ElravoErrorInfo.ElravoCoreErrorCode == CompositeSuccessErrorCode)
				{
					//将Callback结果构造成新的ImageInfo类型的List保存并覆盖原始的workflowData.ImageInfoList中的信息
					List<ImageInfo> imageInfoList = new List<ImageInfo>();
					foreach (var str in libraryResult.ResultFileList)
					{
						imageInfoList.Add(new ImageInfo
						{
							ImagePath = str
						});
					}

					workflowData.ImageInfoList.Clear();
					workflowData.ImageInfoList.AddRange(imageInfoList);
				}
				else
				{
					// On failure the library's error info is kept for the caller, false is
					// returned and workflowData.ImageInfoList is left unchanged.
					LastErrorInfo = libraryResult.ElravoErrorInfo;
					result = false;
				}
			}
			catch (Exception ex)
			{
				// Exceptions from the library call are converted using this job's own function
				// code.
				throw ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode);
			}
			return result;
		}

		protected override async Task<bool> DoPostExecute(WorkflowData workflowData)
		{
			return await Task.FromResult(true).ConfigureAwait(false);
		}

		protected override bool DoCancel()
		{
			return true;
		}

		protected override ImageCompositingJobParam DoDeserialize(ByteString protocolBuffersParam)
		{
			return PBDeserializeHelper.DeserializeToImageCompositingJobParam(protocolBuffersParam);
		}
	}
}
