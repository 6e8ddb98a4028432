/*
 * Code-behind for the upward balloon part. It only loads its XAML and exposes
 * ParameterSelectedCommand as a dependency property with a null default, so a parent or the XAML
 * can bind an ICommand to it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Wpf.Views.Helper;

namespace Elravo.UI.Wpf.Views.Parts
{
    /// <summary>
    /// SettingPopupUpBalloonView.xaml の相互作用ロジック
    /// </summary>
    public partial class SettingPopupUpBalloonView : UserControl
    {
        /// <summary>
        /// パラメータ選択コマンド
        /// </summary>
        public ICommand ParameterSelectedCommand
        {
            // XAML and bindings read and write the value through GetValue and SetValue directly,
            // bypassing this wrapper, so keep the wrapper free of extra logic.
            get { return (ICommand)GetValue(ParameterSelectedCommandProperty); }
            set { SetValue(ParameterSelectedCommandProperty, value); }
        }
        /// <summary>
        /// The string passed to Register must equal the CLR property name for bindings to find it.
        /// </summary>
        public static readonly DependencyProperty ParameterSelectedCommandProperty = DependencyProperty.Register("ParameterSelectedCommand", typeof(ICommand), typeof(SettingPopupUpBalloonView), new UIPropertyMetadata(null));
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SettingPopupUpBalloonView()
        {
            InitializeComponent();
        }
    }
}
