
namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// Admin setting information
    /// </summary>
    public class AdministratorSetting
    {
        #region プロパティ

        /// <summary>
        /// Is modification of “Scan Workflow” settings restricted?
        /// </summary>
        public bool IsRestrictWorkflowModify { get; set; }

        /// <summary>
        /// Is modification of Email send setting restricted?
        /// </summary>
        public bool IsRestrictMailSendSettingsModify { get; set; }

        /// <summary>
        /// Admin password (encrypted)
        /// </summary>
        public byte[] EncryptedPassword { get; set; }

        #endregion
    }
}
