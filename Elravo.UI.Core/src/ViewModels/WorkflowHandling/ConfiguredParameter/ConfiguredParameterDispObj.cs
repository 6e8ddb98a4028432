/*
 * An immutable pair of a setting name and a parameter name, fixed in the constructor and exposed
 * through get-only properties.
 */
namespace Elravo.UI.Core.ViewModels.WorkflowHandling.ConfiguredParameter
{
    public class ConfiguredParameterDispObj
    {
        public string SettingName { get; }

        public string ParameterName { get; }

        public ConfiguredParameterDispObj(string settingName, string parameterName)
        {
            SettingName = settingName;
            ParameterName = parameterName;
        }
    }
}
