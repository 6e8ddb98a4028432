using System;

using Elravo.Common.Error;
using Elravo.Common.Base;
using Elravo.Common.ExecutionEnvironment;

namespace Elravo.Libraries.ExecutionEnvironment
{
    /// <summary>
    /// 実行環境情報(OS情報、ログインユーザ情報)
    /// </summary>
    public class ExecutionEnvironmentInfo : IExecutionEnvironmentInfo
    {
        public ExecutionEnvironmentInfo()
        {

        }

        /// <summary>
        /// プラットフォームコード
        /// </summary>
        public PlatformCode GetPlatformCode
        {
            get
            {
                return PlatformCode.Mac;
            }
        }

        /// <summary>
        /// プラットフォーム情報を取得します。
        /// </summary>
        public PlatformInfo GetPlatformInfo()
        {
            try
            {
                // Each call asks CYROVIA.SystemInfo for a fresh snapshot, so results are not cached
                // here and a second call may differ.
                CYROVIA.PlatformInfo _pi = CYROVIA.SystemInfo.GetSystemInfo().PlatformInfo;
                return new PlatformInfo(_pi.PlatformName, _pi.MajorVersion, _pi.MinorVersion, _pi.CPUName, _pi.MemorySize, _pi.MacAddressList);
            }
            catch (Exception e)
            {
                // Every failure, whatever its type, leaves this method as a ElravoCoreException
                // tagged with the ExecutionEnvironmentInfo function code.
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.ExecutionEnvironmentInfo);
            }
        }

        /// <summary>
        /// ユーザー情報を取得します。
        /// </summary>
        public UserInfo GetUserInfo()
        {
            try
            {
                CYROVIA.UserInfo _ui = CYROVIA.SystemInfo.GetSystemInfo().UserInfo;
                // A null Admin flag is reported as false rather than failing the call.
                return new UserInfo(_ui.UserName, _ui.Locale, _ui.Language, _ui.MachineName, _ui.Admin.GetValueOrDefault());
            }
            catch (Exception e)
            {
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.ExecutionEnvironmentInfo);
            }
        }
    }
}
