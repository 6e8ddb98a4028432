/*
 * Maps a cloud service type to the characters it rejects in file names. Box and SharePoint get the
 * same nine characters, and every other type gets an empty array.
 */
namespace Elravo.Libraries.Common.Cloud
{
    using Elravo.Common.Descriptor.Element;

    public static class CloudServiceTypeExtension
    {
        public static char[] GetInvalidCharacters(
            this CloudServiceType cloudServiceType)
        {
            switch (cloudServiceType)
            {
                case CloudServiceType.Box:
                    return new [] { '<', '>', '?', '*', '/', '\\', '"', ':', '|' };

                case CloudServiceType.SharePoint:
                    return new [] { '<', '>', '?', '*', '/', '\\', '"', ':', '|' };

                // Any type not listed has no restricted characters, so callers get an empty array
                // rather than null.
                default:
                    return new char[0];
            }
        }
    }
}
