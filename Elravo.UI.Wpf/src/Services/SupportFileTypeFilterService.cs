/*
 * Filters a list of file types down to those a given filter allows, through the
 * ISupportFileTypeFilterService interface. A static table maps each of seven filters to the file
 * types it rejects, and that one table serves every instance. ExtractSupportFileTypes looks up the
 * filter's rejected list and keeps each input element not found in it, returning a new list. The
 * call changes no state, so calls may come in any order and repeated calls with the same input
 * give the same result.
 */
using System.Collections.Generic;
using System.Linq;

using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Wpf.Services
{
    /// <summary>
    /// XPS, Text and UsbMemory are rejected by all seven filters. Audio is rejected only by
    /// HomePlgMobile, OfficePlgMobile and HomePlgPC. Dropbox, Google, OneDrive and Office365 are
    /// rejected only by PhotoPlgPC. Worked example: for OfficePlgPC, the input [Audio, XPS, Text,
    /// Audio] drops XPS and Text and returns [Audio, Audio]. An empty input list returns a new
    /// empty list, and a null input list makes the LINQ Where call throw ArgumentNullException.
    /// </summary>
    public class SupportFileTypeFilterService : ISupportFileTypeFilterService
    {
        /// <summary>
        /// Lists the types each filter rejects, not the types it accepts, so a FileType missing
        /// from a list is allowed by default.
        /// </summary>
        private static readonly Dictionary<SupportFileTypeFilter, List<FileType>> _unsupportedFileTypes
            = new Dictionary<SupportFileTypeFilter, List<FileType>>()
            {
                    {
                        SupportFileTypeFilter.HomePlgMobile,
                        new List<FileType>()
                        {
                            FileType.Audio,
                            FileType.XPS,
                            FileType.Text,
                            FileType.UsbMemory
                        }
                    },
                    {
                        SupportFileTypeFilter.OfficePlgMobile,
                        new List<FileType>()
                        {
                            FileType.Audio,
                            FileType.XPS,
                            FileType.Xdw,
                            FileType.Text,
                            FileType.UsbMemory
                        }
                    },
                    {
                        SupportFileTypeFilter.PhotoPlgPC,
                        new List<FileType>()
                        {
                            FileType.XPS,
                            FileType.Text,
                            FileType.UsbMemory,
                            FileType.Dropbox,
                            FileType.Google,
                            FileType.OneDrive,
                            FileType.Office365
                        }
                    },
                    {
                        SupportFileTypeFilter.HomePlgPC,
                        new List<FileType>()
                        {
                            FileType.Audio,
                            FileType.XPS,
                            FileType.Xdw,
                            FileType.Text,
                            FileType.UsbMemory
                        }
                    },
                    {
                        SupportFileTypeFilter.OfficePlgPC,
                        new List<FileType>()
                        {
                            FileType.XPS,
                            FileType.Text,
                            FileType.UsbMemory
                        }
                    },
                    {
                        SupportFileTypeFilter.PhotoPlgMobile,
                        new List<FileType>()
                        {
                            FileType.XPS,
                            FileType.Text,
                            FileType.UsbMemory
                        }
                    },
                    {
                        SupportFileTypeFilter.CopySessSingleSide,
                        new List<FileType>()
                        {
                            FileType.XPS,
                            FileType.Text,
                            FileType.UsbMemory
                        }
                    },
            };

        /// <summary>
        /// 対応ファイル形式をフィルタし、対応したファイル形式を抽出する
        /// </summary>
        public List<FileType> ExtractSupportFileTypes(SupportFileTypeFilter filter, List<FileType> listFileTypes)
        {
            // A filter with no entry in the table throws KeyNotFoundException.
            List<FileType> fileTypes = _unsupportedFileTypes[filter];
            // Keeps the input order and any duplicates; only the rejected types are dropped.
            return new List<FileType>(listFileTypes.Where(e => fileTypes.Contains(e) == false));
        }
    }
}
