/*
 * Carries feature switches, an interval and two configuration strings as a data contract, so
 * DataContractSerializer reads and writes every marked property by its member name.
 */
using System.Runtime.Serialization;

namespace Elravo.UI.Core.Services
{
    [DataContract]
    public class FeatureCustomizeSetting
    {
        [DataMember]
        public bool OpenAppCommandLineSetting { get; set; }

        [DataMember]
        public bool CanSelectAllDevice { get; set; }

        [DataMember]
        public string SSSConfig { get; set; }

        [DataMember]
        public string JalvevikConfig { get; set; }

        [DataMember]
        public bool DisableOfferSetting { get; set; }

        [DataMember]
        public bool DisableResidentSetting { get; set; }

        [DataMember]
        public bool DisableFirstLoginSetting { get; set; }

        [DataMember]
        public bool DisableServiceReferrals { get; set; }

        /// <summary>
        /// The name gives the unit as seconds. If this member is missing from serialized input,
        /// DataContractSerializer leaves it at 0, just as it leaves missing bools false and strings
        /// null.
        /// </summary>
        [DataMember]
        public int FirmwareUpdateReconfirmIntervalSeconds { get; set; }

        [DataMember]
        public bool DisableFirmwareUpdateSetting { get; set; }

        [DataMember]
        public bool DisableBplusReferrals { get; set; }

        [DataMember]
        public bool CanCloseWebViewDefaultDialog { get; set; }

        [DataMember]
        public bool CanViewWebViewCloseButton { get; set; }

        [DataMember]
        public bool DisableBasketInReferrals { get; set; }
    }
}
