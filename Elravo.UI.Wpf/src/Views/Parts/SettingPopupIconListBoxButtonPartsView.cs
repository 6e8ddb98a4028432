/*
 * Code-behind for a parts view that exposes an ICommand dependency property,
 * ParameterSelectedCommand, with a null default, so XAML or a parent can bind a command to it. The
 * constructor only loads the XAML.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Elravo.UI.Wpf.Views.Parts
{
    /// <summary>
    /// SettingPopupIconListBoxButtonPartsView.xaml の相互作用ロジック
    /// </summary>
    public partial class SettingPopupIconListBoxButtonPartsView : UserControl
    {
        /// <summary>
        /// パラメータ選択コマンド
        /// </summary>
        public ICommand ParameterSelectedCommand
        {
            // Bindings and XAML set the value through the property system, not through this
            // wrapper, so any logic added to get or set would be skipped.
            get { return (ICommand)GetValue(ParameterSelectedCommandProperty); }
            set { SetValue(ParameterSelectedCommandProperty, value); }
        }
        /// <summary>
        /// The registered name must match the CLR property name for XAML and bindings to resolve
        /// it.
        /// </summary>
        public static readonly DependencyProperty ParameterSelectedCommandProperty = DependencyProperty.Register("ParameterSelectedCommand", typeof(ICommand), typeof(SettingPopupIconListBoxButtonPartsView), new UIPropertyMetadata(null));

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SettingPopupIconListBoxButtonPartsView()
        {
            InitializeComponent();
        }
    }
}
