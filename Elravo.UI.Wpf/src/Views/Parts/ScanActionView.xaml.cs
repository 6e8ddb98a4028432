/*
 * Code-behind for an MvvmCross WPF view that lists scan actions. At run time it only loads its
 * XAML; inside a designer it also fills ScanActionCollection directly so the layout can be
 * previewed.
 */
using MvvmCross.Wpf.Views;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ValueObjects;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;

namespace Elravo.UI.Wpf.Views.Parts
{
    /// <summary>
    /// ScanActionView.xaml の相互作用ロジック
    /// </summary>
    public partial class ScanActionView : MvxWpfView
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ScanActionView()
        {
            InitializeComponent();

            // GetIsInDesignMode is true only when a designer hosts the control, so at run time the
            // list's items are left untouched here.
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                SetUpDesignStub();
            }
        }

        /// <summary>
        /// SetUp デザインスタブ
        /// </summary>
        private void SetUpDesignStub()
        {
            // Sets ItemsSource directly to four fixed items, each with a label and a pack URI
            // image from the application's resources. The last constructor argument is null for
            // each item.
            ScanActionCollection.ItemsSource = new List<ScanActionDisplayObject>
            {
                new ScanActionDisplayObject(ScanAction.SaveToLocal, "Save To Local", "pack://application:,,,/Resources/Image/save_to_local.png", null),
                new ScanActionDisplayObject(ScanAction.SaveToLocal, "Save To Cloud", "pack://application:,,,/Resources/Image/save_to_cloud.png", null),
                new ScanActionDisplayObject(ScanAction.SaveToLocal, "Send Email", "pack://application:,,,/Resources/Image/save_to_local.png", null),
                new ScanActionDisplayObject(ScanAction.SaveToLocal, "Open in Application", "pack://application:,,,/Resources/Image/save_to_local.png", null),
            };
        }
    }
}
