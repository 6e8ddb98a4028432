/*
 * Maps address reference values (All, Fax, Ifax) between the app's DataControlAddressReference and
 * the kit's AddressReference through one table that serves both directions; the argument's type
 * decides which Convert overload runs.
 */
using System.Collections.Generic;
using Norvirex.AppDevKit.DataControl;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    internal class DataControlAddressReferenceConverter
    {
        /// <summary>
        /// Three rows, and the app's IFax pairs with the kit's Ifax. The kit type is written with
        /// its full namespace at each use rather than relying on the using directive.
        /// </summary>
        private static readonly Dictionary<DataControlAddressReference, Norvirex.AppDevKit.DataControl.AddressReference> convertTable =
            new Dictionary<DataControlAddressReference, Norvirex.AppDevKit.DataControl.AddressReference>()
            {
                {DataControlAddressReference.DataControlAddressReferenceAll,  Norvirex.AppDevKit.DataControl.AddressReference.All},
                {DataControlAddressReference.DataControlAddressReferenceFax,  Norvirex.AppDevKit.DataControl.AddressReference.Fax},
                {DataControlAddressReference.DataControlAddressReferenceIFax,  Norvirex.AppDevKit.DataControl.AddressReference.Ifax},
            };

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
