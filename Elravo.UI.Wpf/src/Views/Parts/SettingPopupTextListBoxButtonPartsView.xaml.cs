/*
 * Hosts a XAML-defined popup part with a text list and button, and gives it one bindable ICommand
 * dependency property, ParameterSelectedCommand, registered with a null default so a parent can
 * bind the command for the selected entry.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Elravo.UI.Wpf.ViewModels;

namespace Elravo.UI.Wpf.Views.Parts
{
	/// <summary>
	/// SettingPopupTextListBoxButtonPartsView.xaml の相互作用ロジック
	/// </summary>
	public partial class SettingPopupTextListBoxButtonPartsView : UserControl
	{
		/// <summary>
		/// コンテキストメニューアイテムを押下した時にコマンドを実行する.
		/// 押下された場合はポップアップも閉じる.
		/// </summary>
		public static readonly DependencyProperty ParameterSelectedCommandProperty =
			DependencyProperty.Register(
				"ParameterSelectedCommand",
				typeof(ICommand),
				typeof(SettingPopupTextListBoxButtonPartsView),
				new UIPropertyMetadata(null));

		/// <summary>
		/// Constructor.
		/// </summary>
		public SettingPopupTextListBoxButtonPartsView()
		{
			// Loads the markup that holds the list and button.
			InitializeComponent();
		}

		/// <summary>
		/// コンテキストメニューアイテムを押下した時にコマンドを実行する.
		/// 押下された場合はポップアップも閉じる.
		/// </summary>
		public ICommand ParameterSelectedCommand
		{
			// Reads null until a command is set or bound.
			get { return (ICommand)this.GetValue(ParameterSelectedCommandProperty); }
			// The setter only stores the command through the property system.
			set { this.SetValue(ParameterSelectedCommandProperty, value); }
		}
	}
}
