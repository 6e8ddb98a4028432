using Elravo.Common;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.CopyView.CopyPartView
{
    /// <summary>
    /// CopyFunctionExecutionPanelView.xaml の相互作用ロジック
    /// </summary>
    public partial class CopyFunctionExecutionPanelView : UserControl
    {
        public CopyFunctionExecutionPanelView()
        {
            InitializeComponent();
        }

        /// <remarks>
        /// 포커스 문제 패치
        /// ActionButton Visibility 가 MainView 시정보관리 에서 I/O Z-Order 문제로 인해
        /// Visibility 제어 이슈가 발생해서 자동 포커스 이동이 일어남
        /// 모든 버튼을 구동시키는 Convert 코드인 ButtonBackgroundColorConverter 컨버터가
        /// 버튼에 올바르게 적용되지 않는 문제 발생 이 문제를 해결하기 위해 버튼 로드시
        /// 포커스가 이동하지 않도록 코드 삽입
        /// </remarks>
        private void ExecutionButtonLoaded(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;

            if (button == null)
            {
                return;
            }

            // Turns hit testing back on after 600 ms. The continuation runs off the UI thread, so
            // the change is marshalled through the dispatcher.
            Task.Delay(600).ContinueWith(_ =>
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    button.IsHitTestVisible = true;
                });
            });
        }
    }
}
