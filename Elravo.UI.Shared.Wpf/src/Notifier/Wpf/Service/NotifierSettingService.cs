/*
 * Keeps the notifier's two display flags in an XML file under the user's roaming application data
 * folder. The constructor resolves the path, which also creates the folder, and writes a defaults
 * file if none exists. The NotifierSetting property loads that file once and caches it.
 * LoadNotifierSetting falls back to a fresh all-false setting on any problem, so readers never get
 * null. Toggling the flag rewrites the whole file and then raises PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Elravo.Notifier.Wpf.ValueObjects;

namespace Elravo.Notifier.Wpf.Service
{
    /// <summary>
    /// 通知サービスの設定サービス
    /// </summary>
    public class NotifierSettingService : INotifyPropertyChanged
    {
        private NotifierSetting notifierSetting;

        private static readonly string vendorName = "BRARORIA";
        private static readonly string appName = "iPS";

        /// <summary>
        /// 通知サービスの設定サービスの設定変更時のハンドラ
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 通知サービスの設定サービスのコンストラクタ
        /// </summary>
        public NotifierSettingService()
        {
            // On first run the file is missing, so SaveNotifierSetting reads NotifierSetting,
            // finds no file, gets defaults and writes them out; an empty path skips this step.
            string targetPath = GetNotifierSettingPath();
            if (!string.IsNullOrEmpty(targetPath) && !File.Exists(targetPath))
            {
                SaveNotifierSetting();
            }
        }

        /// <summary>
        /// 通知バルーンの設定
        /// </summary>
        public NotifierSetting NotifierSetting
        {
            get
            {
                // Loaded once and then cached, so later edits to the file on disk are not seen by
                // this instance.
                notifierSetting = notifierSetting ?? LoadNotifierSetting();
                return notifierSetting;
            }
        }

        /// <summary>
        /// エラーの表示有無の変更
        /// </summary>
        public void ChangeShouldShowErrorOnly()
        {
            bool preState = NotifierSetting.ShouldShowErrorOnly;
            NotifierSetting.ShouldShowErrorOnly = !preState;
            SaveNotifierSetting();
            // nameof yields just "ShouldShowErrorOnly", so listeners receive that name rather than
            // "NotifierSetting"; the event fires whatever SaveNotifierSetting returned.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(NotifierSetting.ShouldShowErrorOnly)));
        }

        /// <summary>
        /// 通知バルーンの設定の直列化
        /// </summary>
        /// <returns>直列化に成功したらtrue, 失敗したらfalse</returns>
        public bool SaveNotifierSetting()
        {
            try
            {
                var serializer = new XmlSerializer(typeof(NotifierSetting));
                var settings = new XmlWriterSettings() { OmitXmlDeclaration = false };

                // An empty path makes XmlWriter.Create throw, which lands in the catch and returns
                // false; an existing file is overwritten.
                using (var textWriter = XmlWriter.Create(GetNotifierSettingPath(), settings))
                {
                    serializer.Serialize(textWriter, NotifierSetting);
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 通知バルーンの設定の読み込み
        /// </summary>
        /// <returns>直列化された保存情報の通知バルーンの設定</returns>
        private NotifierSetting LoadNotifierSetting()
        {
            try
            {
                string targetPath = GetNotifierSettingPath();
                XmlSerializer serializer = new XmlSerializer(typeof(NotifierSetting));

                if (string.IsNullOrEmpty(targetPath) || !File.Exists(targetPath))
                {
                    return new NotifierSetting();
                }

                using (var fileStream = new FileStream(targetPath, FileMode.Open))
                {
                    // A null or non-matching result from Deserialize falls back to defaults, and
                    // malformed XML throws into the catch below, which does the same.
                    return serializer.Deserialize(fileStream) is NotifierSetting result ? result : new NotifierSetting();
                }
            }
            catch (Exception)
            {
                return new NotifierSetting();
            }
        }

        /// <summary>
        /// 通知バルーンの設定の保存先のパスの取得
        /// </summary>
        /// <returns>通知バルーンの設定の保存先のパス</returns>
        private string GetNotifierSettingPath()
        {
            // Example: ApplicationData\BRARORIA\iPS, with the file named NotifierSetting and no
            // extension.
            string targetDir = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), vendorName), appName);
            try
            {
                if (!Directory.Exists(targetDir))
                {
                    Directory.CreateDirectory(targetDir);
                }

                return Path.Combine(targetDir, nameof(NotifierSetting));
            }
            catch
            {
                // A failure to create the folder yields an empty string, which the constructor,
                // LoadNotifierSetting and SaveNotifierSetting each treat as no usable file.
                return string.Empty;
            }
        }
    }
}
