/*
 * Decides whether the Push Scan and Push Workflow features can be offered by checking helper
 * server apps that sit under one fixed folder. Each ServerType maps through pathDic to an .app
 * bundle path, and every check works from that path. Exists tests the bundle folder on disk.
 * IsRunning looks for a running app launched from exactly that bundle. IsSupported reads
 * CFBundleShortVersionString from the bundle's Info.plist and compares it with a minimum taken
 * from pushScanVersionDic or pushWorkflowVersionDic. Each Push Workflow check first runs the
 * matching Push Scan check, which covers NETserver, USBserver and LOGINserver, and then adds the
 * two AppControl servers.
 */
using AppKit;
using Foundation;
using Elravo.UI.Mac.Utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using static Elravo.UI.Mac.Services.PushScan.CheckPushFunctionServerService;

namespace Elravo.UI.Mac.Services.PushScan
{
    /// <summary>
    /// Push Scan 機能で使用するサーバー確認サービス。
    /// </summary>
    public static class CheckPushFunctionServerService
    {
        /// <summary>
        /// サーバタイプ定義
        /// </summary>
        public enum ServerType
        {
            /// <summary>
            /// NETserver
            /// </summary>
            NETserver,

            /// <summary>
            /// USBserver
            /// </summary>
            USBserver,

            /// <summary>
            /// LOGINserver
            /// </summary>
            LOGINserver,

            /// <summary>
            /// WorkflowAppControlServer
            /// </summary>
            WorkflowAppControlServer,

            /// <summary>
            /// USBAppControlServer
            /// </summary>
            USBAppControlServer,
        }

        /// <summary>
        /// ルートパス
        /// </summary>
        static readonly string RootPath = "/Library/Printers/Brother/Utilities/Server";

        // Push Scan
        /// <summary>
        /// NETserverアプリケーション名
        /// </summary>
        static readonly string NETserverAppName = "NETserver.app";

        /// <summary>
        /// USBserverアプリケーション名
        /// </summary>
        static readonly string USBserverAppName = "USBserver.app";

        /// <summary>
        /// LOGINserverアプリケーション名
        /// </summary>
        static readonly string LOGINserverAppName = "LOGINserver.app";

        /// <summary>
        /// NETserver対応バージョン
        /// </summary>
        static readonly string NETserverSupportVersion = "2.0.0";

        /// <summary>
        /// USBserver対応バージョン
        /// </summary>
        static readonly string USBserverSupportVersion = "2.0.0";

        // Push Workflow
        /// <summary>
        /// WorkflowAppControlServerアプリケーション名
        /// </summary>
        static readonly string WorkflowAppControlServerAppName = "WorkflowAppControl.app";

        /// <summary>
        /// USBAppControlServerアプリケーション名
        /// </summary>
        static readonly string USBAppControlServerAppName = "USBAppControl.app";

        /// <summary>
        /// WorkflowAppControlServer対応バージョン
        /// </summary>
        static readonly string WorkflowAppControlServerSupportVersion = "1.0.0";

        /// <summary>
        /// USBAppControlServer対応バージョン
        /// </summary>
        static readonly string USBAppControlServerSupportVersion = "1.0.0";

        /// <summary>
        /// LOGINserver対応バージョン (PushWorkflow)
        /// </summary>
        static readonly string PushWorkflowLoginserverSupportVersion = "2.0.0";

        /// <summary>
        /// フォルダ名とサーバータイプの辞書
        /// </summary>
        static readonly Dictionary<ServerType, string> pathDic = new Dictionary<ServerType, string>()
        {
            { ServerType.NETserver, Path.Combine(RootPath, NETserverAppName) },
            { ServerType.USBserver, Path.Combine(RootPath, USBserverAppName) },
            { ServerType.LOGINserver, Path.Combine(RootPath, LOGINserverAppName) },
            { ServerType.WorkflowAppControlServer, Path.Combine(RootPath, WorkflowAppControlServerAppName) },
            { ServerType.USBAppControlServer, Path.Combine(RootPath, USBAppControlServerAppName) },
        };

        /// <summary>
        /// サーバータイプと PushScan バージョンの辞書
        /// </summary>
        static readonly Dictionary<ServerType, string> pushScanVersionDic = new Dictionary<ServerType, string>()
        {
            { ServerType.NETserver, NETserverSupportVersion },
            { ServerType.USBserver, USBserverSupportVersion },
        };

        /// <summary>
        /// サーバータイプと PushWorkflow バージョンの辞書
        /// </summary>
        static readonly Dictionary<ServerType, string> pushWorkflowVersionDic = new Dictionary<ServerType, string>()
        {
            { ServerType.WorkflowAppControlServer, WorkflowAppControlServerSupportVersion },
            { ServerType.USBAppControlServer, USBAppControlServerSupportVersion },
            { ServerType.LOGINserver, PushWorkflowLoginserverSupportVersion },
        };

