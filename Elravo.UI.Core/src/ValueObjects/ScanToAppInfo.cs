/*
 * Wraps a protobuf ScanToAppInfoContainer that records a file type option, custom external apps
 * and an obsolete current app. The container is immutable. Each setter copies it into a builder,
 * changes one field and swaps in the rebuilt container, so every other field is kept. AppInfoList
 * merges three sources: changed default apps from an optional service, stored custom apps, and
 * apps associated with the file type's extensions. Those associated apps are looked up again on
 * every read. DoSerializeAsync and DoDeserializeAsync move the container to and from a stream on
 * the thread pool.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.DI;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// スキャナアプリケーションの「アプリケーションからスキャン＞アプリ」オプションで利用するリソース
    /// </summary>
    public class ScanToAppInfo
    {
        /// <summary>
        /// This is the only state. It is non-null after either constructor, because one builds a
        /// container and the other rejects null.
        /// </summary>
        ScanToAppInfoContainer scanToAppInfoContainer;

        /// <summary>
        /// シリアライズ、デシリアライズする場合のみ使用する
        /// </summary>
        public ScanToAppInfoContainer ScanToAppInfoContainer
        {
            // A reference taken here keeps its old values once a setter replaces the container.
            get { return scanToAppInfoContainer; }
        }

        /// <summary>
        /// ファイル形式設定（「アプリケーションからスキャン＞ファイル形式」オプションのリスト中の選択状態）
        /// </summary>
        public Common.Descriptor.Element.FileType FileType
        {
            get
            {
                // Throws a plain Exception("InvalidData") when no file type option is set.
                // AppInfoList and SystemAppInfoList read this property, so they throw as well.
                if (scanToAppInfoContainer.HasFileTypeOption == true)
                {
                    return scanToAppInfoContainer.FileTypeOption;
                }
                else
                {
                    throw new Exception("InvalidData");
                }
            }
            set
            {
                // CreateBuilder(existing) copies the current container, so only the file type
                // option changes.
                scanToAppInfoContainer = ScanToAppInfoContainer.CreateBuilder(
                    scanToAppInfoContainer)
                    .SetFileTypeOption(value)
                    .Build();
            }
        }

        /// <summary>
        /// ScanToApplication の情報（選択中のファイルタイプや、ファイルタイプに紐づくアプリ）は、アプリケーション単位ではなくデバイス単位で保持するようになったため、
        /// このプロパティは使用しない
        /// </summary>
        [Obsolete("ScanToApplication の情報（選択中のファイルタイプや、ファイルタイプに紐づくアプリ）は、アプリケーション単位ではなくデバイス単位で保持するようになったため、このプロパティは使用しない")]
        public ExternalAppInfo CurrentAppInfo
        {
            get
            {
                if (scanToAppInfoContainer.HasCurrentApp == false)
                {
                    return null;
                }
                else
                {
                    return scanToAppInfoContainer.CurrentApp;
                }
            }
            set
            {
                // Setting null clears the field, so the getter returns null again instead of an
                // empty message.
                if (value != null)
                {
                    scanToAppInfoContainer = 
                        ScanToAppInfoContainer.CreateBuilder(
                            scanToAppInfoContainer
                            ).SetCurrentApp(value).Build();
                }
                else
                {
                    scanToAppInfoContainer = 
                        ScanToAppInfoContainer.CreateBuilder(
                            scanToAppInfoContainer
                            ).ClearCurrentApp().Build();
                }
            }
        }
        /// <summary>
        /// 既定として変更された外部アプリケーション + カスタム外部アプリケーション + システムの外部アプリケーションのリスト
        /// </summary>
        public List<ExternalAppInfo> AppInfoList
        {
            get
            {
                // The order is changed defaults first, then custom apps, then system apps.
                // Duplicates across these sources are not removed.
                List<ExternalAppInfo> appList = new List<ExternalAppInfo>();

                // The changed-default part is skipped entirely when IChangeDefaultService cannot
                // be resolved.
                if(Mvx.CanResolve<IChangeDefaultService>())
                {
                    foreach(ExternalAppSetting setting in Mvx.Resolve<IChangeDefaultService>().GetChangedDefaultSaveApp(this.FileType))
                    {
                        // Entries whose description cannot be resolved come back null and are left
                        // out.
                        ExternalAppInfo externalAppInfo = CreateExternalAppInfo(setting.ApplicationPath, setting.CommandLine, false);
                        if (externalAppInfo != null)
                        {
                            appList.Add(externalAppInfo);
                        }
                    }
                }

                // Custom apps are added as stored, with no description lookup, so they are never
                // dropped here.
                appList.AddRange(CustomAppInfoList);
                appList.AddRange(SystemAppInfoList);
                return appList;
            }
        }

        /// <summary>
        /// カスタム外部アプリケーションのリスト
        /// </summary>
        public IList<ExternalAppInfo> CustomAppInfoList
        {
            get
            {
                return scanToAppInfoContainer.CustomAppsList;
            }
            set
            {
                // Clears the list, then adds each element of value in order. A null value throws
                // in the foreach, after the builder has been cleared but before the field is
                // replaced.
                var builder = ScanToAppInfoContainer.CreateBuilder(scanToAppInfoContainer);
                builder.ClearCustomApps();

                foreach (var ai in value)
                {
                    builder.AddCustomApps(ai);
                }
                scanToAppInfoContainer = builder.Build();
            }
        }

        /// <summary>
        /// ファイル形式に関連付けられた外部アプリケーションのリスト
        /// </summary>
        public IList<ExternalAppInfo> SystemAppInfoList
        {
            get
            {
                // Recomputed from file associations on every read; nothing is cached.
                return GetSystemAppInfoList(FileType);
            }
        }

        /// <summary>
        /// ファイル形式を指定するコンストラクタ
        /// </summary>
        /// <param name="fileType"></param>
        public ScanToAppInfo(FileType fileType)
        {
            // Stores the converted file type only, so the custom app list starts empty and there
            // is no current app.
            this.scanToAppInfoContainer = ScanToAppInfoContainer.CreateBuilder()
                .SetFileTypeOption(FileTypeManager.ConvertFileType(fileType)).Build();
        }

        /// <summary>
        /// ScanToAppInfo を保持する場合に使用するコンストラクタ
        /// </summary>
        /// <param name="container"></param>
        public ScanToAppInfo(ScanToAppInfoContainer container)
        {
            if (container == null)
            {
                throw new ArgumentNullException("Constructor forbids null argument.");
            }

            scanToAppInfoContainer = container;
        }

        /// <summary>
        /// データをストリームにシリアライズする
        /// </summary>
        /// <returns>The serialize async.</returns>
        /// <param name="stream">Stream.</param>
        public async Task DoSerializeAsync(Stream stream)
        {
            var s = stream;

            // The caller keeps ownership of the stream. ConfigureAwait(false) means the
            // continuation does not return to the caller's synchronization context.
            await Task.Run(() => { scanToAppInfoContainer.WriteTo(s); }).ConfigureAwait(false);
        }

        /// <summary>
        /// ストリームからデータをデシリアライズする
        /// </summary>
        /// <returns>The deserialize async.</returns>
        /// <param name="stream">Stream.</param>
        public async static Task<ScanToAppInfo> DoDeserializeAsync(Stream stream)
        {
            var s = stream;

            return await Task.Run(() =>
            {
                var cb = ScanToAppInfoContainer.CreateBuilder();
                // The merged data is not checked for a file type option, so the FileType getter
                // can throw later when the stream lacked one.
                cb.MergeFrom(s);

                return new ScanToAppInfo(cb.Build());
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// 引数で指定されたファイル形式で、ファイルを開くことができる外部アプリケーションの一覧を取得する
        /// 
        /// 「設定！外部アプリケーション設定」画面で表示するためのもので、相対パスをフルパスに変換する処理を行っていないので、注意する！
        /// </summary>
        /// <returns>The system app info list.</returns>
        /// <param name="fileType">File type.</param>
        public static List<Common.Descriptor.Application.ExternalAppInfo> GetSystemAppInfoList(Common.Descriptor.Element.FileType fileType)
        {
            List<Common.Descriptor.Application.ExternalAppInfo> appList = new List<Common.Descriptor.Application.ExternalAppInfo>();

            var associatedFileInfos = new List<AssociatedFileInfo>();

            // ファイル拡張子に関連付けられたアプリケーション情報を取得する
            var fileAssocService = RDI.Resolve<IFileAssocService>();
            // Collects the associated files for every extension of the converted file type.
            foreach (var ex in FileTypeManager.GetExtensionList(FileTypeManager.ConvertFileType(fileType)))
            {
                foreach (var file in fileAssocService.GetAssociatedFiles(ex))
                {
                    // Removes duplicates with Equals. For example, when two extensions such as
                    // .jpg and .jpeg report the same association, it is kept once.
                    if (!associatedFileInfos.Any(e => e.Equals(file)))
                    {
                        associatedFileInfos.Add(file);
                    }
                }
            }

            foreach (var fileAssociated in associatedFileInfos)
            {
                // Associations whose description lookup fails return null and are skipped.
                var externalAppInfo = CreateExternalAppInfo(fileAssociated.Path, fileAssociated.Argument, false);
                if (externalAppInfo != null)
                {
                    appList.Add(externalAppInfo);
                }
            }

            return appList;
        }

        public static string CreateExternalAppInfoUniqueKey(ExternalAppInfo appInfo)
        {
            if(appInfo == null)
            {
                throw new ArgumentException();
            }
            // The key is the path and command line joined with no separator. For example,
            // "app.exe" plus "{0}" gives "app.exe{0}". A null appInfo throws ArgumentException.
            return appInfo.ExternalAppSetting.ApplicationPath + appInfo.ExternalAppSetting.CommandLine;
        }

        public static ExternalAppInfo CreateCustomExternalAppInfo(string filePath)
        {
            var commandLine = "{0}";
            // Custom entries always get the fixed command line "{0}" and isCustom set to true.
            return CreateExternalAppInfo(filePath, commandLine, true);
        }

        private static ExternalAppInfo CreateExternalAppInfo(string filePath, string commandLine, bool isCustom)
        {
            string appName = Mvx.Resolve<IFileService>().GetExternalAppDescription(filePath, commandLine);
            // A null or empty description means the app is not built at all, and callers drop the
            // null result.
            if (string.IsNullOrEmpty(appName))
            {
                return null;
            }

            ExternalAppSetting setting = ExternalAppSetting.CreateBuilder()
                .SetApplicationPath(filePath)
                .SetCommandLine(commandLine).Build();

            return ExternalAppInfo.CreateBuilder()
                .SetExternalAppSetting(setting)
                .SetApplicationName(appName)
                .SetIsCustom(isCustom)
                .SetCreatedDate(DateTime.Now.ToString()).Build();
        }
    }
}
