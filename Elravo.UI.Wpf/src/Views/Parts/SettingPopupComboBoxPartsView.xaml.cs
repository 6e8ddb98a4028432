/*
 * Hosts a XAML-defined popup part and exposes one bindable ICommand dependency property,
 * ParameterSelectedCommand, which defaults to null, so a parent can supply the command for a
 * chosen item.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Elravo.UI.Wpf.Views.Parts
{
	/// <summary>
	/// SettingPopupComboBoxPartsView.xaml の相互作用ロジック
	/// </summary>
	public partial class SettingPopupComboBoxPartsView : UserControl
	{
		/// <summary>
		/// コンテキストメニューアイテムを押下した時にコマンドを実行する.
		/// 押下された場合はポップアップも閉じる.
		/// </summary>
		public static readonly DependencyProperty ParameterSelectedCommandProperty =
			DependencyProperty.Register(
				"ParameterSelectedCommand",
				typeof(ICommand),
				typeof(SettingPopupComboBoxPartsView),
				new UIPropertyMetadata(null));

		/// <summary>
		/// Constructor.
		/// </summary>
		public SettingPopupComboBoxPartsView()
		{
			// Builds the markup so the command property can be bound.
			InitializeComponent();
		}

		/// <summary>
		/// コンテキストメニューアイテムを押下した時にコマンドを実行する.
		/// 押下された場合はポップアップも閉じる.
		/// </summary>
		public ICommand ParameterSelectedCommand
		{
			// Returns null until a command is set or bound.
			get { return (ICommand)this.GetValue(ParameterSelectedCommandProperty); }
			// Stores the command only and does not execute it.
			set { this.SetValue(ParameterSelectedCommandProperty, value); }
		}
	}
}
