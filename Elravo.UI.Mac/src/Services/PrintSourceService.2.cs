/*
 * Lists the print sources this platform offers and builds display info for each, pairing a
 * localized name from the string resources with normal and pressed icon keys.
 * GetPrintSourceDisplayInfoList walks GetPrintSourceList in order, so the display list has one
 * entry per offered source, in the same order.
 */
using System.Collections.Generic;
using System.Linq;
using Elravo.UI.Core.Services;
using Elravo.UI.Resources.PCL.Strings;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// Service of print source.
    /// </summary>
    public class PrintSourceService : IPrintSourceService
    {
        /// <summary>
        /// Get print source list.
        /// </summary>
        /// <returns>List of print source</returns>
        public List<PrintSource> GetPrintSourceList()
        {
            // Image is the only source returned, so Document never reaches the display list
            // through these methods.
            var printSources = new List<PrintSource>();
            printSources.Add(PrintSource.Image);
            return printSources;
        }

        /// <summary>
        /// Get print source display information list.
        /// </summary>
        /// <returns>List of print source display information</returns>
        public List<PrintSourceDisplayInfo> GetPrintSourceDisplayInfoList()
        {
            var displayInfoList = new List<PrintSourceDisplayInfo>();

            foreach (PrintSource printSource in GetPrintSourceList())
            {
                displayInfoList.Add(GetPrintSourceDisplayInfo(printSource));
            }

            return displayInfoList;
        }
        /// <summary>
        /// Looks the source up in three parallel tables keyed by PrintSource.
        /// </summary>
        private PrintSourceDisplayInfo GetPrintSourceDisplayInfo(PrintSource printSource)
        {
            // Initialize variables
            string displayName = "Unknown";
            string normalIcon = "";
            string pressedIcon = "";

            // The tables are rebuilt on every call, so names are read from the localized resources
            // at call time.
            Dictionary<PrintSource, string> displayNameDict = new Dictionary<PrintSource, string>
            {
                {  
                    PrintSource.Document,
                    Resources.PRT_PRINT_DOCUMENT_FUNCTION
                },
                {
                    PrintSource.Image,
                    Resources.PRT_PRINT_PHOTO_FUNCTION
                },
            };

            Dictionary<PrintSource, string> normalIconPathDict = new Dictionary<PrintSource, string>
            {
                {  
                    PrintSource.Document,
                    "print_document"
                },
                {
                    PrintSource.Image,
                    "print_photo"
                },
            };
            
            // Pressed and normal icon keys are identical for both sources.
            Dictionary<PrintSource, string> pressedIconPathDict = new Dictionary<PrintSource, string>
            {
                {  
                    PrintSource.Document,
                    "print_document"
                },
                {
                    PrintSource.Image,
                    "print_photo"
                },
            };

            // Get from dictionary
            displayNameDict.TryGetValue(printSource, out displayName);
            // TryGetValue sets the out value to null when the key is absent, so for a source
            // missing from a table the defaults set above are replaced by null rather than kept.
            normalIconPathDict.TryGetValue(printSource, out normalIcon);
            pressedIconPathDict.TryGetValue(printSource, out pressedIcon);

            return new PrintSourceDisplayInfo
            {
                PrintSource = printSource,
                DisplayName = displayName,
                NormalIconPath = normalIcon,
                PressedIconPath = pressedIcon
            };
        }
    }
}
