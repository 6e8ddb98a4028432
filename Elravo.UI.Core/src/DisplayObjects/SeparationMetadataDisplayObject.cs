/*
 * Read-only entry that pairs a separation metadata id with its current name and says whether the
 * option can be chosen, which defaults to true.
 */
namespace Elravo.UI.Core.DisplayObjects
{
    public class SeparationMetadataDisplayObject
    {
        public string Id { get; private set; }
        public string CurrentName { get; private set; }
        public bool IsEnabledOption { get; private set; }
        public SeparationMetadataDisplayObject(string id, string currentName, bool isEnabledOption = true)
        {
            Id = id;
            CurrentName = currentName;
            IsEnabledOption = isEnabledOption;

        }
    }
}
