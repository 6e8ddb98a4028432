/*
 * Adapts an IMailer for a mail-application picker. It exposes the application name and an icon
 * fetched from the application's path.
 */
namespace Elravo.UI.Core.DisplayObjects
{
    using MvvmCross.Core.ViewModels;
    using MvvmCross.Platform;
    using Elravo.Libraries.Common.Email;
    using Elravo.UI.Core.Services;
    using Elravo.UI.Core.Util;

    /// <summary>
    /// Mailerの表示要素作成クラス
    /// </summary>
    public class MailerDisplayObject : MvxNotifyPropertyChanged
    {
        /// <summary>
        /// Icon cache, filled on the first IconData read. A null result is not kept, so the lookup
        /// repeats on later reads.
        /// </summary>
        private object iconData;

        public MailerDisplayObject(IMailer mailer)
        {
            this.Mailer = mailer;
        }

        /// <summary>
        /// 表示名を取得します
        /// </summary>
        public string DisplayName => this.Mailer.ApplicationName;

        /// <summary>
        /// アイコンを取得します
        /// </summary>
        public object IconData => this.iconData ?? (this.iconData = this.GetAppIconData());

        /// <summary>
        /// Mailerを取得します
        /// </summary>
        public IMailer Mailer { get; private set; }

        /// <summary>
        /// Mailerのアプリアイコンを取得します
        /// </summary>
        private object GetAppIconData()
        {
            // Resolves the icon service on each call and extracts the icon associated with the
            // mailer's ApplicationPath.
            return Mvx.Resolve<IDisplayIconService>().ExtractAssociatedIcon(this.Mailer.ApplicationPath);
        }
    }
}
