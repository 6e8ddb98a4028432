/*
 * Exposes the continuous-scan options of a scan display setting to a dialog, reading and writing
 * the CurrentUIScanDisplaySetting object in place, so GetUIScanDisplaySetting hands back that same
 * object with the edits already applied. Each property setter updates the setting and raises a
 * change notice for its own name. TimesOut and FeedDelays supply fixed choice lists, and Reset
 * copies the defaults back through the setters.
 */
using System.Text;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog
{
    public class ContinuousScanSettingViewModel : AdvancedScanOptionSettingViewModelBase
    {
        /// <summary>
        /// Enum form of the setting's boolean resume flag: AUTO stands for true and MANUAL for
        /// false, in both the getter and the setter.
        /// </summary>
        public enum ResumeTimings
        {
            MANUAL,
            AUTO,
        }

        public ContinuousScanSettingViewModel(
            Elravo.UI.Core.ValueObjects.UIScanDisplayCapability uiScanDisplayCapability,
            ValueObjects.UIScanDisplaySetting currentUIScanDisplaySetting,
            ValueObjects.UIScanDisplaySetting defaultUIScanDisplaySetting)
            : base()
        {
            this.CurrentUIScanDisplayCapability = uiScanDisplayCapability;
            this.CurrentUIScanDisplaySetting = currentUIScanDisplaySetting;
            this.DefaultUIScanDisplaySetting = defaultUIScanDisplaySetting;
        }

        public override string Title { get { return MvvmCross.Platform.Mvx.Resolve<Services.IDisplayStringService>().GetString("SCN_CONTINUOUS_SCAN"); } }


        public ResumeTimings ResumeTiming
        {
            get { return (this.CurrentUIScanDisplaySetting.ContinuousScanResumeTimingIsAuto) ? ResumeTimings.AUTO : ResumeTimings.MANUAL; }
            set
            {
                this.CurrentUIScanDisplaySetting.ContinuousScanResumeTimingIsAuto = value == ResumeTimings.AUTO;
                RaisePropertyChanged(() => this.ResumeTiming);
            }
        }


        public uint[] TimesOut
        {
            get
            {
                // A new array is built on every read, and the TimeOut setter does not check that a
                // value is one of these entries, so any uint is stored as given.
                return new uint[]
                    {
                        5, 10, 15, 20, 30
                    };
            }
        }
        public uint TimeOut
        {
            get { return this.CurrentUIScanDisplaySetting.ContinuousScanTimeOut; }
            set
            {
                this.CurrentUIScanDisplaySetting.ContinuousScanTimeOut = value;
                RaisePropertyChanged(() => this.TimeOut);
            }
        }


        public uint[] FeedDelays
        {
            get
            {
                // Same pattern as TimesOut, with choices 0 to 5 rebuilt on each read and not
                // enforced by the FeedDelay setter.
                return new uint[]
                    {
                        0, 1, 2, 3, 4, 5
                    };
            }
        }
        public uint FeedDelay
        {
            get { return this.CurrentUIScanDisplaySetting.ContinuousScanFeedDelay; }
            set
            {
                this.CurrentUIScanDisplaySetting.ContinuousScanFeedDelay = value;
                RaisePropertyChanged(() => this.FeedDelay);
            }
        }

        public override Elravo.UI.Core.ValueObjects.UIScanDisplaySetting GetUIScanDisplaySetting()
        {
            return this.CurrentUIScanDisplaySetting;
        }

        public override void Reset()
        {
            // Going through the setters makes each field raise its change notice; for example, a
            // default flag of true sets ResumeTiming to AUTO, which writes true back and notifies
            // the view.
            this.ResumeTiming = this.DefaultUIScanDisplaySetting.ContinuousScanResumeTimingIsAuto ? ResumeTimings.AUTO : ResumeTimings.MANUAL;
            this.TimeOut = this.DefaultUIScanDisplaySetting.ContinuousScanTimeOut;
            this.FeedDelay = this.DefaultUIScanDisplaySetting.ContinuousScanFeedDelay;
        }
    }
}
