/*
 * Hosts a XAML-defined balloon-style popup part and exposes a single bindable ICommand dependency
 * property, ParameterSelectedCommand, that defaults to null, letting a parent pass in the command
 * to run for a selection.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Elravo.UI.Wpf.Views.Parts
{
	/// <summary>
	/// SettingPopupDownBalloonView.xaml の相互作用ロジック
	/// </summary>
	public partial class SettingPopupDownBalloonView : UserControl
	{
		/// <summary>
		/// コンテキストメニューアイテムを押下した時にコマンドを実行する.
		/// 押下された場合はポップアップも閉じる.
		/// </summary>
		public static readonly DependencyProperty ParameterSelectedCommandProperty =
			DependencyProperty.Register(
				"ParameterSelectedCommand",
				typeof(ICommand),
				typeof(SettingPopupDownBalloonView),
				new UIPropertyMetadata(null));

		/// <summary>
		/// Constructor.
		/// </summary>
		public SettingPopupDownBalloonView()
		{
			// Builds the popup's markup.
			InitializeComponent();
		}

		/// <summary>
		/// コンテキストメニューアイテムを押下した時にコマンドを実行する.
		/// 押下された場合はポップアップも閉じる.
		/// </summary>
		public ICommand ParameterSelectedCommand
		{
			// Reads null until a command is supplied.
			get { return (ICommand)this.GetValue(ParameterSelectedCommandProperty); }
			// Only stores the command; calling it is left to the code that binds it.
			set { this.SetValue(ParameterSelectedCommandProperty, value); }
		}
	}
}
