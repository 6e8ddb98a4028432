/*
 * Wraps one advanced scan setting category so a view can bind to it. It exposes the category's
 * group, a display name and automation ID, a Basic or Detail flag, and a validation state with an
 * error message. The display name and automation ID are looked up once, in the constructor,
 * through IDisplayNameService from the Mvx container, so the container must be set up before any
 * instance is created. IsValid and ErrorMessage raise PropertyChanged only when their value
 * actually changes.
 */
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.DisplayObjects
{
    public class AdvancedScanSettingCategoryDisplayObject : MvxViewModel
    {
        /// <summary>
        /// Set once in the constructor and never changed, so IsBasic and IsDetail never raise
        /// change notifications.
        /// </summary>
        private Types type;
        private bool isValid;
        private string errorMessage;

        public enum Types
        {
            Basic,
            Detail,
        }

        public AdvancedScanSettingCategory AdvancedScanSettingCategory { get; private set; }
        /// <summary>
        /// Places each category in one of four groups: for example, Feed gives ScanSettings and
        /// MetaData gives AdvancedSettings. An enum value outside the listed cases falls to the
        /// default branch, which returns WorkflowSettings, the same group as General.
        /// </summary>
        public AdvancedScanSettingCategoryGroups AdvancedScanSettingCategoryGroup
        {
            get
            {
                switch(AdvancedScanSettingCategory)
                {
                    case AdvancedScanSettingCategory.General:
                        return AdvancedScanSettingCategoryGroups.WorkflowSettings;
                    case AdvancedScanSettingCategory.Basic:
                    case AdvancedScanSettingCategory.DocumentCorrection:
                    case AdvancedScanSettingCategory.ImageCorrection:
                    case AdvancedScanSettingCategory.MonochromeImageAdjustment:
                    case AdvancedScanSettingCategory.Feed:
                        return AdvancedScanSettingCategoryGroups.ScanSettings;
                    case AdvancedScanSettingCategory.SaveShare:
                    case AdvancedScanSettingCategory.Separation:
                    case AdvancedScanSettingCategory.Index:
                        return AdvancedScanSettingCategoryGroups.SaveSettings;
                    case AdvancedScanSettingCategory.MetaData:
                        return AdvancedScanSettingCategoryGroups.AdvancedSettings;
                    default:
                        return AdvancedScanSettingCategoryGroups.WorkflowSettings;
                }
            }
        }

        public string DisplayName { get; private set; }
        public string AutomationID { get; private set; }

        public bool IsBasic
        {
            get
            {
                return type == Types.Basic;
            }
        }

        public bool IsDetail
        {
            get
            {
                return type == Types.Detail;
            }
        }

        public bool IsValid
        {
            get
            {
                return isValid;
            }

            set
            {
                if (isValid != value)
                {
                    isValid = value;
                    RaisePropertyChanged (() => IsValid);
                }
            }
        }

        public string ErrorMessage
        {
            get
            {
                return errorMessage;
            }

            set
            {
                // String inequality compares contents, so assigning an equal but separate string
                // raises no notification.
                if (errorMessage != value)
                {
                    errorMessage = value;
                    RaisePropertyChanged (() => ErrorMessage);
                }
            }
        }

        public AdvancedScanSettingCategoryDisplayObject (AdvancedScanSettingCategory advancedScanSettingCategory, Types type)
        {
            AdvancedScanSettingCategory = advancedScanSettingCategory;
            this.type = type;
            var displayStringService = Mvx.Resolve<IDisplayNameService> ();
            DisplayName = displayStringService.Get (advancedScanSettingCategory);

            // Goes through the property rather than the field. Because isValid starts false, this
            // raises one IsValid change notification during construction.
            IsValid = true;
            AutomationID = displayStringService.GetAutomationID (advancedScanSettingCategory);
        }
    }
}
