/*
 * Builds the main application window. The constructor sets the title from application information,
 * loads the markup, and on Loaded turns off content transitions on the first MetroContentControl
 * found. Body exposes the markup's content host for other code to fill. Closing is vetoed whenever
 * the application service reports it cannot close.
 */
using MahApps.Metro.Controls;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.UI.Core.Services;
using Elravo.UI.Wpf.Services;
using Elravo.UI.Wpf.Views.Helper;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Elravo.UI.Wpf
{
    /// <summary>
    /// メインウィンドウ
    /// </summary>
    public partial class MainWindow : MetroWindow
    {
        /// <summary>
        /// オブジェクトを初期化します
        /// </summary>
        public MainWindow()
        {
            // This runs before InitializeComponent, so a Title set in the markup would replace the
            // one set here.
            UpdateWindowTitle();
            InitializeComponent();
            this.Loaded += (s, e) =>
            {
                // FirstOrDefault returns null when Descendants yields no MetroContentControl,
                // which is why the next line checks for null.
                var child = this.Descendants<MetroContentControl>().FirstOrDefault();
                if (child != null) child.TransitionsEnabled = false;

            };
        }

        /// <summary>
        /// 本体のコンテンツコントロールを取得します
        /// </summary>
        public ContentControl Body
        {
            get { return BodyContentControl; }
        }

        //ウィンドウ閉じる時のイベント
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancel is set to the inverse of CanClose, so a false result keeps the window open.
            e.Cancel = !ApplicationService.Instance.CanClose();
        }

        /// <summary>
        /// ウィンドウのタイトルを更新します
        /// </summary>
        private void UpdateWindowTitle()
        {
            var applicationInformationService = new ApplicationInformationService();
            // The company and product names are joined with one space, so "A" and "B" give the
            // title "A B".
            Title = string.Format("{0} {1}", applicationInformationService.GetCompanyName(), applicationInformationService.GetProductName());
        }
    }
}
