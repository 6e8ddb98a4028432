/*
 * View model for a drop-color option dialog. It holds a level, an edit flag and a keep-dark-color
 * flag for binding, and forwards OK and Cancel to actions the caller supplies. Each setter raises
 * change notifications only when the value actually differs.
 */
using System;
using System.Linq.Expressions;
using MvvmCross.ViewModels;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog
{
    public class DropColorSelectAccessoryViewModel : MvxViewModel
    {
        private int level;
        private bool canEdit;
        private bool keepDarkColor;
        /// <summary>
        /// The actions are wrapped as given. The view model has no close or apply logic of its own,
        /// so what OK and Cancel do depends entirely on these caller-supplied delegates.
        /// </summary>
        public DropColorSelectAccessoryViewModel(Action OKAction, Action CancelAction)
        {
            this.OkCommand = new ElravoMvxCommand(OKAction);
            this.CancelCommand = new ElravoMvxCommand(CancelAction);
        }

        public int Level
        {
            get { return this.level; }
            set
            {
                if (this.level != value)
                {
                    this.level = value;
                    RaisePropertyChanged(() => this.Level);
                    // LevelText is derived from level, so it has to be announced here too, or
                    // bound text would stay stale. For example, setting Level to 5 notifies both
                    // Level and LevelText, which now reads "5".
                    RaisePropertyChanged(() => this.LevelText);
                }
            }
        }
        public string LevelText => this.level.ToString();
        public bool CanEdit
        {
            get { return this.canEdit; }
            set
            {
                if (this.canEdit != value)
                {
                    this.canEdit = value;
                    RaisePropertyChanged(() => this.CanEdit);
                }
            }
        }

        public bool KeepDarkColor
        {
            get { return this.keepDarkColor; }
            set
            {
                if (this.keepDarkColor != value)
                {
                    this.keepDarkColor = value;
                    RaisePropertyChanged(() => this.KeepDarkColor);
                }
            }
        }
        public ElravoMvxCommand OkCommand { get; set; }
        public ElravoMvxCommand CancelCommand { get; set; }
    }
}
