/*
 * Declares an empty class with only a parameterless constructor and no state.
 */
using Foundation;

namespace Elravo.UI.Mac.Views.WorkflowHandling
{
    [Register("ConfiguredParameter")]
    public class ConfiguredParameter
    {
        public ConfiguredParameter()
        {

        }
    }
}
