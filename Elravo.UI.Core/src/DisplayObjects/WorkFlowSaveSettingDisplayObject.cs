/*
 * Two pairings for selection lists, read-only from outside: a workflow save setting's name with
 * its chosen parameter, and a TIFF compression type with its label.
 */
namespace Elravo.UI.Core.DisplayObjects
{
    public class WorkFlowSaveSettingDisplayObject
    {
        public string Name { get; private set; }
        public string SelectedParameter { get; private set; }

        public WorkFlowSaveSettingDisplayObject(string name, string parameter)
        {
            Name = name;
            SelectedParameter = parameter;
        }
    }

    public class TiffCompressionTypeDisplayObject
    {
        /// <summary>
        /// Fully qualified because the enum lives in the common descriptor namespace, which is not
        /// imported here.
        /// </summary>
        public Common.Descriptor.Element.TiffCompressionType CompressionType { get; private set; }
        public string DisplayName { get; private set; }

        public TiffCompressionTypeDisplayObject(Common.Descriptor.Element.TiffCompressionType type, string displayName)
        {
            CompressionType = type;
            DisplayName = displayName;
        }
    }
}
