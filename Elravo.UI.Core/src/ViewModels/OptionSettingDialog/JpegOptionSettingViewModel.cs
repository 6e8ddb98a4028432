/*
 * Backs the JPEG option panel. It exposes fixed slider bounds of 40 to 100 with a step of 15. Its
 * displayed value is converted to and from the stored compression level by subtracting from 100.
 * Edits land in the base class's working copy, and validation never rejects them.
 */
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.ViewModels.OptionSettingDialog
{
    #region 圧縮率変更用UIクラスを継承
    public class JpegOptionSettingViewModel : OptionSettingViewModelBase
    {
        #region PageCompressionLevel
        /// <summary>上限設定</summary>
        public int UpperLimit
        {
            get { return 100; }
        }

        /// <summary>下限設定</summary>
        public int LowerLimit
        {
            get { return 40; }
        }

        /// <summary>１回のクリックで変更する値</summary>
        public int Change
        {
            get { return 15; }
        }

        /// <summary>
        /// Communication's圧縮率と、実際に目に見える圧縮率は反対なので、値を変換しながら扱う。<br />
        /// Communication's圧縮率-制御キット戻り値<br />
        /// 100-65535<br />
        /// 85-32752<br />
        /// 70-65469<br />
        /// 55-49151<br />
        /// 40-49152<br />
        /// </summary>
        public int Value
        {
            get
            {
                return 100 - settingContainer.FileSaveSetting.CompressionLevel;
            }
            set
            {
                // The stored level is the complement of the displayed value: a displayed 85 is
                // stored as 15, and the getter turns 15 back into 85.
                int newValue = 100 - value;
                // When the converted level already matches, no update and no change notification
                // happen.
                if (settingContainer.FileSaveSetting.CompressionLevel != newValue)
                {
                    settingContainer.UpdateFileSaveSettingCompressionLevel(newValue);
                    RaisePropertyChanged(() => Value);
                }
            }
        }
        #endregion

        #region Constructor
        public JpegOptionSettingViewModel(FileActionSettingContainer settingContainer, ScanMode scanMode = ScanMode.Normal) : base(settingContainer, scanMode) { }
        #endregion

        #region Override Methods
        public override ValidateResult ValidateSetting()
        {
            // This panel has no constraints to check, so OK always proceeds to ReflectChanges.
            return new ValidateResult(true, OptionSettingErrorType.Success);
        }
        #endregion
    }
    #endregion
}
