/*
 * Keeps a scan file-action setting and lets UI code change it one field at a time. The setting
 * holds a list of per-file-type parameter entries plus top-level flags for the folder, cloud,
 * SharePoint, FTP and email actions. The entry whose file type equals CurrentFileType is the one
 * being edited, and its save, convert, email and launch-app parts are mirrored in four cached
 * fields. Per-entry edits copy a part with its builder, change one field, and store it through a
 * property setter that rebuilds that entry and then the whole setting, which keeps the cache and
 * the list in step. Defaults come from IDefaultSettingService, and Initialize refreshes the cache
 * and raises FileTypeChanged whenever the whole setting or the current file type is replaced.
 */
using MvvmCross.Platform;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Libraries.Common.Converter;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Converter;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.BaseFunc;
using System;
using System.Linq;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.ValueObjects
{
	public class FileActionSettingContainer
	{
		/// <summary>
		/// The setting being edited. Every change builds a new FileActionSetting through a builder
		/// and reassigns this field; the cached parts below are taken from its entry that matches
		/// CurrentFileType.
		/// </summary>
		private FileActionSetting fileActionSetting;
		/// <summary>
		/// Cached parts of the current entry. Each setter writes its value both here and into the
		/// matching entry of fileActionSetting, so the getters can return the value without a list
		/// lookup.
		/// </summary>
		private Common.Descriptor.Application.FileSaveSetting fileSaveSetting;
		private CSDKParam fileConvertOption;
		private EmailSetting emailOption;
		private ExternalAppSetting launchApplicationOption;
		/// <summary>
		/// Filled lazily by ImageConverterCapability; neither Initialize nor Update touches it.
		/// </summary>
		private ImageConvertCapability imageConverterCapability;

		/// <summary>
		/// Raised by Initialize and by UpdateFileSaveSettingFileTypeOption after the cached parts
		/// have been refreshed, so handlers see the new current entry.
		/// </summary>
		public event Action FileTypeChanged;

		/// <summary>
		/// Plain assignment that does not refresh the four cached parts. The
		/// Update...FileActionSetting... methods below only assign copies that change top-level
		/// flags, which leave the entries and CurrentFileType as they were.
		/// </summary>
		public FileActionSetting FileActionSetting
		{
			get { return fileActionSetting; }
			set { fileActionSetting = value; }
		}

		/// <summary>
		/// Scans the list on every call for the first entry whose FileSaveSetting.FileTypeOption
		/// equals CurrentFileType. With duplicate file types only the first is ever seen, and with
		/// no match the result is null.
		/// </summary>
		public FileActionParam CurrentActionParam
		{
			get { return fileActionSetting.ParamsByFileTypeList.FirstOrDefault(e => e.FileSaveSetting.FileTypeOption == fileActionSetting.CurrentFileType); }
		}

		public Common.Descriptor.Application.FileSaveSetting FileSaveSetting
		{
			get { return fileSaveSetting; }
			set
			{
				// The cache is set first; then a copy of the current entry carrying this save
				// setting replaces that entry at the same position. Example: with entries [PDF,
				// JPEG] and CurrentFileType JPEG, the index is 1, so only the JPEG entry is
				// rebuilt.
				fileSaveSetting = value;
                FileActionParam.Builder fileActionParamBuilder = FileActionParam.CreateBuilder(CurrentActionParam);
                fileActionParamBuilder.SetFileSaveSetting(value);
			    // Pairs each entry with its position so SetParamsByFileType can replace it in
			    // place. The match rule is the same as in CurrentActionParam, so the index points
			    // at the entry the builder above was copied from.
			    var index = fileActionSetting.ParamsByFileTypeList
			        .Select((e, i) => new {Content = e, Index = i})
                    .FirstOrDefault(e => e.Content.FileSaveSetting.FileTypeOption == fileActionSetting.CurrentFileType).Index;

                // The outer setting is copied so all other entries and top-level flags carry over
                // unchanged.
                FileActionSetting.Builder fileActionSettingBuilder = FileActionSetting.CreateBuilder(fileActionSetting);
				fileActionSettingBuilder.SetParamsByFileType(index, fileActionParamBuilder.Build());
				fileActionSetting = fileActionSettingBuilder.Build();
			}
		}

		public CSDKParam FileConvertOption
		{
			get { return fileConvertOption; }
			set
			{
				// Same cache-then-entry update as FileSaveSetting, here for the convert option.
				fileConvertOption = value;
			    FileActionParam.Builder fileActionParamBuilder = FileActionParam.CreateBuilder(CurrentActionParam);
                fileActionParamBuilder.SetFileConvertOption(value);
			    var index = fileActionSetting.ParamsByFileTypeList
			        .Select((e, i) => new { Content = e, Index = i })
			        .FirstOrDefault(e => e.Content.FileSaveSetting.FileTypeOption == fileActionSetting.CurrentFileType).Index;

                FileActionSetting.Builder fileActionSettingBuilder = FileActionSetting.CreateBuilder(fileActionSetting);
				fileActionSettingBuilder.SetParamsByFileType(index, fileActionParamBuilder.Build());
				fileActionSetting = fileActionSettingBuilder.Build();
			}
		}

		public EmailSetting EmailOption
		{
			get { return emailOption; }
			set
			{
				// Same cache-then-entry update, here for the email option.
				emailOption = value;
				FileActionParam.Builder fileActionParamBuilder = FileActionParam.CreateBuilder(CurrentActionParam);
				fileActionParamBuilder.SetEmailOption(value);
				var index = fileActionSetting.ParamsByFileTypeList
			        .Select((e, i) => new { Content = e, Index = i })
			        .FirstOrDefault(e => e.Content.FileSaveSetting.FileTypeOption == fileActionSetting.CurrentFileType).Index;

                FileActionSetting.Builder fileActionSettingBuilder = FileActionSetting.CreateBuilder(fileActionSetting);
				fileActionSettingBuilder.SetParamsByFileType(index, fileActionParamBuilder.Build());
				fileActionSetting = fileActionSettingBuilder.Build();
			}
		}

		public ExternalAppSetting LaunchApplicationOption
		{
			get { return launchApplicationOption; }
			set
			{
				// Same cache-then-entry update, here for the launch-app option.
				launchApplicationOption = value;
                FileActionParam.Builder fileActionParamBuilder = FileActionParam.CreateBuilder(CurrentActionParam);
                fileActionParamBuilder.SetLaunchAppOption(value);
                var index = fileActionSetting.ParamsByFileTypeList
			        .Select((e, i) => new { Content = e, Index = i })
			        .FirstOrDefault(e => e.Content.FileSaveSetting.FileTypeOption == fileActionSetting.CurrentFileType).Index;

                FileActionSetting.Builder fileActionSettingBuilder = FileActionSetting.CreateBuilder(fileActionSetting);
				fileActionSettingBuilder.SetParamsByFileType(index, fileActionParamBuilder.Build());
				fileActionSetting = fileActionSettingBuilder.Build();
			}
		}

		public ImageConvertCapability ImageConverterCapability
		{
			get
			{
				if (imageConverterCapability == null)
				{
					try
					{
						// Any exception, including one from resolving the service, ends in the
						// catch below.
						var converter = RDI.Resolve<IImageConverterService>().GetImageConverter();
						// Result blocks the calling thread until GetCapability completes; a
						// faulted task surfaces here as an exception.
						imageConverterCapability = converter.GetCapability().Result;
					}
					catch (Exception e)
					{
                        // The failure is logged as critical and an offline capability is stored in
                        // place of the converter's.
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.DeviceError, "GetCapability failed in FileActionSettingContainer", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(e));
						imageConverterCapability = OfflineImageConvertCapability.Create();
					}
				}
				return imageConverterCapability;
			}
		}

		public bool UseHighCompressionModeForPdf
		{
			// Unlike the four cached parts, this flag has no field of its own: it is read from and
			// written to the current entry directly.
			get { return CurrentActionParam.UseHighCompressionModeForPdf; }
			set
			{
                FileActionParam.Builder fileActionParamBuilder = FileActionParam.CreateBuilder(CurrentActionParam);
                fileActionParamBuilder.SetUseHighCompressionModeForPdf(value);
                var index = fileActionSetting.ParamsByFileTypeList
			        .Select((e, i) => new { Content = e, Index = i })
			        .FirstOrDefault(e => e.Content.FileSaveSetting.FileTypeOption == fileActionSetting.CurrentFileType).Index;

                FileActionSetting.Builder fileActionSettingBuilder = FileActionSetting.CreateBuilder(fileActionSetting);
				fileActionSettingBuilder.SetParamsByFileType(index, fileActionParamBuilder.Build());
				fileActionSetting = fileActionSettingBuilder.Build();
			}
		}

		public CloudServiceType SelectedCloudServiceType
		{
			get
			{
				// A top-level value; the setter rebuilds only the outer setting and leaves the
				// entries and the cache untouched.
				return fileActionSetting.CloudServiceType;
			}
			set
			{
				FileActionSetting.Builder fileActionSettingBuilder = FileActionSetting.CreateBuilder(fileActionSetting);
				fileActionSettingBuilder.SetCloudServiceType(value);
				fileActionSetting = fileActionSettingBuilder.Build();
			}
		}

		public bool UseOSDefaultApp
		{
            // Returns false when no entry matches CurrentFileType.
            get { return CurrentActionParam?.UseOsDefaultOpenApp ?? false; }
			set
			{
				var indexedParams = fileActionSetting.ParamsByFileTypeList
			        .Select((e, i) => new { Content = e, Index = i })
			        .FirstOrDefault(e => e.Content.FileSaveSetting.FileTypeOption == fileActionSetting.CurrentFileType);
                // With no matching entry, the current file type is logged as a critical error and
                // nothing changes.
                if (indexedParams == null)
				{
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.FunctionError, "No matching FileType in ParamsByFileTypeList", LogOutput.TypeCritical, null, LogOutput.ObjectContainer(fileActionSetting.CurrentFileType));
					return;
				}
				// The copied entry and the replaced position both come from the single lookup
				// above.
				FileActionParam.Builder fileActionParamBuilder = FileActionParam.CreateBuilder(indexedParams.Content);
				fileActionParamBuilder.SetUseOsDefaultOpenApp(value);
				FileActionSetting.Builder fileActionSettingBuilder = FileActionSetting.CreateBuilder(fileActionSetting);
				fileActionSettingBuilder.SetParamsByFileType(indexedParams.Index, fileActionParamBuilder.Build());
				fileActionSetting = fileActionSettingBuilder.Build();
			}
		}

        /// <summary>
        /// Starts from the defaults for the given action type and scan mode, then merges the given
        /// setting into them. Top-level flags are copied, and the entry list keeps exactly the
        /// default file types in default order, each taken from the given setting when it has that
        /// type. Example: defaults [PDF, JPEG, TIFF] and given [JPEG', BMP'] give [PDF, JPEG',
        /// TIFF]; BMP' is dropped.
        /// </summary>
        public FileActionSettingContainer(FileActionSetting fileActionSetting, ScanMode scanMode)
		{
			// ResetToDefault fills this.fileActionSetting with the defaults; from here on, the
			// parameter fileActionSetting and this.fileActionSetting are different objects.
			ResetToDefault(fileActionSetting.FileActionType, scanMode);
            // FileActionSettingContainerにはShouldOpenDirectoryは不要なため本来はResetToDefaultだけでよい
            // ユーザーの原因不明のエラー報告より、FileActionSettingからshouldOpenDirectoryを保持しておく
            FileActionSetting.Builder fileActionSettingBuilder = FileActionSetting.CreateBuilder(this.fileActionSetting);
            fileActionSettingBuilder.SetShouldOpenDirectory(fileActionSetting.ShouldOpenDirectory);
            fileActionSettingBuilder.SetShouldOpenCloudPage(fileActionSetting.ShouldOpenCloudPage);
			fileActionSettingBuilder.SetSharepointUrl(fileActionSetting.SharepointUrl);
			fileActionSettingBuilder.SetShouldOpenSharepointPage(fileActionSetting.ShouldOpenSharepointPage);
			fileActionSettingBuilder.SetSharepointOnlineServerUrl(fileActionSetting.SharepointOnlineServerUrl);
			fileActionSettingBuilder.SetShouldOpenSharepointOnlinePage(fileActionSetting.ShouldOpenSharepointOnlinePage);
			// The given current type is kept only if the defaults have an entry for it; otherwise
			// the default current type stays.
			if (this.fileActionSetting.ParamsByFileTypeList.Any(e => e.FileSaveSetting.FileTypeOption == fileActionSetting.CurrentFileType))
			{
				fileActionSettingBuilder.SetCurrentFileType(fileActionSetting.CurrentFileType);
			}
			fileActionSettingBuilder.SetCloudServiceType(fileActionSetting.CloudServiceType);
			fileActionSettingBuilder.SetIsAdvancedMode(fileActionSetting.IsAdvancedMode);
            fileActionSettingBuilder.SetShouldOpenEmailPreview(fileActionSetting.ShouldOpenEmailPreview);

			// The list is emptied here and refilled by the loop below, which reads the unchanged
			// defaults in this.fileActionSetting rather than the builder.
			fileActionSettingBuilder.ClearParamsByFileType();
            fileActionSettingBuilder.SetShouldOverwrite(fileActionSetting.ShouldOverwrite);

            // Only the FTP upload action takes the given FTP setting; other actions keep the
            // default one.
            if (fileActionSetting.FileActionType == FileActionSetting.Types.FileActionType.UploadFTPServer)
	        {
	            // ファイルタイプによらず初期設定を入れる
	            fileActionSettingBuilder.SetFtpServerSetting(fileActionSetting.FtpServerSetting);
            }

		    foreach (FileActionParam entry in this.fileActionSetting.ParamsByFileTypeList)
			{
				// The first given entry with the same file type is used; later duplicates in the
				// given list are ignored.
				FileActionParam opt = fileActionSetting.ParamsByFileTypeList.FirstOrDefault( e => e.FileSaveSetting.FileTypeOption == entry.FileSaveSetting.FileTypeOption);
				if (opt == null)
				{
					fileActionSettingBuilder.AddParamsByFileType(entry);
				}
				else
				{
					fileActionSettingBuilder.AddParamsByFileType(opt);
				}

			    // The given email parameter replaces the default only when both its From display
			    // and From address are set. This test does not depend on the loop entry.
			    if (fileActionSetting.SendToEmailParam.HasFromDisplay && fileActionSetting.SendToEmailParam.HasFromAddress)
			    {
			        fileActionSettingBuilder.SetSendToEmailParam(fileActionSetting.SendToEmailParam);
			    }
			}


			// Initialize derives the cached parts from the merged setting and raises
			// FileTypeChanged.
			Initialize(fileActionSettingBuilder.Build());
		}

		public FileActionSettingContainer(FileActionSettingContainer container)
		{
			// Takes the other container's setting and cached parts; the image capability is not
			// copied and is loaded again on first use here.
			this.Update(container);
		}

		public virtual FileActionSettingContainer SetSettingContainer(FileActionSettingContainer container)
		{
			// Only the other container's setting is taken, as a rebuilt copy; the cached parts are
			// derived from it again, FileTypeChanged is raised, and this is returned so calls can
			// be chained.
			Initialize(FileActionSetting.CreateBuilder(container.FileActionSetting).Build());
			return this;
		}

		/// <summary>
		/// このコンストラクタは派生クラスから呼ばれる前提。ResetToDefaultを読んでない状態で使っているはずなのでProtoがnullになるものがあるはず。
		/// </summary>
		protected FileActionSettingContainer()
		{
		}

		public FileActionParam GetUpdatedResult()
		{
            // Starts from the current entry and overlays the four cached parts. Because the
            // setters keep those in step, the result normally equals the current entry, including
            // UseHighCompressionModeForPdf, which lives only on the entry. Nothing stored is
            // changed.
            FileActionParam.Builder fileActionParamBuilder = FileActionParam.CreateBuilder(CurrentActionParam);
			fileActionParamBuilder.SetFileSaveSetting(FileSaveSetting);
			fileActionParamBuilder.SetFileConvertOption(FileConvertOption);
			fileActionParamBuilder.SetEmailOption(EmailOption);
			fileActionParamBuilder.SetLaunchAppOption(LaunchApplicationOption);
			return fileActionParamBuilder.Build();
		}

        public void Update(FileActionSettingContainer container)
		{
			// Assigned before the setters run, because each setter locates and rebuilds the
			// current entry of fileActionSetting; the setters then write the other container's
			// cached parts into it. FileTypeChanged is not raised here.
			this.fileActionSetting = container.fileActionSetting;
		    FileSaveSetting = container.FileSaveSetting;
		    FileConvertOption = container.FileConvertOption;
		    EmailOption = container.EmailOption;
		    LaunchApplicationOption = container.LaunchApplicationOption;
		}

        public void UpdateFileSaveSettingBaseName(string baseFileName, bool isAdvancedMode = false)
        {
            // FileNameRule parses the stored rule, read in advanced mode when asked; the base name
            // is swapped and the rule converted back, and the setter stores it in the current
            // entry only.
            FileNameRule fileNameRule = new FileNameRule(FileSaveSetting.FileNameRule, isAdvancedMode);
            fileNameRule.BaseName = baseFileName;
            Common.Descriptor.Application.FileSaveSetting.Builder fileSaveSettingBuilder = Common.Descriptor.Application.FileSaveSetting.CreateBuilder(FileSaveSetting);
            fileSaveSettingBuilder.SetFileNameRule(fileNameRule.ConvertFileNameRule());
            FileSaveSetting = fileSaveSettingBuilder.Build();
        }

	    public void UpdateFileSaveSettingBaseFileNameToAllFileType(string baseFileName, bool isAdvancedMode = false)
	    {
			var container = FileActionSetting.CreateBuilder(fileActionSetting);
			// Every entry gets the same base name, and each keeps its other naming flags. The
			// cached FileSaveSetting is refreshed after the loop.
			foreach (var indexedParam in fileActionSetting.ParamsByFileTypeList.Select((v, i) => new { v = v, i = i }))
			{
				FileNameRule fileNameRule = new FileNameRule(indexedParam.v.FileSaveSetting.FileNameRule, isAdvancedMode);
				fileNameRule.BaseName = baseFileName;
				Common.Descriptor.Application.FileSaveSetting.Builder fileSaveSettingBuilder = Common.Descriptor.Application.FileSaveSetting.CreateBuilder(indexedParam.v.FileSaveSetting);
				fileSaveSettingBuilder.SetFileNameRule(fileNameRule.ConvertFileNameRule());
				FileActionParam.Builder fileActionParamBuilder = FileActionParam.CreateBuilder(indexedParam.v);
				fileActionParamBuilder.SetFileSaveSetting(fileSaveSettingBuilder.Build());
				container.SetParamsByFileType(indexedParam.i, fileActionParamBuilder.Build());
			}
			fileActionSetting = container.Build();
			// Assigned to the field rather than the property because the current entry already
			// holds the new rule; the other cached parts stay valid since only save settings
			// changed.
			fileSaveSetting = CurrentActionParam?.FileSaveSetting;
		}

		public void UpdateFileSaveSettingIncludesInvariantDateTime(bool includesInvariantDateTime, bool isAdvancedMode = false)
		{
			FileNameRule fileNameRule = new FileNameRule(FileSaveSetting.FileNameRule, isAdvancedMode);
			fileNameRule.IncludesInvariantDateTime = includesInvariantDateTime;
			Common.Descriptor.Application.FileSaveSetting.Builder fileSaveSettingBuilder = Common.Descriptor.Application.FileSaveSetting.CreateBuilder(FileSaveSetting);
			fileSaveSettingBuilder.SetFileNameRule(fileNameRule.ConvertFileNameRule());
			FileSaveSetting = fileSaveSettingBuilder.Build();
		}

		public void UpdateIncludesInvariantDateTimeToAllFileType(bool includesInvariantDateTime, bool isAdvancedMode = false)
		{
			var container = FileActionSetting.CreateBuilder(fileActionSetting);
			// Same pattern as the base-name loop above, for the invariant date-time flag: every
			// entry is rewritten from its own rule.
			foreach (var indexedParam in fileActionSetting.ParamsByFileTypeList.Select((v, i) => new { v = v, i = i }))
			{
				FileNameRule fileNameRule = new FileNameRule(indexedParam.v.FileSaveSetting.FileNameRule, isAdvancedMode);
				fileNameRule.IncludesInvariantDateTime = includesInvariantDateTime;
				Common.Descriptor.Application.FileSaveSetting.Builder fileSaveSettingBuilder = Common.Descriptor.Application.FileSaveSetting.CreateBuilder(indexedParam.v.FileSaveSetting);
				fileSaveSettingBuilder.SetFileNameRule(fileNameRule.ConvertFileNameRule());
				FileActionParam.Builder fileActionParamBuilder = FileActionParam.CreateBuilder(indexedParam.v);
				fileActionParamBuilder.SetFileSaveSetting(fileSaveSettingBuilder.Build());
				container.SetParamsByFileType(indexedParam.i, fileActionParamBuilder.Build());
			}
			fileActionSetting = container.Build();
			// The field is set directly, so the current entry is not rebuilt a second time.
			fileSaveSetting = CurrentActionParam?.FileSaveSetting;
		}

        public void UpdateFileNameRule(bool includesSuffixNumber, bool isAdvancedMode = false)
        {
            // Only the suffix-number flag is set here, and only for the current entry.
            FileNameRule fileNameRule = new FileNameRule(FileSaveSetting.FileNameRule, isAdvancedMode);
            fileNameRule.IncludesSuffixNumber = includesSuffixNumber;
            Common.Descriptor.Application.FileSaveSetting.Builder fileSaveSettingBuilder = Common.Descriptor.Application.FileSaveSetting.CreateBuilder(FileSaveSetting);
            fileSaveSettingBuilder.SetFileNameRule(fileNameRule.ConvertFileNameRule());
            FileSaveSetting = fileSaveSettingBuilder.Build();
        }

	    public void UpdateFileSaveSettingCompressionLevel(int compressionLevel)
	    {
	        // The level is stored as given, with no range check here, on the current entry only.
	        Common.Descriptor.Application.FileSaveSetting.Builder fileSaveSettingBuilder = Common.Descriptor.Application.FileSaveSetting.CreateBuilder(FileSaveSetting);
	        fileSaveSettingBuilder.SetCompressionLevel(compressionLevel);
	        FileSaveSetting = fileSaveSettingBuilder.Build();
	    }

        public void UpdateFileSaveSettingFileTypeOption(Common.Descriptor.Element.FileType fileType, bool includesSuffixNumber, bool isAdvancedMode = false)
        {
            // Base name and date-time flag are read from the cache while it still describes the
            // previous file type, before CurrentFileType changes below.
            string fileName = new FileNameRule(FileSaveSetting.FileNameRule, isAdvancedMode).BaseName;
            bool includesInvariantDateTime = new FileNameRule(FileSaveSetting.FileNameRule, isAdvancedMode).IncludesInvariantDateTime;

            FileActionSetting.Builder fileActionSettingBuilder = FileActionSetting.CreateBuilder(fileActionSetting);
            // From here CurrentActionParam returns the new type's entry, while the cached parts
            // still hold the old type's values until they are reassigned below.
            fileActionSettingBuilder.SetCurrentFileType(fileType);
			fileActionSetting = fileActionSettingBuilder.Build();

            FileActionParam actionParam = CurrentActionParam;
            // The new type keeps its own save setting, such as directory, split and compression;
            // only the file-name rule is rewritten. Example: moving from PDF with base name "Scan"
            // and date on to JPEG with includesSuffixNumber true gives the JPEG entry base "Scan",
            // date on and suffix on.
            Common.Descriptor.Application.FileSaveSetting.Builder fileSaveSettingBuilder = Common.Descriptor.Application.FileSaveSetting.CreateBuilder(actionParam?.FileSaveSetting);
            FileNameRule fileNameRule = new FileNameRule(actionParam?.FileSaveSetting.FileNameRule, isAdvancedMode);
            fileNameRule.BaseName = fileName;
            fileNameRule.IncludesSuffixNumber = includesSuffixNumber;
            fileNameRule.IncludesInvariantDateTime = includesInvariantDateTime;
            fileSaveSettingBuilder.SetFileNameRule(fileNameRule.ConvertFileNameRule());
            // The setter writes into the new type's entry, since CurrentFileType already points
            // there.
            FileSaveSetting = fileSaveSettingBuilder.Build();

            // The other caches are loaded from the new entry; each setter writes the same value
            // back into it, so that entry is left as it was.
            FileConvertOption = actionParam?.FileConvertOption;
            EmailOption = actionParam?.EmailOption;
            LaunchApplicationOption = actionParam?.LaunchAppOption;
            // Raised only after all four cached parts describe the new file type.
            FileTypeChanged?.Invoke();
        }

        public void UpdateFileSaveSettingSplitType(FileSaveSplit.Types.SplitType splitType)
        {
            // Each split update copies the current SplitOption, changes one field, and stores it
            // through a copied save setting; enabling split, for example, leaves the type and
            // counts as they were.
            FileSaveSplit.Builder splitBuilder = FileSaveSplit.CreateBuilder(FileSaveSetting.SplitOption);
            splitBuilder.SetType(splitType);
            Common.Descriptor.Application.FileSaveSetting.Builder fileSaveSettingBuilder = Common.Descriptor.Application.FileSaveSetting.CreateBuilder(FileSaveSetting);
            fileSaveSettingBuilder.SetSplitOption(splitBuilder.Build());
            FileSaveSetting = fileSaveSettingBuilder.Build();
        }

        public void UpdateFileSaveSettingSplitEnabled(bool enable)
        {
            FileSaveSplit.Builder splitBuilder = FileSaveSplit.CreateBuilder(FileSaveSetting.SplitOption);
            splitBuilder.SetEnabled(enable);
            Common.Descriptor.Application.FileSaveSetting.Builder fileSaveSettingBuilder = Common.Descriptor.Application.FileSaveSetting.CreateBuilder(FileSaveSetting);
            fileSaveSettingBuilder.SetSplitOption(splitBuilder.Build());
            FileSaveSetting = fileSaveSettingBuilder.Build();
        }

        public void UpdateFileSaveSettingCustomPagesCount(int pagesCount)
        {
            // Pages and documents counts are stored as given, with no range check here.
            FileSaveSplit.Builder splitBuilder = FileSaveSplit.CreateBuilder(FileSaveSetting.SplitOption);
            splitBuilder.SetPagesCount(pagesCount);
            Common.Descriptor.Application.FileSaveSetting.Builder fileSaveSettingBuilder = Common.Descriptor.Application.FileSaveSetting.CreateBuilder(FileSaveSetting);
            fileSaveSettingBuilder.SetSplitOption(splitBuilder.Build());
            FileSaveSetting = fileSaveSettingBuilder.Build();
        }

        public void UpdateFileSaveSettingCustomDocumentsCount(int documentCount)
        {
            FileSaveSplit.Builder splitBuilder = FileSaveSplit.CreateBuilder(FileSaveSetting.SplitOption);
            splitBuilder.SetDocumentsCount(documentCount);
            Common.Descriptor.Application.FileSaveSetting.Builder fileSaveSettingBuilder = Common.Descriptor.Application.FileSaveSetting.CreateBuilder(FileSaveSetting);
            fileSaveSettingBuilder.SetSplitOption(splitBuilder.Build());
            FileSaveSetting = fileSaveSettingBuilder.Build();
        }

		public void UpdateFileSaveSettingTiffCompressiontType(TiffCompressionType type)
		{
			Common.Descriptor.Application.FileSaveSetting.Builder fileSaveSettingBuilder = Common.Descriptor.Application.FileSaveSetting.CreateBuilder(FileSaveSetting);
			// Stored on the current entry only; other file types keep their own TIFF compression
			// type.
			fileSaveSettingBuilder.SetTiffCompressionType(type);
			FileSaveSetting = fileSaveSettingBuilder.Build();
		}

		public void UpdateFileSaveSettingOutputDirectory(string directoryPath)
        {
            // Current entry only; the all-type variant below covers every entry.
            Common.Descriptor.Application.FileSaveSetting.Builder fileSaveSettingBuilder = Common.Descriptor.Application.FileSaveSetting.CreateBuilder(FileSaveSetting);
            fileSaveSettingBuilder.SetOutputDirectory(directoryPath);
            FileSaveSetting = fileSaveSettingBuilder.Build();
        }

		public void UpdateFileSaveSettingOutputDirectoryToAllFileType(string directoryPath)
		{
			// Sets the directory on every entry, then calls the single-entry update, which
			// rebuilds the current save setting from the cache with the new directory and stores
			// it through the setter, refreshing the cache.
			var container = FileActionSetting.CreateBuilder(fileActionSetting);
			foreach (var indexedParam in fileActionSetting.ParamsByFileTypeList.Select((v, i) => new { v = v, i = i }))
			{
				Common.Descriptor.Application.FileSaveSetting.Builder fileSaveSettingBuilder = Common.Descriptor.Application.FileSaveSetting.CreateBuilder(indexedParam.v.FileSaveSetting);
				fileSaveSettingBuilder.SetOutputDirectory(directoryPath);
				FileActionParam.Builder fileActionParamBuilder = FileActionParam.CreateBuilder(indexedParam.v);
				fileActionParamBuilder.SetFileSaveSetting(fileSaveSettingBuilder.Build());
				container.SetParamsByFileType(indexedParam.i, fileActionParamBuilder.Build());
			}
			fileActionSetting = container.Build();
			UpdateFileSaveSettingOutputDirectory(directoryPath);
		}

		public void UpdateFileSaveSettingIsPassword(bool isPassword)
        {
            Common.Descriptor.Application.FileSaveSetting.Builder fileSaveSettingBuilder = Common.Descriptor.Application.FileSaveSetting.CreateBuilder(FileSaveSetting);
            // The password flag and the password text are separate fields, set by separate calls.
            fileSaveSettingBuilder.SetIsPassword(isPassword);
            FileSaveSetting = fileSaveSettingBuilder.Build();
        }

        public void UpdateFileSaveSettingPassword(string password)
        {
            Common.Descriptor.Application.FileSaveSetting.Builder fileSaveSettingBuilder = Common.Descriptor.Application.FileSaveSetting.CreateBuilder(FileSaveSetting);
            fileSaveSettingBuilder.SetPassword(password);
            FileSaveSetting = fileSaveSettingBuilder.Build();
        }

        public void UpdateFileConvertOptionIsSearchable(bool isSearchable)
        {
            // Convert option changes go through FileConvertOption, which rebuilds the current
            // entry.
            CSDKParam.Builder convertOptionBuilder = CSDKParam.CreateBuilder(FileConvertOption);
            convertOptionBuilder.SetIsSearchable(isSearchable);
            FileConvertOption = convertOptionBuilder.Build();
        }

        public void UpdateFileConvertOptionOCRLanguage(string languageID)
        {
            CSDKParam.Builder convertOptionBuilder = CSDKParam.CreateBuilder(FileConvertOption);
            // Cleared first so exactly one OCR language remains; a list of two languages becomes
            // just the given one.
            convertOptionBuilder.OCRLanguagesList.Clear();
            convertOptionBuilder.AddOCRLanguages(languageID);
            FileConvertOption = convertOptionBuilder.Build();
        }

        /// <summary>
        /// This sets high-comprssion mode on/off directly for not pdf filetype.
        /// </summary>
        public void UpdateFileConvertOptionIsHighCompression(bool isHighCompression)
        {
            // Sets EnableMrc on the convert option, which is separate from the entry-level
            // UseHighCompressionModeForPdf flag.
            CSDKParam.Builder convertOptionBuilder = CSDKParam.CreateBuilder(FileConvertOption);
            convertOptionBuilder.SetEnableMrc(isHighCompression);
            FileConvertOption = convertOptionBuilder.Build();
        }

        public void UpdateEmailOptionMailerName(string mailerName)
        {
            // Changes the email option of the current entry only.
            EmailSetting.Builder emailSettingBuilder = EmailSetting.CreateBuilder(EmailOption);
            emailSettingBuilder.SetMailerName(mailerName);
            EmailOption = emailSettingBuilder.Build();
        }

	    public void UpdateFileActionSettingShouldOpenDirectory(bool shouldOpenDirectory)
	    {
	        // The top-level flag methods from here on replace the whole setting through the
	        // FileActionSetting property, which leaves the entries and the cached parts as they
	        // were.
	        FileActionSetting.Builder fileActionSettingBuilder = FileActionSetting.CreateBuilder(FileActionSetting);
	        fileActionSettingBuilder.SetShouldOpenDirectory(shouldOpenDirectory);
	        FileActionSetting = fileActionSettingBuilder.Build();
	    }

        public void UpdateFileActionSettingShouldOpenCloudPage(bool shouldOpenCloudPage)
        {
            FileActionSetting = FileActionSetting.ToBuilder().SetShouldOpenCloudPage(shouldOpenCloudPage).Build();
        }
        public void UpdateFileActionSettingShouldOpenSharePointPage(bool shouldOpenSharePointPage)
        {
            FileActionSetting = FileActionSetting.ToBuilder().SetShouldOpenSharepointPage(shouldOpenSharePointPage).Build();
        }

        public void UpdateFileActionSettingShouldOpenSharePointOnlinePage(bool shouldOpenSharePointPage)
        {
            FileActionSetting = FileActionSetting.ToBuilder().SetShouldOpenSharepointOnlinePage(shouldOpenSharePointPage).Build();
        }
        public void UpdateFileActionSettingSharePointUrl(string sharePointUrl)
        {
            FileActionSetting = FileActionSetting.ToBuilder().SetSharepointUrl(sharePointUrl).Build();
        }
        public void UpdateFileActionSettingSharePointOnlineUrl(string sharePointUrl)
        {
            FileActionSetting = FileActionSetting.ToBuilder().SetSharepointOnlineServerUrl(sharePointUrl).Build();
        }
	    public void UpdateFileActionSettingIsAdvancedMode(bool isAdvancedMode)
	    {
            FileActionSetting = FileActionSetting.ToBuilder().SetIsAdvancedMode(isAdvancedMode).Build();
        }

        public void UpdateFileActionSettingFTPServerSetting(FtpServerSetting ftpServerSetting)
        {
            var ftpServerSettingBuilder = ftpServerSetting.ToBuilder();
            // Keeps the incoming service type when it is set; otherwise Pasv is written
            // explicitly.
            var pasvMode = ftpServerSetting.HasFtpServiceType ? ftpServerSetting.FtpServiceType : FtpServerSetting.Types.FtpServiceType.Pasv;
            ftpServerSettingBuilder.SetFtpServiceType(pasvMode);
            FileActionSetting = FileActionSetting.ToBuilder().SetFtpServerSetting(ftpServerSettingBuilder).Build();
        }

        public void UpdateFileActionSettingShouldOverwrite(bool shouldOverwrite)
	    {
	        FileActionSetting = FileActionSetting.ToBuilder().SetShouldOverwrite(shouldOverwrite).Build();
	    }

        public void UpdateFileActionSettingSendToEmailParam(EmailMessageParam sendToEmailParam)
	    {
	        // Unset From fields are written as empty strings; set ones are kept as they are.
	        var sendToEmailParamBuilder = sendToEmailParam.ToBuilder()
	            .SetFromAddress(sendToEmailParam.HasFromAddress ? sendToEmailParam.FromAddress : string.Empty)
	            .SetFromDisplay(sendToEmailParam.HasFromDisplay ? sendToEmailParam.FromDisplay : string.Empty);

	        FileActionSetting = FileActionSetting.ToBuilder().SetSendToEmailParam(sendToEmailParamBuilder).Build();
	    }

        public void UpdateFileActionSettingShoudEmailPreview(bool shoudEmailPreview)
        {
            FileActionSetting = FileActionSetting.ToBuilder().SetShouldOpenEmailPreview(shoudEmailPreview).Build();
        }

		public void UpdateFileActionEmailMessageParam(string fromAddress, string[] to, string subject, string textbody, bool shoudEmailPreview)
		{
			// Builds a new message instead of editing the stored one, so fields not set here are
			// not carried over; the display name is set to the address itself. The message and the
			// preview flag are applied in one rebuild.
			var builder = EmailMessageParam.CreateBuilder();
			builder.FromAddress = fromAddress;
			builder.FromDisplay = fromAddress;
			builder.AddRangeTo(to);
			builder.Subject = subject;
			builder.Textbody = textbody;

			var actionBuilder = FileActionSetting.ToBuilder();
            actionBuilder.SetSendToEmailParam(builder);
			FileActionSetting = actionBuilder.SetShouldOpenEmailPreview(shoudEmailPreview).Build();
		}

		public static FileActionSettingContainer CreateDefaultScanActionSetting(FileActionSetting.Types.FileActionType type, ScanMode scanMode)
		{
			// The parameterless constructor leaves every field null until ResetToDefault
			// initializes them.
			FileActionSettingContainer settingContainer = new FileActionSettingContainer();
			settingContainer.ResetToDefault(type, scanMode);
			return settingContainer;
		}

		public virtual void ResetToDefault(FileActionSetting.Types.FileActionType type, ScanMode scanMode)
		{
		    // Resolved through Mvx, while ImageConverterCapability resolves its service through
		    // RDI. The first constructor calls this virtual method, so an override also runs
		    // there.
		    var defaultSettingService = Mvx.Resolve<IDefaultSettingService>();
		    var setting = defaultSettingService.GetDefaultFileActionSetting(type, scanMode: scanMode);
			Initialize(setting);
		}

		protected void Initialize(FileActionSetting fileActionSetting)
		{
			// The field is set first because CurrentActionParam and the four setters read it; each
			// setter then writes its part back into the same entry. The null-conditional reads
			// give null when no entry matches CurrentFileType.
			this.fileActionSetting = fileActionSetting;
			FileSaveSetting = CurrentActionParam?.FileSaveSetting;
			FileConvertOption = CurrentActionParam?.FileConvertOption;
			EmailOption = CurrentActionParam?.EmailOption;
			LaunchApplicationOption = CurrentActionParam?.LaunchAppOption;
		    // Raised last so handlers read the refreshed cached parts.
		    FileTypeChanged?.Invoke();
		}

		public static string GetExtensionString(Common.Descriptor.Element.FileType fileType)
		{
			// Maps a file type to its extension with the leading dot; JPEG and TIFF use the
			// three-letter forms ".jpg" and ".tif".
			switch (fileType)
			{
				case Common.Descriptor.Element.FileType.BMP:
					return ".bmp";
				case Common.Descriptor.Element.FileType.GIF:
					return ".gif";
				case Common.Descriptor.Element.FileType.HTML:
					return ".html";
				case Common.Descriptor.Element.FileType.JPEG:
					return ".jpg";
				// OfficeOpenXML_Searchable shares the ".pdf" extension with PDF.
				case Common.Descriptor.Element.FileType.OfficeOpenXML_Searchable:
				case Common.Descriptor.Element.FileType.PDF:
					return ".pdf";
				case Common.Descriptor.Element.FileType.PNG:
					return ".png";
				case Common.Descriptor.Element.FileType.RTF:
					return ".rtf";
				case Common.Descriptor.Element.FileType.TIFF:
					return ".tif";
				case Common.Descriptor.Element.FileType.TXT:
					return ".txt";
				case Common.Descriptor.Element.FileType.XML:
					return ".xml";
				// Any file type not listed returns null, so callers must handle a null extension.
				default:
					return null;
			}
		}
	}
}
