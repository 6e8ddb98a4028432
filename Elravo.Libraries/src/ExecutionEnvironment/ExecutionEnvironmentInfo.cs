using Elravo.Common.Error;
using Elravo.Common.ExecutionEnvironment;
using System;
using System.Collections.Generic;
using static System.Environment;


namespace Elravo.Libraries.ExecutionEnvironment
{
    /// <summary>
    /// 実行環境に関する情報を取得するクラス
    /// （ライブラリごとに呼び出すメソッドが違うため、Elravo.Libraries.ExecutionEnvironmentの中にクラスを生成）
    /// </summary>
    public class ExecutionEnvironmentInfo : IExecutionEnvironmentInfo
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ExecutionEnvironmentInfo()
        {
        }

        /// <summary>
        /// Always reports the 64-bit Windows desktop library platform, whatever the machine.
        /// </summary>
        public PlatformCode GetPlatformCode
        {
            get
            {
                return PlatformCode.LIBRALY_WINDESKTOP64;
            }
        }


        /// <summary>
        /// 実行環境（プラットフォーム）情報を取得する
        /// </summary>
        /// <returns>PlatformInfo</returns>
        public PlatformInfo GetPlatformInfo()
        {
            try
            {
                // A failure anywhere in the system query or field copy is rethrown below as a
                // ElravoCoreException under ELRAVO_SYSTEM.
                CYROVIA.PlatformInfo pFInf = CYROVIA.SystemInfo.GetSystemInfo().PlatformInfo;
                return new PlatformInfo(pFInf.PlatformName, pFInf.MajorVersion, pFInf.MinorVersion, pFInf.CPUName, pFInf.MemorySize, pFInf.MacAddressList);
            }
            catch (Exception ex1)
            {
                //投げるしかない
                throw ElravoCoreException.ConvertToElravoCoreException(ex1, FunctionCode.ELRAVO_SYSTEM, MajorCode.SYSTEM, MinorCode.NONE);
            }

        }










        /// <summary>
        /// 実行ユーザの情報を取得する
        /// （Android/UWPはユーザという概念が希薄なので、プラットフォームごとに必要な情報を独自に取得）
        /// </summary>
        /// <returns>PlatformProvider</returns>
        public UserInfo GetUserInfo()
        {
            try
            {
                // Each call takes a fresh system snapshot, so the user fields can differ between
                // calls.
                CYROVIA.UserInfo uI = CYROVIA.SystemInfo.GetSystemInfo().UserInfo;
                string tmpUser = uI.UserName;
                string tmpLocale = uI.Locale;
                string tmpLanguage = uI.Language;
                string tmpMachine = uI.MachineName;
                // When admin status is unknown (null), it is reported as not admin (false).
                bool tmpAdm = uI.Admin.GetValueOrDefault();
                return new UserInfo(tmpUser, tmpLocale, tmpLanguage, tmpMachine, tmpAdm);
            }
            catch (Exception ex1)
            {
                // Any error surfaces as a ElravoCoreException, so callers only need to catch that
                // type.
                throw ElravoCoreException.ConvertToElravoCoreException(ex1, FunctionCode.ELRAVO_SYSTEM, MajorCode.SYSTEM, MinorCode.NONE);
            }

        }
    }

}
