/*
 * Lists the print sources the Mac client offers, photo then document, and builds the display name
 * and icon names for each. GetPrintSourceDisplayInfoList walks GetPrintSourceList and converts
 * each entry in turn, so both lists keep the same order.
 */
using System.Collections.Generic;
using Elravo.UI.Core.Services;
using Strings = Elravo.UI.Resources.PCL.OEM.Strings.Resources;

namespace Elravo.UI.Mac.Services
{
  /// <summary>
  /// 印刷ソース取得サービス
  /// </summary>
  public class PrintSourceService : IPrintSourceService
  {
    /// <summary>
    /// サポートする印刷ソースを取得します。
    /// </summary>
    /// <returns>印刷ソースリスト</returns>
    public List<PrintSource> GetPrintSourceList()
    {
      // A new list on every call, with Photo first and Document second; the display info list
      // follows this order.
      return new List<PrintSource>() { PrintSource.Photo, PrintSource.Document };
    }

    /// <summary>
    /// サポートする印刷ソース呈示情報を取得します。
    /// </summary>
    /// <returns>印刷ソース呈示情報リスト</returns>
    public List<PrintSourceDisplayInfo> GetPrintSourceDisplayInfoList()
    {
      var printSourceDisplayInfoList = new List<PrintSourceDisplayInfo>();
      var printSourceList = GetPrintSourceList();
      foreach (var printSource in printSourceList)
      {
        printSourceDisplayInfoList.Add(this.GetPrintSourceDisplayInfo(printSource));
      }

      return printSourceDisplayInfoList;
    }

    /// <summary>
    /// Rebuilds its three lookup tables on every call and copies the entries for the given source
    /// into a new PrintSourceDisplayInfo.
    /// </summary>
    private PrintSourceDisplayInfo GetPrintSourceDisplayInfo(PrintSource printSource)
    {
      var displayNameString = "Unknown";
      var normalIconString = "";
      var pressedIconString = "";
      // Document is labelled with the fixed text "PDF", while Photo takes its name from the string
      // resources.
      var displayNameDictionary = new Dictionary<PrintSource, string>() { { PrintSource.Document, "PDF" }, { PrintSource.Photo, Strings.PRT_PRINT_PHOTO_FUNCTION } };
      var normalIconDictionary = new Dictionary<PrintSource, string>() { { PrintSource.Document, "print_document" }, { PrintSource.Photo, "print_photo" } };
      // The pressed icon names match the normal ones, so NormalIconPath and PressedIconPath are
      // equal for both sources.
      var pressedIconDictionary = new Dictionary<PrintSource, string>();
      pressedIconDictionary.Add(PrintSource.Document, "print_document");
      pressedIconDictionary.Add(PrintSource.Photo, "print_photo");
      displayNameDictionary.TryGetValue(printSource, out displayNameString);
      normalIconDictionary.TryGetValue(printSource, out normalIconString);
      pressedIconDictionary.TryGetValue(printSource, out pressedIconString);
      var printSourceDisplayInfo = new PrintSourceDisplayInfo();
      printSourceDisplayInfo.PrintSource = printSource;
      printSourceDisplayInfo.DisplayName = displayNameString;
      printSourceDisplayInfo.NormalIconPath = normalIconString;
      printSourceDisplayInfo.PressedIconPath = pressedIconString;
      return printSourceDisplayInfo;
    }
  }
}
