/*
 * Holds subscription-related display flags for a device, set either directly or by decoding a
 * maintenance block payload. The byte constructor walks the blocks returned by
 * BrInfoMaintenanceToBlockDataParser and sets one flag for each known ID. ToString joins the mode
 * flag and the four display flags into a single string.
 */
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.BrInfoMaintenance;

namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo.SubscInfo
{
    public class SubscInformation
    {
        public bool IsInSubscriptionMode { get; }
        public bool ShouldDisplayInkLow { get; }
        public bool ShouldDisplaySupplyEcomSite { get; }
        public bool ShouldDisplayLifePageStatus { get; }
        public bool ShouldDisplayLifePageAnnotation { get; }

        /// <summary>
        /// Only the flag constructor sets this, where it defaults to false; it stays false when
        /// decoding bytes.
        /// </summary>
        public bool IsEcoProRental { get; }
        
        
        public SubscInformation(
            bool isInSubscriptionMode,
            bool shouldDisplayInkLow,
            bool shouldDisplaySupplyEcomSite,
            bool shouldDisplayLifePageStatus,
            bool shouldDisplayLifePageAnnotation,
            bool isEcoProRental = false
        )
        {
            IsInSubscriptionMode = isInSubscriptionMode;
            ShouldDisplayInkLow = shouldDisplayInkLow;
            ShouldDisplaySupplyEcomSite = shouldDisplaySupplyEcomSite;
            ShouldDisplayLifePageStatus = shouldDisplayLifePageStatus;
            ShouldDisplayLifePageAnnotation = shouldDisplayLifePageAnnotation;
            IsEcoProRental = isEcoProRental;
        }

        /// <summary>
        /// Private parameterless constructor; every flag stays false.
        /// </summary>
        SubscInformation() { }

        /// <summary>
        /// Any flag whose block ID never appears keeps its default of false.
        /// </summary>
        public SubscInformation(byte[] rawData)
        {
            const int InSubscriptionModeId = 0;
            const int InkLowDisplayId = 16;
            const int SupplyuEcomSiteDisplayId = 17;
            const int LifePageStatusDisplayId = 18;
            const int LifePageAnnotationId = 19;
            
            foreach (var data in BrInfoMaintenanceToBlockDataParser.Parse(rawData))
            {
                // With data?.ID, a null block matches no case and is skipped, and unknown IDs are
                // ignored as well.
                switch (data?.ID)
                {
                    case InSubscriptionModeId:
                        IsInSubscriptionMode = (data.Value.Value == 1);
                        // Outside subscription mode the display flags get fixed values (ink low,
                        // ecom site and life page status shown, annotation hidden) and decoding
                        // stops, so later blocks cannot change them. Blocks for IDs 16 to 19 read
                        // before ID 0 are overwritten by these values.
                        if (!IsInSubscriptionMode)
                        {
                            ShouldDisplayInkLow = true;
                            ShouldDisplaySupplyEcomSite = true;
                            ShouldDisplayLifePageStatus = true;
                            ShouldDisplayLifePageAnnotation = false;
                            return;
                        }
                        break;
                    
                    case InkLowDisplayId:
                        // For IDs 16 to 18 the value is inverted: 1 hides the item and any other
                        // value shows it. For example, value 1 under ID 16 gives
                        // ShouldDisplayInkLow false.
                        ShouldDisplayInkLow = !(data.Value.Value == 1);
                        break;
                    
                    case SupplyuEcomSiteDisplayId:
                        ShouldDisplaySupplyEcomSite = !(data.Value.Value == 1);
                        break;
                    
                    case LifePageStatusDisplayId:
                        ShouldDisplayLifePageStatus = !(data.Value.Value == 1);
                        break;
                    
                    case LifePageAnnotationId:
                        // Unlike IDs 16 to 18, this flag is not inverted: only 1 shows the
                        // annotation.
                        ShouldDisplayLifePageAnnotation =(data.Value.Value == 1);
                        break;
                }
            }
        }

        public override string ToString()
        {
            return
                nameof(IsInSubscriptionMode)               + " : " + IsInSubscriptionMode               + " - " +
                nameof(ShouldDisplayInkLow)                + " : " + ShouldDisplayInkLow                + " - " +
                nameof(ShouldDisplaySupplyEcomSite)        + " : " + ShouldDisplaySupplyEcomSite        + " - " +
                nameof(ShouldDisplayLifePageStatus)        + " : " + ShouldDisplayLifePageStatus        + " - " +
                nameof(ShouldDisplayLifePageAnnotation)    + " : " + ShouldDisplayLifePageAnnotation;
        }
    }
}
