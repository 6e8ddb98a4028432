/*
 * Maps scan paper placement between the app's nested
 * ScanPaperSettingPosition.Types.ScanPaperPotision and the kit's
 * ScanPaperSettingPosition.ScanPaperPotision, with one table serving both Convert overloads.
 */
using System.Collections.Generic;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    internal class ScanPaperPotisionElementConverter
    {
        /// <summary>
        /// Five rows, Center, Left, Right, Top and Bottom, each pairing members of the same name.
        /// The bare ScanPaperSettingPosition is the app type from the using directive, so the kit
        /// type is always written with its namespace. A position added to either enum has no
        /// pairing until a row is added here.
        /// </summary>
        private static readonly Dictionary<ScanPaperSettingPosition.Types.ScanPaperPotision, Norvirex.AppDevKit.Scan.ScanPaperSettingPosition.ScanPaperPotision> convertTable =
            new Dictionary<ScanPaperSettingPosition.Types.ScanPaperPotision, Norvirex.AppDevKit.Scan.ScanPaperSettingPosition.ScanPaperPotision>()
            {
                { ScanPaperSettingPosition.Types.ScanPaperPotision.Center, Norvirex.AppDevKit.Scan.ScanPaperSettingPosition.ScanPaperPotision.Center},
                { ScanPaperSettingPosition.Types.ScanPaperPotision.Left, Norvirex.AppDevKit.Scan.ScanPaperSettingPosition.ScanPaperPotision.Left},
                { ScanPaperSettingPosition.Types.ScanPaperPotision.Right, Norvirex.AppDevKit.Scan.ScanPaperSettingPosition.ScanPaperPotision.Right},
                { ScanPaperSettingPosition.Types.ScanPaperPotision.Top, Norvirex.AppDevKit.Scan.ScanPaperSettingPosition.ScanPaperPotision.Top},
                { ScanPaperSettingPosition.Types.ScanPaperPotision.Bottom, Norvirex.AppDevKit.Scan.ScanPaperSettingPosition.ScanPaperPotision.Bottom},
            };

        public static Norvirex.AppDevKit.Scan.ScanPaperSettingPosition.ScanPaperPotision Convert(ScanPaperSettingPosition.Types.ScanPaperPotision position)
        {
            return GenericConverter.Convert(convertTable, position);
        }

        public static ScanPaperSettingPosition.Types.ScanPaperPotision Convert(Norvirex.AppDevKit.Scan.ScanPaperSettingPosition.ScanPaperPotision position)
        {
            return GenericConverter.Convert(convertTable, position);
        }
    }
}
