/*
 * Maps a fax's read state between the app's DataControlFaxIsRead and the kit's FaxIsRead, with
 * both Convert overloads reading the same table in opposite directions.
 */
using System.Collections.Generic;
using Norvirex.AppDevKit.DataControl;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    internal class DataControlFaxIsReadConverter
    {
        /// <summary>
        /// Three rows, one per state: Unknown, Read and Unread. The app names carry a
        /// DataControlFaxIsRead prefix that the kit names drop, so rows pair by the part after the
        /// prefix.
        /// </summary>
        private static readonly Dictionary<DataControlFaxIsRead, Norvirex.AppDevKit.DataControl.FaxIsRead> convertTable =
            new Dictionary<DataControlFaxIsRead, Norvirex.AppDevKit.DataControl.FaxIsRead>()
            {
                {DataControlFaxIsRead.DataControlFaxIsReadUnknown,  Norvirex.AppDevKit.DataControl.FaxIsRead.Unknown},
                {DataControlFaxIsRead.DataControlFaxIsReadRead,  Norvirex.AppDevKit.DataControl.FaxIsRead.Read},
                {DataControlFaxIsRead.DataControlFaxIsReadUnread,  Norvirex.AppDevKit.DataControl.FaxIsRead.Unread},
            };

        public static Norvirex.AppDevKit.DataControl.FaxIsRead Convert(DataControlFaxIsRead dataControlFaxIsRead)
        {
            return GenericConverter.Convert(convertTable, dataControlFaxIsRead);
        }

        public static DataControlFaxIsRead Convert(Norvirex.AppDevKit.DataControl.FaxIsRead faxIsRead)
        {
            return GenericConverter.Convert(convertTable, faxIsRead);
        }
    }
}
