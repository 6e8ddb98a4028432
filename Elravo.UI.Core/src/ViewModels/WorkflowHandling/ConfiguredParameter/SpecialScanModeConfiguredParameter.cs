/*
 * A subclass that adds only ISpecialScanModeConfiguredParameter to the base name pair and forwards
 * both constructor names unchanged.
 */
namespace Elravo.UI.Core.ViewModels.WorkflowHandling.ConfiguredParameter
{
    public class SpecialScanModeConfiguredParameter: ConfiguredParameterDispObj, ISpecialScanModeConfiguredParameter
    {
        public SpecialScanModeConfiguredParameter(string settingName, string parameterName) : base(settingName, parameterName)
        {
        }
    }
}
