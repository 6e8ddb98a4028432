using System;
using Elravo.Functions.WF.Job.Output;
using Elravo.Functions.WF.Metadata;


namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Extension helpers that map the step's ConfirmType metadata text onto each executor's
    /// ConfirmType enum, with AlwaysConfirm as the fallback.
    /// </summary>
    internal static class SaveFileToCloudHelper
    {
        public static SaveFileToCloudExecutor.ConfirmType GetSaveFileToCloudConfirmType(this IMetadata metadata)
        {
            // A null metadata object gives null here, so it falls back to AlwaysConfirm.
            string _confirmValue = metadata?.GetValue(MetadataKey.ConfirmType);
            if (_confirmValue != null)
            {
                var _types = Enum.GetValues(typeof(SaveFileToCloudExecutor.ConfirmType));
                // The match is exact and case-sensitive on the enum member name, so
                // "alwaysconfirm" is not recognised and also falls back.
                foreach (SaveFileToCloudExecutor.ConfirmType _type in _types)
                    if (_type.ToString() == _confirmValue)
                        return _type;
            }

            return SaveFileToCloudExecutor.ConfirmType.AlwaysConfirm;
        }

        public static SaveFileToEmailExecutor.ConfirmType GetSaveFileToEmailConfirmType(this IMetadata metadata)
        {
            // Same rule as the cloud variant, but against the e-mail executor's own enum.
            string _confirmValue = metadata?.GetValue(MetadataKey.ConfirmType);
            if (_confirmValue != null)
            {
                var _types = Enum.GetValues(typeof(SaveFileToEmailExecutor.ConfirmType));
                foreach (SaveFileToEmailExecutor.ConfirmType _type in _types)
                    if (_type.ToString() == _confirmValue)
                        return _type;
            }

            return SaveFileToEmailExecutor.ConfirmType.AlwaysConfirm;
        }
    }
}
