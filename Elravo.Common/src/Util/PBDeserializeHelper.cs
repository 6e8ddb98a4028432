/*
 * Extension methods on ByteString that parse bytes into job-parameter and setting messages. Each
 * job-parameter method merges the bytes into a fresh builder and passes the parsed JobCommon to
 * PBMigrationHelper.ValidateJobCommon. Only when that call returns false does it put the repaired
 * JobCommon back on the builder, and then it builds. EmailSetting and FileActionSetting are merged
 * and built with no JobCommon step.
 */
using Google.ProtocolBuffers;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.Descriptor.Application;

namespace Elravo.Common.Util
{
	/// <summary>
	/// ByteStringからProtocolBufferを復元する拡張メソッドを提供する
	/// </summary>
	public static class PBDeserializeHelper
	{
		/// <summary>
		/// Parses a LoadFileFromLocalJobParam.
		/// </summary>
		public static LoadFileFromLocalJobParam DeserializeToLoadFileFromLocalJobParam(this ByteString byteString)
		{
			// A new builder is created on each call, so nothing carries over between
			// deserializations; fields missing from the bytes keep their defaults.
			var jobParam = (LoadFileFromLocalJobParam.CreateBuilder())
				.MergeFrom(byteString);
			// The out value is null whenever ValidateJobCommon returns true, so it is read only
			// inside the false branch.
			JobCommon validJobCommon;
			// False means the JobCommon was not initialized and a copy was rebuilt, with a
			// generated Uuid if the field was absent.
			if (!PBMigrationHelper.ValidateJobCommon(jobParam.JobCommon, out validJobCommon))
			{
				// The replacement must go onto the builder before Build so that the built message
				// carries it.
				jobParam.SetJobCommon(validJobCommon);
			}
			// The built message is immutable, so any later change needs ToBuilder.
			return jobParam.Build();
		}

		/// <summary>
		/// ScanJobParam follows the same merge, validate, replace and build sequence.
		/// </summary>
		public static ScanJobParam DeserializeToScanJobParam(this ByteString byteString)
		{
			var jobParam = (ScanJobParam.CreateBuilder())
				.MergeFrom(byteString);
			JobCommon validJobCommon;
			if (!PBMigrationHelper.ValidateJobCommon(jobParam.JobCommon, out validJobCommon))
			{
				jobParam.SetJobCommon(validJobCommon);
			}
			return jobParam.Build();
		}

		/// <summary>
		/// PrintJobParam uses the same sequence, so a missing Uuid in its JobCommon is generated
		/// here.
		/// </summary>
		public static PrintJobParam DeserializeToPrintJobParam(this ByteString byteString)
		{
			var jobParam = (PrintJobParam.CreateBuilder())
				.MergeFrom(byteString);
			JobCommon validJobCommon;
			if (!PBMigrationHelper.ValidateJobCommon(jobParam.JobCommon, out validJobCommon))
			{
				jobParam.SetJobCommon(validJobCommon);
			}
			return jobParam.Build();
		}

		/// <summary>
		/// SaveFileToLocalDirectoryJobParam follows the same steps as the methods above.
		/// </summary>
		public static SaveFileToLocalDirectoryJobParam DeserializeToSaveFileToLocalDirectoryJobParam(this ByteString byteString)
		{
			var jobParam = (SaveFileToLocalDirectoryJobParam.CreateBuilder())
				.MergeFrom(byteString);
			JobCommon validJobCommon;
			if (!PBMigrationHelper.ValidateJobCommon(jobParam.JobCommon, out validJobCommon))
			{
				jobParam.SetJobCommon(validJobCommon);
			}
			return jobParam.Build();
		}

		/// <summary>
		/// SaveFileToLocalJobParam follows the same steps as the methods above.
		/// </summary>
		public static SaveFileToLocalJobParam DeserializeToSaveFileToLocalJobParam(this ByteString byteString)
		{
			var jobParam = (SaveFileToLocalJobParam.CreateBuilder())
				.MergeFrom(byteString);
			JobCommon validJobCommon;
			if (!PBMigrationHelper.ValidateJobCommon(jobParam.JobCommon, out validJobCommon))
			{
				jobParam.SetJobCommon(validJobCommon);
			}
			return jobParam.Build();
		}

