/*
 * Translates the address reference setting between the descriptor enum and the AppDevKit
 * AddressReference enum. The table pairs same-named members: None, UsingAddressMethod and
 * UsingRegisteredAddress. The two Convert overloads differ only in argument type, so the compiler
 * picks the direction from the value passed in.
 */
using System.Collections.Generic;
using Norvirex.AppDevKit.DataControl;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    class DataControlAddressReferenceConverter
    {
        /// <summary>
        /// The Norvirex type is written out in full here and below, while the bare
        /// DataControlAddressReference is the descriptor enum from
        /// Elravo.Common.Descriptor.Element.
        /// </summary>
        static readonly Dictionary<DataControlAddressReference, Norvirex.AppDevKit.DataControl.AddressReference> convertTable;

        static DataControlAddressReferenceConverter()
        {
            convertTable = new Dictionary<DataControlAddressReference, Norvirex.AppDevKit.DataControl.AddressReference>
            {
                {DataControlAddressReference.None, Norvirex.AppDevKit.DataControl.AddressReference.None},
                {DataControlAddressReference.UsingAddressMethod, Norvirex.AppDevKit.DataControl.AddressReference.UsingAddressMethod},
                {DataControlAddressReference.UsingRegisteredAddress, Norvirex.AppDevKit.DataControl.AddressReference.UsingRegisteredAddress}
            };
        }

        public static Norvirex.AppDevKit.DataControl.AddressReference Convert(DataControlAddressReference dataControlAddressReference)
        {
            return GenericConverter.Convert(convertTable, dataControlAddressReference);
        }

        public static DataControlAddressReference Convert(Norvirex.AppDevKit.DataControl.AddressReference addressReference)
        {
            return GenericConverter.Convert(convertTable, addressReference);
        }
    }
}
