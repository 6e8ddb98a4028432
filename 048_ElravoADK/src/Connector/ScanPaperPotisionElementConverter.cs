/*
 * Converts the scan paper setting position between the descriptor's nested ScanPaperPotision enum
 * and the one nested in AppDevKit ScanPaperSettingPosition. Five positions have entries: upper
 * left, upper center, upper right, lower left and lower center, each paired with the member of the
 * same name. Both Convert overloads share the static table.
 */
using System.Collections.Generic;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    class ScanPaperPotisionElementConverter
    {
        /// <summary>
        /// The descriptor enum is reached through ScanPaperSettingPosition.Types and the AppDevKit
        /// one through its full namespace, so the two same-named enums never collide.
        /// </summary>
        static readonly Dictionary<ScanPaperSettingPosition.Types.ScanPaperPotision, Norvirex.AppDevKit.Scan.ScanPaperSettingPosition.ScanPaperPotision> convertTable;

        static ScanPaperPotisionElementConverter()
        {
            convertTable = new Dictionary<ScanPaperSettingPosition.Types.ScanPaperPotision, Norvirex.AppDevKit.Scan.ScanPaperSettingPosition.ScanPaperPotision>
            {
                {ScanPaperSettingPosition.Types.ScanPaperPotision.UpperLeftPosition, Norvirex.AppDevKit.Scan.ScanPaperSettingPosition.ScanPaperPotision.UpperLeftPosition},
                {ScanPaperSettingPosition.Types.ScanPaperPotision.UpperCenterPosition, Norvirex.AppDevKit.Scan.ScanPaperSettingPosition.ScanPaperPotision.UpperCenterPosition},
                {ScanPaperSettingPosition.Types.ScanPaperPotision.UpperRightPosition, Norvirex.AppDevKit.Scan.ScanPaperSettingPosition.ScanPaperPotision.UpperRightPosition},
                {ScanPaperSettingPosition.Types.ScanPaperPotision.LowerLeftPosition, Norvirex.AppDevKit.Scan.ScanPaperSettingPosition.ScanPaperPotision.LowerLeftPosition},
                {ScanPaperSettingPosition.Types.ScanPaperPotision.LowerCenterPosition, Norvirex.AppDevKit.Scan.ScanPaperSettingPosition.ScanPaperPotision.LowerCenterPosition},
            };
        }

        /// <summary>
        /// LowerCenterPosition in gives LowerCenterPosition out, and a position with no entry in
        /// the table has no counterpart here.
        /// </summary>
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