		/// <summary>
		/// BarcodeReadingJobParam follows the same steps as the methods above.
		/// </summary>
		public static BarcodeReadingJobParam DeserializeToBarcodeReadingJobParam(this ByteString byteString)
		{
			var jobParam = (BarcodeReadingJobParam.CreateBuilder())
				.MergeFrom(byteString);
			JobCommon validJobCommon;
			if (!PBMigrationHelper.ValidateJobCommon(jobParam.JobCommon, out validJobCommon))
			{
				jobParam.SetJobCommon(validJobCommon);
			}
			return jobParam.Build();
		}

		/// <summary>
		/// ByteStringからConvertImageJobParamにデシリアライズを行います
		/// </summary>
		/// <param name="byteString">ByteString</param>
		/// <returns>変換された値</returns>
		public static ConvertImageJobParam DeserializeToConvertImageJobParam(this ByteString byteString)
		{
			// ConvertImageJobParam follows the same merge, JobCommon repair and build sequence.
			var jobParam = (ConvertImageJobParam.CreateBuilder())
				.MergeFrom(byteString);
			JobCommon validJobCommon;
			if (!PBMigrationHelper.ValidateJobCommon(jobParam.JobCommon, out validJobCommon))
			{
				jobParam.SetJobCommon(validJobCommon);
			}
			return jobParam.Build();
		}

		/// <summary>
		/// ByteStringからExceptionJobParamにデシリアライズを行います
		/// </summary>
		/// <param name="byteString">ByteString</param>
		/// <returns>変換された値</returns>
		public static ExceptionJobParam DeserializeToExceptionJobParam(this ByteString byteString)
		{
			// ExceptionJobParam follows the same merge, JobCommon repair and build sequence.
			var jobParam = (ExceptionJobParam.CreateBuilder())
				.MergeFrom(byteString);
			JobCommon validJobCommon;
			if (!PBMigrationHelper.ValidateJobCommon(jobParam.JobCommon, out validJobCommon))
			{
				jobParam.SetJobCommon(validJobCommon);
			}
			return jobParam.Build();
		}

		/// <summary>
		/// ByteStringからImageCompositingJobParamにデシリアライズを行います
		/// </summary>
		/// <param name="byteString">ByteString</param>
		/// <returns>変換された値</returns>
		public static ImageCompositingJobParam DeserializeToImageCompositingJobParam(this ByteString byteString)
		{
			// ImageCompositingJobParam follows the same merge, JobCommon repair and build
			// sequence.
			var jobParam = (ImageCompositingJobParam.CreateBuilder())
				.MergeFrom(byteString);
			JobCommon validJobCommon;
			if (!PBMigrationHelper.ValidateJobCommon(jobParam.JobCommon, out validJobCommon))
			{
				jobParam.SetJobCommon(validJobCommon);
			}
			return jobParam.Build();
		}

        /// <summary>
        /// ByteStringからSendMailBySMTPJobParamにデシリアライズを行います
        /// </summary>
        /// <param name="byteString">ByteString</param>
        /// <returns>変換された値</returns>
        public static SendMailBySMTPJobParam DeserializeToSendMailBySMTPJobParam(this ByteString byteString)
        {
            // SendMailBySMTPJobParam follows the same merge, JobCommon repair and build sequence.
            var jobParam = (SendMailBySMTPJobParam.CreateBuilder())
                .MergeFrom(byteString);
            JobCommon validJobCommon;
            if (!PBMigrationHelper.ValidateJobCommon(jobParam.JobCommon, out validJobCommon))
            {
                jobParam.SetJobCommon(validJobCommon);
            }
            return jobParam.Build();
        }
        /// <summary>
        /// ByteStringからWaitJobParamにデシリアライズを行います
        /// </summary>
        public static WaitJobParam DeserializeToWaitJobParam(this ByteString byteString)
        {
            // WaitJobParam also gets its JobCommon repaired before Build.
            var jobParam = (WaitJobParam.CreateBuilder())
                .MergeFrom(byteString);
            JobCommon validJobCommon;
            if (!PBMigrationHelper.ValidateJobCommon(jobParam.JobCommon, out validJobCommon))
            {
                jobParam.SetJobCommon(validJobCommon);
            }
            return jobParam.Build();
        }

