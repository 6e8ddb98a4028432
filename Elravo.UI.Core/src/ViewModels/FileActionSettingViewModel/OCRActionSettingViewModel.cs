using System.Collections.Generic;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using FileType = Elravo.UI.Core.ValueObjects.FileType;

namespace Elravo.UI.Core.ViewModels.FileActionSettingViewModel
{
    /// <summary>
    /// OCRの連携先アプリケーション設定画面
    /// </summary>
    public class OCRActionSettingViewModel : OpenByAppActionSettingViewModel
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="settingContainer">ファイルアクション設定</param>
        /// <param name="dispFileTypes">保存可能ファイル形式のリスト</param>
        /// <param name="scanMode">スキャンモード</param>
        public OCRActionSettingViewModel(FileActionSettingContainer settingContainer, IEnumerable<FileType> dispFileTypes, ScanMode scanMode)
            : base(settingContainer, dispFileTypes, scanMode)
        {
        }
    }
}
