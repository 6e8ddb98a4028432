/*
 * Lets the user choose whether to receive push offers and hands that choice to a callback supplied
 * by the caller. The constructor sets the starting choice from the current region and wires two
 * commands: one opens an information dialog, the other reports the current choice. Binding through
 * IsAgreeReceiveOfferings can change the choice between construction and agreement.
 */
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;

namespace Elravo.UI.Core.ViewModels
{
    public class OfferingPrepareDialogViewModel : MvxViewModel
    {
        #region commands

        /// <summary>
        /// クリックで説明を表示するコマンド
        /// </summary>
        public ElravoMvxCommand ShowDescriptionCommand { get; }

        #endregion

        #region properties

        bool isAgreeReceiveOfferings;
        /// <summary>
        /// プッシュオファーを受け取るかどうか
        /// 日本とUSはデフォルトで同意しているためtrue
        /// </summary>
        public bool IsAgreeReceiveOfferings
        {
            get { return this.isAgreeReceiveOfferings; }
            set
            {
                this.isAgreeReceiveOfferings = value;
                // Raised on every assignment, even when the value is unchanged.
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 了解したことを送信するコマンド
        /// </summary>
        public ElravoMvxCommand AgreeCommand { get; }


        #endregion

        public OfferingPrepareDialogViewModel(System.Action<bool> action)
        {
            this.ShowDescriptionCommand = new ElravoMvxCommand(() =>
            {
                // The service is resolved each time the command runs rather than held in a field.
                Mvx.Resolve<IInformationDialogService>().Show(InformationType.OfferingPermissionDescription);
            });

            this.AgreeCommand = new ElravoMvxCommand(() =>
            {
                // Reads the field when the command runs, so it passes the last bound value; a null
                // callback makes this a no-op.
                action?.Invoke(this.isAgreeReceiveOfferings);
            });

            // 地域に合わせて初期値を変える。
            var region = Mvx.Resolve<ILocalizeService>().GetCurrentRegion();
            // Assigns the field rather than the property, so no change notification is raised
            // during construction.
            this.isAgreeReceiveOfferings = region == Region.Japan || region == Region.US;
        }
    }
}
