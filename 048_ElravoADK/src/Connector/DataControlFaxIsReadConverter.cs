/*
 * Maps the fax read state, None, Read or Unread, between the descriptor enum and AppDevKit
 * FaxIsRead. The table holds one pair per state, each joining members of the same name, and both
 * Convert overloads share it.
 */
using System.Collections.Generic;
using Norvirex.AppDevKit.DataControl;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    class DataControlFaxIsReadConverter
    {
        static readonly Dictionary<DataControlFaxIsRead, Norvirex.AppDevKit.DataControl.FaxIsRead> convertTable;

        static DataControlFaxIsReadConverter()
        {
            // None is an ordinary entry, so it converts just like Read and Unread and is not
            // treated as an absent value.
            convertTable = new Dictionary<DataControlFaxIsRead, Norvirex.AppDevKit.DataControl.FaxIsRead>
            {
                {DataControlFaxIsRead.None, Norvirex.AppDevKit.DataControl.FaxIsRead.None},
                {DataControlFaxIsRead.Read, Norvirex.AppDevKit.DataControl.FaxIsRead.Read},
                {DataControlFaxIsRead.Unread, Norvirex.AppDevKit.DataControl.FaxIsRead.Unread}
            };
        }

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
