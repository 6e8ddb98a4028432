namespace Elravo.UI.Mac.Views.FileActionSetting
{
    partial class OpenByAppActionSettingViewController
    {
    }
}
