/*
 * Declares an empty settings class that has only a parameterless constructor and no data.
 */
namespace Elravo.UI.Core.ValueObjects
{
    public class ScanCloudSaveSetting
    {
        public ScanCloudSaveSetting()
        {
        }
    }
}
