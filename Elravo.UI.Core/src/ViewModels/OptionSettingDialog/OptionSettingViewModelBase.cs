/*
 * Base for the content view models of the option dialogs. The constructor keeps the caller's
 * container and builds a copy of it that subclasses edit through settingContainer. ReflectChanges
 * pushes that copy into the original with Update. Each subclass implements ValidateSetting and may
 * reuse the password and split-count helpers. Both helpers return a ValidateResult holding a
 * validity flag and an error type. Two flags are also set at construction, from the scan mode and
 * the current device's scan parameters.
 */
using System;

using Elravo.UI.Core.ValueObjects;
using MvvmCross.Core.ViewModels;
using Elravo.UI.Core.Services;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.DisplayObjects;

namespace Elravo.UI.Core.ViewModels.OptionSettingDialog
{
    public abstract class OptionSettingViewModelBase : MvxViewModel
    {
        /// <summary>
        /// Caller's container; this class writes to it only through ReflectChanges.
        /// </summary>
        FileActionSettingContainer originalContainer;
        /// <summary>
        /// Working copy that all property setters in subclasses modify.
        /// </summary>
        protected FileActionSettingContainer settingContainer;

        #region ValidateResult Class
        public enum OptionSettingErrorType
        {
            /// <summary>変更可能</summary>
            Success,

            /// <summary>パスワード空</summary>
            PasswordEmpty,

            /// <summary>パスワード違う</summary>
            PasswordMismatch,

            /// <summary>ページ数無効</summary>
            PagesCountInvalid,

            /// <summary>ドキュメント数無効</summary>
            DocumentsCountInvalid,
            /// <summary>
            /// With implicit numbering, Success through DocumentsCountInvalid take 0 to 4, so these
            /// explicit values continue that sequence.
            /// </summary>
            ConfirmPassword = 5,
            Password = 6,
        }

        /// <summary>
        /// Result of a validation; successful results carry Success as their error type.
        /// </summary>
        public class ValidateResult
        {
            public bool IsValid;
            public OptionSettingErrorType ErrorType;

            public ValidateResult(bool isValid, OptionSettingErrorType errorType)
            {
                IsValid = isValid;
                ErrorType = errorType;
            }

        }
        #endregion


        public abstract ValidateResult ValidateSetting();

        /// <summary>
        /// 分離設定を利用するのか
        /// 
        /// パンチ表示と自動分離とダブル送りオプションがない場合利用します
        /// </summary>
        public bool UseSplitSettings { get; private set; }

        /// <summary>
        /// ２in１で読み込めるのか
        /// </summary>
        public bool IsTwoInOneScan { get; private set; }

        public OptionSettingViewModelBase(FileActionSettingContainer settingContainer, ScanMode scanMode = ScanMode.Normal)
        {
            this.originalContainer = settingContainer;
            // Editing a copy keeps the original unchanged until ReflectChanges runs, which is what
            // lets Cancel leave settings as they were.
            this.settingContainer = new FileActionSettingContainer(settingContainer);

            // True only for Normal and Push scan modes.
            UseSplitSettings = scanMode == ScanMode.Normal || scanMode == ScanMode.Push;



            // Any missing link from the application service to the scan parameters yields null
            // here rather than throwing.
            var scanParam = ApplicationService.Instance?.DeviceManager?.CurrentDevice?.ScanParam;

            // Requires Normal mode and a set device flag; a null chain counts as false.
            IsTwoInOneScan = scanMode == ScanMode.Normal && (scanParam?.ScanAdvancedSettings?.ElravoTwoinoneFlag ?? false);
        }

        public void ReflectChanges()
        {
            // Callers should validate first; the dialog's OK command does so before calling this.
            originalContainer.Update(this.settingContainer);
        }

        /// <summary>
        /// パスワード関連のチェック
        /// </summary>
        protected ValidateResult ValidatePassword(bool isPasswordSelected, string passwordValue, string passwordConfirmValue)
        {
            // When no password is selected, the password values are not inspected at all.
            if (isPasswordSelected)
            {
                // パスワードが入力されていて、確認用が一致している
                if (string.IsNullOrEmpty(passwordValue))
                {
                    // The empty check runs before the comparison, so an empty password with an
                    // empty confirmation reports PasswordEmpty instead of passing.
                    return new ValidateResult(false, OptionSettingErrorType.PasswordEmpty);
                }
                else if (passwordValue != passwordConfirmValue)
                {
                    return new ValidateResult(false, OptionSettingErrorType.PasswordMismatch);
                }

                return new ValidateResult(true, OptionSettingErrorType.Success);
            }
            else
            {
                return new ValidateResult(true, OptionSettingErrorType.Success);
            }
        }
        /// <summary>
        /// ドキュメント数、ページ数が正しい値かをチェック
        /// </summary>
        protected ValidateResult ValidatePages_DocumentsCount()
        {
            // With splitting disabled the counts are ignored. Otherwise only the count for the
            // selected split type is checked, and only a value of zero is rejected. Any other
            // split type falls through to success.
            if (settingContainer.FileSaveSetting.SplitOption.Enabled)
            {
                switch (settingContainer.FileSaveSetting.SplitOption.Type)
                {
                    case FileSaveSplit.Types.SplitType.Pages:
                        if (settingContainer.FileSaveSetting.SplitOption.PagesCount == 0)
                        {
                            return new ValidateResult(false, OptionSettingErrorType.PagesCountInvalid);
                        }
                        break;
                    case FileSaveSplit.Types.SplitType.Documents:
                        if (settingContainer.FileSaveSetting.SplitOption.DocumentsCount == 0)
                        {
                            return new ValidateResult(false, OptionSettingErrorType.DocumentsCountInvalid);
                        }
                        break;
                }
            }
            return new ValidateResult(true, OptionSettingErrorType.Success);
        }


    }
}
