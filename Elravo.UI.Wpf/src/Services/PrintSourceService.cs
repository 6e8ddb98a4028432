/*
 * Supplies the print sources offered to the user and, for each one, the label and icon paths the
 * UI binds to. GetPrintSourceDisplayInfoList walks GetPrintSourceList in order and turns each
 * source into a PrintSourceDisplayInfo through per-source lookup tables.
 */
using System.Collections.Generic;
using Elravo.UI.Core.Services;
using Elravo.UI.Wpf.Properties;

namespace Elravo.UI.Wpf.Services
{
    public class PrintSourceService : IPrintSourceService
    {
        /// <summary>
        /// Returns a new list on each call, holding Photo then Document; CloudFile is not offered
        /// here even though the icon tables contain it.
        /// </summary>
        public List<PrintSource> GetPrintSourceList()
        {
            List<PrintSource> results = new List<PrintSource>();


            results.Add(PrintSource.Photo);
            results.Add(PrintSource.Document);

            return results;
        }

        public List<PrintSourceDisplayInfo> GetPrintSourceDisplayInfoList()
        {
            List<PrintSourceDisplayInfo> displayInfoList = new List<PrintSourceDisplayInfo>();

            List<PrintSource> printSourceList = GetPrintSourceList();
            foreach (PrintSource printSource in printSourceList)
            {
                displayInfoList.Add(GetPrintSourceDisplayInfo(printSource));
            }
            return displayInfoList;
        }

        /// <summary>
        /// The three lookup tables are rebuilt on every call. Photo and Document have entries in
        /// all three, while CloudFile appears only in the two icon tables.
        /// </summary>
        private PrintSourceDisplayInfo GetPrintSourceDisplayInfo(PrintSource printSource)
        {
            string displayName = "Unknown";
            string normalImagePath = "";
            string pressImagePath = "";

            Dictionary<PrintSource, string> displayNameDictionary = new Dictionary<PrintSource, string>
            {
                {PrintSource.Photo, Resources.PRT_PRINT_PHOTO_FUNCTION},
                {PrintSource.Document, Resources.PRT_PRINT_DOCUMENT_FUNCTION},
            };

            // Paths use the WPF pack URI scheme for resources compiled into the application
            // assembly; the normal and pressed icons point to the same file for every source.
            Dictionary<PrintSource, string> normalImagePathDictionary = new Dictionary<PrintSource, string>
            {
                {PrintSource.Photo, "pack://application:,,,/Resources/Image/06_PrintGeneral_WorkFlow_Cloud/png/print_photo.png" },
                {PrintSource.Document, "pack://application:,,,/Resources/Image/06_PrintGeneral_WorkFlow_Cloud/png/print_document.png" },
                {PrintSource.CloudFile, "pack://application:,,,/Resources/Image/06_PrintGeneral_WorkFlow_Cloud/png/print_cloud.png" },
            };

            Dictionary<PrintSource, string> pressImagePathDictionary = new Dictionary<PrintSource, string>();
            pressImagePathDictionary.Add(PrintSource.CloudFile, "pack://application:,,,/Resources/Image/06_PrintGeneral_WorkFlow_Cloud/png/print_cloud.png");
            pressImagePathDictionary.Add(PrintSource.Document, "pack://application:,,,/Resources/Image/06_PrintGeneral_WorkFlow_Cloud/png/print_document.png");
            pressImagePathDictionary.Add(PrintSource.Photo, "pack://application:,,,/Resources/Image/06_PrintGeneral_WorkFlow_Cloud/png/print_photo.png");


            // For the two sources that GetPrintSourceList returns, each of the three lookups finds
            // an entry.
            displayNameDictionary.TryGetValue(printSource, out displayName);
            normalImagePathDictionary.TryGetValue(printSource, out normalImagePath);
            pressImagePathDictionary.TryGetValue(printSource, out pressImagePath);

            return new PrintSourceDisplayInfo
            {
                PrintSource = printSource,
                DisplayName = displayName,
                NormalIconPath = normalImagePath,
                PressedIconPath = pressImagePath,
            };
        }
    }
}
