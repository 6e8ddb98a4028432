/*
 * Translates the scan command version between the descriptor enum and AppDevKit CommandVersion.
 * The static table pairs each listed member with the same-named member on the other side, covering
 * InvalidValue255 and the Value_ members listed. Both Convert overloads pass that table and the
 * value to GenericConverter. Only members present in the table have a counterpart, so supporting
 * another version means adding one pair here.
 */
using System.Collections.Generic;
using Norvirex.AppDevKit.Scan;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    class ScanCommandVersionElementConverter
    {
        /// <summary>
        /// Keys are the descriptor enum and values are the AppDevKit enum. Because each pair uses
        /// matching names, no two keys share a value, which keeps the reverse direction
        /// unambiguous.
        /// </summary>
        static readonly Dictionary<ScanCommandVersion, Norvirex.AppDevKit.Scan.CommandVersion> convertTable;

        static ScanCommandVersionElementConverter()
        {
            // Entry order carries no meaning because lookups go by key, so Value_261 sitting after
            // Value_263 changes nothing. A new pair can go anywhere as long as its key is not
            // already present, since a repeated key makes the initializer throw and the static
            // constructor fail.
            convertTable = new Dictionary<ScanCommandVersion, Norvirex.AppDevKit.Scan.CommandVersion>
            {
                {ScanCommandVersion.InvalidValue255, Norvirex.AppDevKit.Scan.CommandVersion.InvalidValue255},
                {ScanCommandVersion.Value_0, Norvirex.AppDevKit.Scan.CommandVersion.Value_0},
                {ScanCommandVersion.Value_1, Norvirex.AppDevKit.Scan.CommandVersion.Value_1},
                {ScanCommandVersion.Value_2, Norvirex.AppDevKit.Scan.CommandVersion.Value_2},
                {ScanCommandVersion.Value_3, Norvirex.AppDevKit.Scan.CommandVersion.Value_3},
                {ScanCommandVersion.Value_4, Norvirex.AppDevKit.Scan.CommandVersion.Value_4},
                {ScanCommandVersion.Value_5, Norvirex.AppDevKit.Scan.CommandVersion.Value_5},
                {ScanCommandVersion.Value_6, Norvirex.AppDevKit.Scan.CommandVersion.Value_6},
                {ScanCommandVersion.Value_7, Norvirex.AppDevKit.Scan.CommandVersion.Value_7},
                {ScanCommandVersion.Value_8, Norvirex.AppDevKit.Scan.CommandVersion.Value_8},
                {ScanCommandVersion.Value_9, Norvirex.AppDevKit.Scan.CommandVersion.Value_9},
                {ScanCommandVersion.Value_10, Norvirex.AppDevKit.Scan.CommandVersion.Value_10},
                {ScanCommandVersion.Value_11, Norvirex.AppDevKit.Scan.CommandVersion.Value_11},
                {ScanCommandVersion.Value_12, Norvirex.AppDevKit.Scan.CommandVersion.Value_12},
                {ScanCommandVersion.Value_13, Norvirex.AppDevKit.Scan.CommandVersion.Value_13},
                {ScanCommandVersion.Value_16, Norvirex.AppDevKit.Scan.CommandVersion.Value_16},
                {ScanCommandVersion.Value_257, Norvirex.AppDevKit.Scan.CommandVersion.Value_257},
                {ScanCommandVersion.Value_258, Norvirex.AppDevKit.Scan.CommandVersion.Value_258},
                {ScanCommandVersion.Value_259, Norvirex.AppDevKit.Scan.CommandVersion.Value_259},
                {ScanCommandVersion.Value_260, Norvirex.AppDevKit.Scan.CommandVersion.Value_260},
                {ScanCommandVersion.Value_262, Norvirex.AppDevKit.Scan.CommandVersion.Value_262},
                {ScanCommandVersion.Value_263, Norvirex.AppDevKit.Scan.CommandVersion.Value_263},
                {ScanCommandVersion.Value_261, Norvirex.AppDevKit.Scan.CommandVersion.Value_261},
                {ScanCommandVersion.Value_264, Norvirex.AppDevKit.Scan.CommandVersion.Value_264},
                {ScanCommandVersion.Value_266, Norvirex.AppDevKit.Scan.CommandVersion.Value_266},
                {ScanCommandVersion.Value_267, Norvirex.AppDevKit.Scan.CommandVersion.Value_267},
                {ScanCommandVersion.Value_268, Norvirex.AppDevKit.Scan.CommandVersion.Value_268},
                {ScanCommandVersion.Value_269, Norvirex.AppDevKit.Scan.CommandVersion.Value_269},
                {ScanCommandVersion.Value_270, Norvirex.AppDevKit.Scan.CommandVersion.Value_270},
                {ScanCommandVersion.Value_271, Norvirex.AppDevKit.Scan.CommandVersion.Value_271},
                {ScanCommandVersion.Value_272, Norvirex.AppDevKit.Scan.CommandVersion.Value_272},
                {ScanCommandVersion.Value_273, Norvirex.AppDevKit.Scan.CommandVersion.Value_273},
                {ScanCommandVersion.Value_274, Norvirex.AppDevKit.Scan.CommandVersion.Value_274},
                {ScanCommandVersion.Value_275, Norvirex.AppDevKit.Scan.CommandVersion.Value_275},
                {ScanCommandVersion.Value_276, Norvirex.AppDevKit.Scan.CommandVersion.Value_276},
                {ScanCommandVersion.Value_277, Norvirex.AppDevKit.Scan.CommandVersion.Value_277},
                {ScanCommandVersion.Value_278, Norvirex.AppDevKit.Scan.CommandVersion.Value_278},
                {ScanCommandVersion.Value_279, Norvirex.AppDevKit.Scan.CommandVersion.Value_279},
                {ScanCommandVersion.Value_280, Norvirex.AppDevKit.Scan.CommandVersion.Value_280}
            };
        }

        /// <summary>
        /// For example, Value_16 passed in comes back as CommandVersion.Value_16, and the argument
        /// type picks this overload over the one below.
        /// </summary>
        public static Norvirex.AppDevKit.Scan.CommandVersion Convert(ScanCommandVersion commandVersion)
        {
            return GenericConverter.Convert(convertTable, commandVersion);
        }

        /// <summary>
        /// Reads the same table in the reverse direction, so CommandVersion.Value_280 yields
        /// ScanCommandVersion.Value_280.
        /// </summary>
        public static ScanCommandVersion Convert(Norvirex.AppDevKit.Scan.CommandVersion commandVersion)
        {
            return GenericConverter.Convert(convertTable, commandVersion);
        }
    }
}
