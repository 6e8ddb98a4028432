namespace Elravo.UI.Core.DisplayObjects
{
    using MvvmCross.Core.ViewModels;
    using MvvmCross.Platform;
    using Elravo.UI.Core.Services;

    /// <summary>
    ///情報分類格納DisplayObject
    /// </summary>
    public class InformationCategoryDisplayObject : MvxNotifyPropertyChanged
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InformationCategoryDisplayObject"/> class.
        /// </summary>
        /// <param name="informationCategory">情報分類です。</param>
        public InformationCategoryDisplayObject(InformationCategory informationCategory)
        {
            this.InformationCategory = informationCategory;
            // Categories not listed here keep default(InformationCategoryGroups), the enum's zero
            // value.
            switch (this.InformationCategory)
            {
                case InformationCategory.Administrator:
                    this.InformationCategoryGroup = InformationCategoryGroups.ApplicationSettings;
                    break;
            }

            var displayNameService = Mvx.Resolve<IDisplayNameService>();
            this.DisplayName = displayNameService.Get(informationCategory);
            // A fresh settings service is created here, so the stored administrator setting is
            // read once, at construction time.
            var appSettingService = new ApplicationSettingService(Mvx.Resolve<ISettingStoreToXMLService>());
            // A password prompt is needed only for Administrator, and only when an encrypted
            // password is stored. For every other category this stays false unless a caller sets
            // it later.
            if (informationCategory == InformationCategory.Administrator)
            {
                this.ShouldConfirmPassword = appSettingService.AppSetting.AdministratorSetting.EncryptedPassword != null;
            }
        }

        /// <summary>
        /// Gets the information category group.
        /// </summary>
        /// <value>
        /// The information category group.
        /// </value>
        public InformationCategoryGroups InformationCategoryGroup { get; private set; }

        /// <summary>
        /// Gets the information category.
        /// </summary>
        /// <value>
        /// The information category.
        /// </value>
        public InformationCategory InformationCategory { get; private set; }

        /// <summary>
        /// Gets the display name.
        /// </summary>
        /// <value>
        /// The display name.
        /// </value>
        public string DisplayName { get; private set; }

        public bool ShouldConfirmPassword { get; set; }
    }
}