        /// <summary>
        /// ByteStringからEmailSettingにデシリアライズを行います
        /// </summary>
        public static EmailSetting DeserializeToEmailSetting(this ByteString byteString)
        {
            // No JobCommon check happens here: the bytes are merged and built as they are.
            var emailSetting = (EmailSetting.CreateBuilder())
                .MergeFrom(byteString);
            return emailSetting.Build();
        }


        /// <summary>
        /// ByteStringからFileActionSettingにデシリアライズを行います
        /// </summary>
        public static FileActionSetting DeserializeToFileActionSetting(this ByteString byteString)
        {
            // As with EmailSetting, no migration step runs; the setting is built straight from the
            // merged bytes.
            var fileActionSetting = (FileActionSetting.CreateBuilder())
                .MergeFrom(byteString);
            return fileActionSetting.Build();
        }

        /// <summary>
        /// SaveFileToCloudJobParam follows the same merge, JobCommon repair and build sequence as
        /// the other job parameters.
        /// </summary>
        public static SaveFileToCloudJobParam DeserializeToSaveFileToCloudJobParam(this ByteString byteString)
        {
            var jobParam = (SaveFileToCloudJobParam.CreateBuilder())
                .MergeFrom(byteString);
            JobCommon validJobCommon;
            if (!PBMigrationHelper.ValidateJobCommon(jobParam.JobCommon, out validJobCommon))
            {
                jobParam.SetJobCommon(validJobCommon);
            }
            return jobParam.Build();
        }

        /// <summary>
        /// SaveFileToSharePointJobParam uses the same sequence.
        /// </summary>
        public static SaveFileToSharePointJobParam DeserializeToSaveFileToSharePointJobParam(this ByteString byteString)
        {
            var jobParam = (SaveFileToSharePointJobParam.CreateBuilder())
                .MergeFrom(byteString);
            JobCommon validJobCommon;
            if (!PBMigrationHelper.ValidateJobCommon(jobParam.JobCommon, out validJobCommon))
            {
                jobParam.SetJobCommon(validJobCommon);
            }
            return jobParam.Build();
        }

        /// <summary>
        /// SaveFileToFTPJobParam uses the same sequence.
        /// </summary>
        public static SaveFileToFTPJobParam DeserializeToSaveFileToFTPJobParam(this ByteString byteString)
        {
            var jobParam = (SaveFileToFTPJobParam.CreateBuilder())
                .MergeFrom(byteString);
            JobCommon validJobCommon;
            if (!PBMigrationHelper.ValidateJobCommon(jobParam.JobCommon, out validJobCommon))
            {
                jobParam.SetJobCommon(validJobCommon);
            }
            return jobParam.Build();
        }

        /// <summary>
        /// SaveFileToEmailJobParam uses the same sequence.
        /// </summary>
        public static SaveFileToEmailJobParam DeserializeToSaveFileToEmailJobParam(this ByteString byteString)
        {
            var jobParam = (SaveFileToEmailJobParam.CreateBuilder())
                .MergeFrom(byteString);
            JobCommon validJobCommon;
            if (!PBMigrationHelper.ValidateJobCommon(jobParam.JobCommon, out validJobCommon))
            {
                jobParam.SetJobCommon(validJobCommon);
            }
            return jobParam.Build();
        }

        /// <summary>
        /// SaveFileToSharePointOnlineJobParam uses the same sequence.
        /// </summary>
        public static SaveFileToSharePointOnlineJobParam DeserializeToSaveFileToSharePointOnlineJobParam(this ByteString byteString)
        {
            var jobParam = (SaveFileToSharePointOnlineJobParam.CreateBuilder())
                .MergeFrom(byteString);
            JobCommon validJobCommon;
            if (!PBMigrationHelper.ValidateJobCommon(jobParam.JobCommon, out validJobCommon))
            {
                jobParam.SetJobCommon(validJobCommon);
            }
            return jobParam.Build();
        }


    }
}