        /// <summary>
        /// Push Scan が使用できるかを返す。
        /// </summary>
        /// <returns>使用できる場合はtrue。使用できない場合はfalse。</returns>
        public static bool CanPushScanUse()
        {
            // The checks run in this order, and && stops at the first failure. A server that is
            // not installed is therefore never searched for among running apps, and its Info.plist
            // is never read. The version step uses the no-argument form, which compares NETserver
            // and USBserver only.
            if (IsPushScanServerInstalled()
                && IsPushScanServerRunning()
                && IsPushScanServerSupported())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Push Scan 機能で使用するサーバーアプリケーションがインストールされているかを返す。
        /// </summary>
        /// <param name="type">サーバータイプ</param>
        /// <returns>インストールされている場合はtrue。インストールされていない場合はfalse。</returns>
        public static bool IsPushScanServerInstalled(ServerType? type = null)
        {
            bool ret;
            // With a type, only that server's bundle is checked. With null, all three Push Scan
            // servers must exist. The AppControl types can also be passed, since pathDic holds a
            // path for every ServerType member.
            if (type != null)
            {
                ret = Exists(type.Value);
            }
            else
            {
                ret = Exists(ServerType.NETserver) && Exists(ServerType.USBserver) && Exists(ServerType.LOGINserver);
            }
            return ret;
        }

        /// <summary>
        /// Push Workflow 機能で使用するサーバーアプリケーションがインストールされているかを返す。
        /// </summary>
        /// <returns>インストールされている場合はtrue。インストールされていない場合はfalse。</returns>
        public static bool IsPushWorkflowServerInstalled()
        {
            // The three Push Scan bundles are tested first, then both AppControl bundles, so all
            // five must be present for true.
            return IsPushScanServerInstalled() &&
                Exists(ServerType.WorkflowAppControlServer) &&
                Exists(ServerType.USBAppControlServer);
        }

        /// <summary>
        /// ディレクトリーの存在確認を行う。
        /// </summary>
        /// <param name="type">サーバータイプ</param>
        /// <returns>存在する場合はtrue。存在しない場合はfalse。</returns>
        static bool Exists(ServerType type)
        {
            bool ret = false;

            // The false default covers a type with no pathDic entry. Directory.Exists is the right
            // test because an .app bundle on macOS is a folder.
            if (pathDic.TryGetValue(type, out string path))
            {
                ret = Directory.Exists(path);
            }

            return ret;
        }

        /// <summary>
        /// Push Scan 機能で使用するサーバーアプリケーションが起動しているかを返す。
        /// </summary>
        /// <param name="type">サーバータイプ</param>
        /// <returns>起動している場合はtrue。起動していない場合はfalse。</returns>
        public static bool IsPushScanServerRunning(ServerType? type = null)
        {
            bool ret;
            // With a type, only that server is looked for. With null, NETserver, USBserver and
            // LOGINserver must all be running at the same time.
            if (type != null)
            {
                ret = IsRunning(type.Value);
            }
            else
            {
                ret = IsRunning(ServerType.NETserver) && IsRunning(ServerType.USBserver) && IsRunning(ServerType.LOGINserver);
            }
            return ret;
        }

        /// <summary>
        /// Push Workflow 機能で使用するサーバーアプリケーションが起動しているかを返す。
        /// </summary>
        /// <returns>起動している場合はtrue。起動していない場合はfalse。</returns>
        public static bool IsPushWorkflowServerRunning()
        {
            // Both AppControl servers must be running in addition to the three Push Scan servers.
            return IsPushScanServerRunning() &&
                IsRunning(ServerType.WorkflowAppControlServer) &&
                IsRunning(ServerType.USBAppControlServer);
        }

        /// <summary>
        /// 起動確認を行う。
        /// </summary>
        /// <param name="type">サーバータイプ</param>
        /// <returns>起動している場合はtrue。起動していない場合はfalse。</returns>
        static bool IsRunning(ServerType type)
        {
            bool ret = false;

            if (pathDic.TryGetValue(type, out string path))
            {
                // Matches on the full bundle path, so the same app launched from another location
                // is not counted. Running apps with no bundle URL give null through the ?.
                // operator and never match.
                var app = NSWorkspace.SharedWorkspace.RunningApplications
                    .Where(runningApp => runningApp.BundleUrl?.Path == path)
                    .FirstOrDefault();

                if (app != null)
                {
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Push Scan 機能で使用するサーバーアプリケーションのバージョンが適合しているかを返す。
        /// </summary>
        /// <param name="type">サーバータイプ</param>
        /// <returns>適合している場合はtrue。適合していない場合はfalse。</returns>
        public static bool IsPushScanServerSupported(ServerType? type = null)
        {
            bool ret;
            if (type != null)
            {
                // LOGINserver has no entry in pushScanVersionDic, so IsSupported would return
                // false for it. It is therefore answered before that lookup. Its workflow minimum
                // is checked only through IsPushWorkflowServerSupported.
                if (type == ServerType.LOGINserver)
                {
                    // バージョンチェックは不要なため常にtrueを返す。
                    ret = true;
                }
                else
                {
                    ret = IsSupported(type.Value);
                }
            }
            else
            {
                // The no-argument form leaves out LOGINserver, in line with the special case
                // above.
                ret = IsSupported(ServerType.NETserver) &&
                    IsSupported(ServerType.USBserver);

            }
            return ret;
        }

        /// <summary>
        /// Push Workflow 機能で使用するサーバーアプリケーションのバージョンが適合しているかを返す。
        /// </summary>
        /// <returns>適合している場合はtrue。適合していない場合はfalse。</returns>
        public static bool IsPushWorkflowServerSupported()
        {
            // isPushWorkflow: true selects pushWorkflowVersionDic. Against that table the two
            // AppControl servers need at least 1.0.0 and LOGINserver at least 2.0.0, on top of the
            // 2.0.0 minimum for NETserver and USBserver.
            return IsPushScanServerSupported() &&
                IsSupported(ServerType.WorkflowAppControlServer, isPushWorkflow: true) &&
                IsSupported(ServerType.USBAppControlServer, isPushWorkflow: true) &&
                IsSupported(ServerType.LOGINserver, isPushWorkflow: true);
        }

        /// <summary>
        /// サーバーバージョンの適合確認をする。
        /// </summary>
        /// <param name="type">サーバータイプ</param>
        /// <param name="isPushWorkflow">Push Workflow の場合は<c>true</c>。デフォルトは<c>false</c>。</param>
        /// <returns>適合している場合はtrue。適合していない場合はfalse。</returns>
        static bool IsSupported(ServerType type, bool isPushWorkflow = false)
        {
            bool ret = false;

            // The result stays false when the bundle yields no short version, or when the chosen
            // table has no minimum for the type. For example, WorkflowAppControlServer with
            // isPushWorkflow false finds nothing in pushScanVersionDic and is reported as
            // unsupported.
            if (pathDic.TryGetValue(type, out string path))
            {
                var version = GetShortVersion(path);
                if (version != null)
                {
                    if (isPushWorkflow)
                    {
                        if (pushWorkflowVersionDic.TryGetValue(type, out string targetVersion))
                        {
                            ret = CheckVersion(targetVersion, version);
                        }
                    }
                    else
                    {
                        if (pushScanVersionDic.TryGetValue(type, out string targetVersion))
                        {
                            ret = CheckVersion(targetVersion, version);
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// バージョンチェック
        /// </summary>
        /// <param name="expected">期待するバージョン</param>
        /// <param name="actual">実際のバージョン</param>
        /// <returns>結果</returns>
        static bool CheckVersion(string expected, string actual)
        {
            bool ret = false;

            var expectedNums = expected.Split('.');
            var actualNums = actual.Split('.');
            if (expectedNums == null || expectedNums.Length != 3 ||
                actualNums == null || actualNums.Length != 3)
            {
                return false;
            }

            // Compares major, then minor, then patch, and accepts actual >= expected. With
            // expected 2.0.0, actual 2.1.0 passes at the minor step, 2.0.0 passes at the patch
            // step, and 1.9.9 fails at the major step. A non-numeric part such as "0b" raises
            // FormatException, and the result is false.
            try
            {
                // Major 判定
                if (int.Parse(actualNums[0]) > int.Parse(expectedNums[0]))
                {
                    ret = true;
                }
                else if (int.Parse(actualNums[0]) == int.Parse(expectedNums[0]))
                {
                    // Minor 判定
                    if (int.Parse(actualNums[1]) > int.Parse(expectedNums[1]))
                    {
                        ret = true;
                    }
                    else if (int.Parse(actualNums[1]) == int.Parse(expectedNums[1]))
                    {
                        // Patch 判定
                        if (int.Parse(actualNums[2]) >= int.Parse(expectedNums[2]))
                        {
                            ret = true;
                        }
                    }
                }
            }
            catch (FormatException)
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// 対象情報のバージョン情報を取得し返す。
        /// </summary>
        /// <param name="path">取得対象のパス</param>
        /// <returns>バージョン情報</returns>
        static string GetShortVersion(string path)
        {
            // Null means the bundle could not be opened or the key is absent, and IsSupported
            // treats that as unsupported.
            NSObject version = GetInfoValue(path, "CFBundleShortVersionString");
            if (version == null)
            {
                return null;
            }
            return (version as NSString).ToString();
        }

        /// <summary>
        /// NSBundleを取得し返す。
        /// </summary>
        /// <param name="path">パス</param>
        /// <returns>NSBundle</returns>
        static NSBundle GetBundle(string path)
        {
            // The NSUrl is disposed when the using block ends. NSBundle.FromUrl returns null when
            // no bundle can be opened at the path, and that null is passed on to GetInfoValue.
            using (var url = NSUrl.FromFilename(path))
            {
                return url != null ? NSBundle.FromUrl(url) : null;
            }
        }

        /// <summary>
        /// バンドル情報取得処理
        /// </summary>
        /// <param name="path">パス</param>
        /// <param name="InfoKey">取得するキー</param>
        /// <returns>結果</returns>
        static NSObject GetInfoValue(string path, string InfoKey)
        {
            var bundle = GetBundle(path);
            if (bundle == null)
            {
                return null;
            }

            NSObject value;
            // TryGetValue leaves value null when the key is missing, so callers get null rather
            // than an exception.
            bundle.InfoDictionary.TryGetValue(InfoKey.ToNSString(), out value);
            return value;
        }
    }
}
