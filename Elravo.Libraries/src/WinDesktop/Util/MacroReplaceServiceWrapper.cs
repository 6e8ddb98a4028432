/*
 * Wraps a MacroReplaceService to expand macros in file-name patterns, then fills in metadata
 * placeholders from barcode and zonal OCR areas and turns characters not allowed in file names
 * into spaces. CreateService must run before the members that use the inner service, since it is
 * built only there. The counter callbacks give the service a CC total that wraps past
 * CcCounterService.CcCounterMaxValue. GetExample walks a pattern macro by macro to build a preview
 * name with the current counter and time.
 */
using Norvirex;
using Elravo.Libraries.Common.Util;
using Elravo.Common.Descriptor.Element;
using System;
using Elravo.Common.DI;
using System.Linq;
using System.Collections.Generic;
using System.IO;

namespace Elravo.Libraries.WinDesktop.Util
{
    public class MacroReplaceServiceWrapper : IMacroReplaceServiceWrapper
    {
        /// <summary>
        /// This is resolved when the wrapper is constructed, so IProcessMetadataService must be
        /// registered with RDI before then.
        /// </summary>
        IProcessMetadataService processMetadataService = RDI.Resolve<IProcessMetadataService>();
        /// <summary>
        /// This stays null until CreateService runs, and every member except
        /// GetReplacedMetadataString and CreateService dereferences it.
        /// </summary>
        MacroReplaceService macroReplaceService;

        /// <summary>
        /// True when at least one Number-type name block has a body the inner service reports as
        /// holding a CC macro; blocks of other types are not checked.
        /// </summary>
        public bool HasCCMacro(FileNameRule fileNameRule)
            => fileNameRule.NameBlockList.Where(nb=>nb.NamingType == NameBlock.Types.NamingTypeEnum.Number).Where(m => macroReplaceService.HasCCMacro(m.Body)).Count() > 0 ? true : false;

        public IEnumerable<string> GetReplacedString(string inputString, Predicate<long> timesToBeProcessed, DateTime timestamp, Func<long, long> CC_Counter, Func<long, long> RR_Counter)
            => macroReplaceService.GetReplacedString(inputString, timesToBeProcessed, timestamp, CC_Counter, RR_Counter);

        /// <summary>
        /// The pattern is expanded while t &lt; times and only the last result is kept. The CC
        /// callback ignores its argument and returns scanTotalCount + addValueToTotalCount wrapped
        /// into the counter range: with maximum M, M - 5 plus 10 gives M + 5, which becomes 5.
        /// </summary>
        public string GetReplacedString(string inputString, long times, long scanTotalCount, long addValueToTotalCount, DateTime timestamp, MetadataSetting metadataSetting = null)
        {
            var replacedString = macroReplaceService.GetReplacedString(inputString,
                                   t => t < times,
                                   timestamp,
                                   count =>
                                   {
                                       //when adding new value to the total count may overflow, we move the value to 0 and continue
                                       var totalCount = scanTotalCount;
                                       try
                                       {
                                           // With checked, a long overflow throws instead of
                                           // silently wrapping to a negative value.
                                           totalCount = checked(totalCount + addValueToTotalCount);
                                       }
                                       catch
                                       {
                                           // On overflow, the maximum is taken off the addend
                                           // before adding, so the sum can fit in a long.
                                           totalCount += addValueToTotalCount - CcCounterService.CcCounterMaxValue;
                                       }
                                       // Only one subtraction is made, so a total above twice the
                                       // maximum still ends above the maximum.
                                       if (totalCount > CcCounterService.CcCounterMaxValue)
                                           totalCount = totalCount - CcCounterService.CcCounterMaxValue;
                                       return totalCount;
                                   }
                                   ).LastOrDefault();
            if (!String.IsNullOrEmpty(replacedString))
            {
                var result = string.Empty;
                var chars = replacedString;
                // Each "$$" becomes a single "$" while copying: "a$$b" gives "a$b", "$$$$" gives
                // "$$", and a lone "$" at the end is kept.
                for (int i = 0; i < chars.Length; i++)
                {
                    if (chars[i] == '$'&&i!=chars.Length-1&&chars[i+1]=='$')//ignore 2nd $ in $$
                        i++;
                    result += chars[i].ToString();
                }
                replacedString = result;
            }
           
            if (!String.IsNullOrEmpty(replacedString))
            {
                // Metadata placeholders are filled from the decrypted setting. When expansion gave
                // nothing, the raw pattern is returned without metadata replacement.
                return GetReplacedMetadataString(replacedString,processMetadataService.DecryptMetadataValue(metadataSetting));
            }
            else
                return inputString;
        }

        /// <summary>
        /// This is a single expansion, since t &lt; 1 admits only index 0, with the CC counter at
        /// scanTotalCount + 1 wrapped once past the maximum. Unlike the overload above,
        /// metadataSetting is used as given, without decryption, and "$$" is not collapsed.
        /// </summary>
        public string GetReplacedString(string inputString,  long scanTotalCount,  DateTime timestamp, MetadataSetting metadataSetting)
        {
            var replacedString = macroReplaceService.GetReplacedString(inputString,
                                   t =>t < 1 ,
                                   timestamp,
                                   count =>
                                   {
                                       var totalCount = scanTotalCount + 1;
                                       if (totalCount > CcCounterService.CcCounterMaxValue)
                                           totalCount = totalCount - CcCounterService.CcCounterMaxValue;
                                       return totalCount;
                                   }
                                   ).FirstOrDefault();
            if (!String.IsNullOrEmpty(replacedString))
            {
               return GetReplacedMetadataString(replacedString,metadataSetting);
            }
            else
                return inputString;
        }

