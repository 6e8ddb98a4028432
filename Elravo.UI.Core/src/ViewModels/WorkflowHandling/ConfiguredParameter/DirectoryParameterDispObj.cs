/*
 * A subclass whose only addition is IDirectoryConfiguredParameter; both names go unchanged to the
 * base.
 */
namespace Elravo.UI.Core.ViewModels.WorkflowHandling.ConfiguredParameter
{
    public class DirectoryParameterDispObj : ConfiguredParameterDispObj, IDirectoryConfiguredParameter
    {
        public DirectoryParameterDispObj(string settingName, string parameterName) : base(settingName, parameterName)
        {
        }
    }
}
