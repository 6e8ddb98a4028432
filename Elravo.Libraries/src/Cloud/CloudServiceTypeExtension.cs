/*
 * Maps the application's cloud service type onto the storage library's service kind using a fixed
 * three-entry table for Google Drive, OneDrive and SharePoint.
 */
using System.Collections.Generic;
using Elravo.Common.Descriptor.Element;
using StorageServiceKind = WebStorageService.StorageServiceKind;

namespace Elravo.Libraries.Cloud
{
    internal static class CloudServiceTypeExtension
    {
        private static readonly Dictionary<CloudServiceType, StorageServiceKind> dict = new Dictionary<CloudServiceType, StorageServiceKind>
        {
            { CloudServiceType.GoogleDrive, StorageServiceKind.GoogleDrive },
            { CloudServiceType.OneDrive, StorageServiceKind.OneDrive },
            { CloudServiceType.SharePoint, StorageServiceKind.SharePoint }
        };

        public static StorageServiceKind Convert(this CloudServiceType cloudServiceType)
        {
            // Any type not in the table falls back to GoogleDrive instead of throwing
            // KeyNotFoundException.
            return !dict.ContainsKey(cloudServiceType) ? StorageServiceKind.GoogleDrive : dict[cloudServiceType];
        }

    }
}
