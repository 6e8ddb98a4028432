/*
 * Builds the list of supported mailers for the email file action and keeps the chosen mailer's
 * name in the setting container. Both constructors first let the base class set up the file-save
 * view model. They then resolve IMailerManager, wrap each supported mailer in a display object and
 * select index 0, which writes that mailer's application name through SettingContainer. The dialog
 * can be confirmed only when at least one mailer is supported, so with an empty list CanOk stays
 * false.
 */
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.DI;
using Elravo.Libraries.Common.Email;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using FileType = Elravo.UI.Core.ValueObjects.FileType;

namespace Elravo.UI.Core.ViewModels.FileActionSettingViewModel
{
    public class EmailActionSettingViewModel : FileActionSettingViewModelBase
    {
        public ObservableCollection<MailerDisplayObject> MailerCollection { get; set; }

        private int _selectedMailerIndex = -1;
        /// <summary>
        /// Each change raises a notification, but only an index inside MailerCollection updates the
        /// container. An index of -1 or one past the end leaves the stored mailer name as it was.
        /// </summary>
        public int SelectedMailerIndex
        {
            get { return _selectedMailerIndex; }
            set
            {
                if (_selectedMailerIndex != value)
                {
                    _selectedMailerIndex = value;
                    RaisePropertyChanged(() => SelectedMailerIndex);

                    if (SelectedMailerIndex >= 0 && MailerCollection.Count > SelectedMailerIndex)
                    {
                        var mailer = MailerCollection[SelectedMailerIndex];
                        SettingContainer.UpdateEmailOptionMailerName(mailer.Mailer.ApplicationName);
                    }
                }
            }
        }

        public EmailActionSettingViewModel(
            FileActionSettingContainer settingContainer,
            IEnumerable<FileType> dispFileTypes,
            Common.Descriptor.Element.MetadataSetting metaDataSetting,
            ScanMode scanMode = ScanMode.Workflow) : base(
                settingContainer,
                dispFileTypes,
                metaDataSetting,
                scanMode)
        {
            var mailerManager = RDI.Resolve<IMailerManager>();
            MailerCollection = new ObservableCollection<MailerDisplayObject>(
                mailerManager.GetSupportedMailers().Select(e => new MailerDisplayObject(e)));
            // The field starts at -1, so this assignment raises a change and writes the first
            // mailer name to the container.
            SelectedMailerIndex = 0;

            CanOk = MailerCollection.Count > 0;
        }

        public EmailActionSettingViewModel(
            FileActionSettingContainer settingContainer,
            FileSaveSettingViewModel fileSaveSettingViewModel) : base(
                settingContainer,
                fileSaveSettingViewModel)
        {
            var mailerManager = RDI.Resolve<IMailerManager>();
            MailerCollection = new ObservableCollection<MailerDisplayObject>(
                mailerManager.GetSupportedMailers().Select(e => new MailerDisplayObject(e)));
            // With an empty collection, index 0 is out of range, so this assignment raises a
            // change but writes nothing to the container.
            SelectedMailerIndex = 0;

            CanOk = MailerCollection.Count > 0;
        }

        /// <summary>
        /// The email action needs no defaults or finishing steps beyond what the base class does,
        /// so both hooks are empty.
        /// </summary>
        protected override void SetToDefaultAdditionalProcess()
        {
            
        }

        protected override void FinishSettingProcess()
        {
            
        }
    }
}
