/*
 * Holds a base file name, a directory and a file type for saving scans locally, and turns them
 * into workflow job data. GetSaveFileToLocalJobParam builds a save-to-local job parameter with
 * fresh identifiers and an auto-create-directory flag. GetSerializedJob serializes that parameter
 * into a SerializedJob keyed by the SaveToLocal job id. GetFileNameRule separately builds the
 * naming rule from BaseName and the extension of FileType.
 */
using System;
using Google.ProtocolBuffers;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.DI;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.ValueObjects
{
	public class ScanSaveSetting
	{
		public string BaseName;
		public string DirectoryPath;
		public FileType FileType;

		public ScanSaveSetting()
		{
		}

		public ScanSaveSetting(string baseName, string directoryPath, FileType filetype)
		{
			BaseName = baseName;
			DirectoryPath = directoryPath;
			FileType = filetype;
		}

		public SaveFileToLocalJobParam GetSaveFileToLocalJobParam(bool includesDateTime = true)
		{
			var extension = FileTypeManager.GetExtensionList(FileType.Jpeg)[0];
			var extensions = FileTypeManager.GetExtensionList(FileType);
			if (extensions.Count > 0)
			{
				extension = extensions[0];
			}

			// When IAutoCreateDirectoryParamService is not registered, directories are
			// auto-created by default (true).
			var autoCreateDirectoryValue = RDI.IsRegistered<IAutoCreateDirectoryParamService>() ? RDI.Resolve<IAutoCreateDirectoryParamService>().AutoCreateDirectory : true;

			// Each call produces a new job id GUID, so two calls never return parameters with the
			// same JobCommon.
			var param = SaveFileToLocalJobParam.CreateBuilder()
			.SetJobCommon(CreateJobCommon(Guid.NewGuid().ToString()))
			.SetAutoCreateDirectory(autoCreateDirectoryValue);
			// BuildPartial builds the message without checking that required fields are set.
			return param.BuildPartial();
		}

		public Common.Descriptor.Element.FileNameRule GetFileNameRule(bool includesDateTime = true)
		{
			// The extension starts as the first JPEG extension and is replaced by the first
			// extension of FileType whenever that list is non-empty.
			var extension = FileTypeManager.GetExtensionList(FileType.Jpeg)[0];
			var extensions = FileTypeManager.GetExtensionList(FileType);
			if (extensions.Count > 0)
			{
				extension = extensions[0];
			}

			// Passes BaseName, the chosen extension and includesDateTime, followed by three fixed
			// flags (true, false, false).
			return FileNameRule.CreateNamingRules(BaseName, extension, includesDateTime, true, false, false);
		}


		public SerializedJob GetSerializedJob()
		{
			// Uses the default includesDateTime, and fresh GUIDs are generated on every call.
			var data = GetSaveFileToLocalJobParam().ToByteString();
			return SerializedJob.CreateBuilder().SetJobId(WorkflowJobHelper.GetJobId(ScanAction.SaveToLocal)).SetJobData(data).Build();
		}

		private JobCommon CreateJobCommon(string uuid)
		{
			// The uuid argument becomes JobId, while Uuid gets a second fresh GUID in "N" format
			// (32 hex digits, no hyphens). The two identifiers therefore differ.
			return JobCommon.CreateBuilder().SetJobId(uuid).SetSuccesiveInputJobExecution(true)
				.SetUuid(Guid.NewGuid().ToString("N")).Build();
		}

	}
}