        public string GetReplacedMetadataString(string inputString,MetadataSetting metadataSetting)
        {
            if(metadataSetting == null) 
                return inputString;
            // Barcode areas come first, then zonal OCR areas; both lists must be non-null, since
            // Concat throws on a null source.
            var metadataAreaSettingList = metadataSetting.BarcodeAreaSettingList.Concat(metadataSetting.ZonalOcrAreaSettingList).ToList();

            // With metadata on and auto discovery on, $Barcode-Auto takes the first scanned
            // barcode's value; otherwise it is removed. The "***" prefix is stripped below, along
            // with any "***" already in the pattern.
            inputString = inputString.Replace("$Barcode-Auto", metadataSetting.ShouldUseMetadata && metadataSetting.IsAutoDiscovery? $"***{metadataSetting.ScanBarcodeAreaList?.FirstOrDefault()?.Value??string.Empty}" : string.Empty);

           foreach (var ma in metadataAreaSettingList)
            {
                // Each "$#guid" placeholder is filled only when metadata is on and auto discovery
                // is off, the opposite of $Barcode-Auto, so at most one of the two kinds is ever
                // filled.
                inputString = inputString.Replace($"$#{ma.Guid}", metadataSetting.ShouldUseMetadata && !metadataSetting.IsAutoDiscovery ? $"***{ma?.Value ?? string.Empty}" : string.Empty);
            }
            
            // Every character found in Path.GetInvalidFileNameChars, from the pattern or a value,
            // becomes a space, so "A/B" turns into "A B".
            return new string(inputString.Replace("***","").Select(c => Path.GetInvalidFileNameChars().Contains(c) ? ' ' : c).ToArray());
        }

        /// <summary>
        /// Calling this again replaces the inner service with a fresh one.
        /// </summary>
        public void CreateService(bool includesInvariantDateTime)
        { 
            macroReplaceService = new MacroReplaceService() { IncludesInvariantDateTime = includesInvariantDateTime };
        }

        public void UpdateIncludesInvariantDateTime(bool includesInvariantDateTime)
        {
            // This throws if CreateService has not run yet.
            macroReplaceService.IncludesInvariantDateTime = includesInvariantDateTime;
        }

        /// <summary>
        /// Each "$macro" runs to the next space and is expanded alone with the current CC count and
        /// time; other characters are copied. Metadata macros that would not be filled under the
        /// setting are dropped, and an active $Barcode-Auto shows as "[Barcode-Auto]".
        /// </summary>
        public string GetExample(string orignalFileName, MetadataSetting metadataSetting) 
        {
            var replacedFileName = string.Empty;
            if (!string.IsNullOrEmpty(orignalFileName))
            {
                var counterService = RDI.Resolve<ICcCounterService>();
                var timestamp = DateTime.Now;

                for (int i = 0; i < orignalFileName.Length; i++)
                {
                    var c = orignalFileName[i];
                    if (c == '$')
                    {
                        // The ++i consumes the next character even when it is "$", so "$$" copies
                        // one "$". A "$" at the very end is copied as is, because the length test
                        // stops the increment.
                        if (i + 1 < orignalFileName.Length && orignalFileName[++i] != '$')
                        {
                            // With no space after the macro, the macro runs to the end of the
                            // string.
                            var macroLength = (orignalFileName.IndexOf(' ', i) < 0 ? orignalFileName.Length : orignalFileName.IndexOf(' ', i)) - i;
                            var format = orignalFileName.Substring(i, macroLength);
                            // Now i sits on the space after the macro, and the loop's i++ skips
                            // it, so "$X abc" gives the expansion of "$X" directly followed by
                            // "abc".
                            i = i + macroLength;

                            if (format == "Barcode-Auto")
                            {
                                if (metadataSetting == null || !metadataSetting.ShouldUseMetadata || !metadataSetting.IsAutoDiscovery )
                                {
                                    continue;
                                }
                                else
                                {
                                    replacedFileName += $"[{format}]";
                                    continue;
                                }
                            }
                            else if (format.StartsWith("#"))
                            {
                                // A "#guid" macro is shown only if the guid matches a barcode or
                                // zonal OCR area and metadata is on with auto discovery off.
                                if (metadataSetting == null || (!metadataSetting.BarcodeAreaSettingList.Any(barcode=>$"#{barcode.Guid}"==format)&&!metadataSetting.ZonalOcrAreaSettingList.Any(zonalOCR=>$"#{zonalOCR.Guid}"==format))|| (!metadataSetting.ShouldUseMetadata || metadataSetting.IsAutoDiscovery))
                                {
                                    continue;
                                }
                                else
                                {
                                    replacedFileName += GetReplacedString($"${format}", counterService.GetCcCount(), timestamp, processMetadataService.DecryptMetadataValue(metadataSetting));
                                    continue;
                                }
                            }

                            // Any other macro is expanded through the single-pass overload, with
                            // its leading "$" put back on.
                            replacedFileName += GetReplacedString($"${format}", counterService.GetCcCount(), timestamp, processMetadataService.DecryptMetadataValue(metadataSetting));
                            continue;
                        }
                    }
                    replacedFileName += c.ToString();
                }
            }
            return replacedFileName;
        }
    }
}
