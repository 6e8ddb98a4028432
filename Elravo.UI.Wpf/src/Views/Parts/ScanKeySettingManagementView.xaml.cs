using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.Parts
{
	/// <summary>
	/// ScanKeySettingManagementView.xaml の相互作用ロジック
	/// </summary>
	public partial class ScanKeySettingManagementView : UserControl
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public ScanKeySettingManagementView()
		{
			// InitializeComponent builds the XAML tree. This view has no other logic.
			InitializeComponent();
		}
	}
}
