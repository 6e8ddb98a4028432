/*
 * Converts file formats between the descriptor's FileType enum and the kit's FileType enum through
 * one static table of twelve same-named pairs. Both Convert overloads delegate to GenericConverter
 * with that table, forward by key and backward by value.
 */
using Elravo.Common.Descriptor.Element;
using System.Collections.Generic;

namespace Elravo.ADK.Connector
{
    internal class FileTypeElementConverter
    {
        #region Private fields

        /// <summary>
        /// Office is a single entry and is not split per format. Both enums must keep these
        /// members for both directions to resolve.
        /// </summary>
        private static readonly Dictionary<FileType, Norvirex.AppDevKit.Common.FileType> convertTable =
            new Dictionary<FileType, Norvirex.AppDevKit.Common.FileType>()
            {
                { FileType.TXT, Norvirex.AppDevKit.Common.FileType.TXT },
                { FileType.PDF, Norvirex.AppDevKit.Common.FileType.PDF },
                { FileType.XPS, Norvirex.AppDevKit.Common.FileType.XPS },
                { FileType.JPEG, Norvirex.AppDevKit.Common.FileType.JPEG },
                { FileType.TIFF, Norvirex.AppDevKit.Common.FileType.TIFF },
                { FileType.BMP, Norvirex.AppDevKit.Common.FileType.BMP },
                { FileType.Office, Norvirex.AppDevKit.Common.FileType.Office },
                // the other types the kit's print and fax capabilities list
                { FileType.PNG, Norvirex.AppDevKit.Common.FileType.PNG },
                { FileType.GIF, Norvirex.AppDevKit.Common.FileType.GIF },
                { FileType.ImageFile, Norvirex.AppDevKit.Common.FileType.ImageFile },
                { FileType.TIFFG3, Norvirex.AppDevKit.Common.FileType.TIFFG3 },
                { FileType.TIFFG4, Norvirex.AppDevKit.Common.FileType.TIFFG4 }
            };

        #endregion Private fields
        #region Public method

        /// <summary>
        /// Descriptor to kit: FileType.TIFFG3 gives the kit's TIFFG3. A group value such as
        /// ImageFile passes through as the kit's ImageFile rather than being narrowed to one image
        /// format.
        /// </summary>
        public static Norvirex.AppDevKit.Common.FileType Convert(FileType type)
        {
            return GenericConverter.Convert(convertTable, type);
        }

        /// <summary>
        /// Kit to descriptor: the kit value is matched among the table's values. A kit member with
        /// no entry has no descriptor counterpart, and this method does not catch what the lookup
        /// throws.
        /// </summary>
        public static FileType Convert(Norvirex.AppDevKit.Common.FileType type)
        {
            return GenericConverter.Convert(convertTable, type);
        }

        #endregion Public method
    }
}
