/*
 * Builds an XPS print ticket from an optional media size and media type and returns it as a
 * System.Printing.PrintTicket. A caller sets MediaSize and/or MediaType, then calls CreateTicket.
 * CreateTicket adds one feature for each property that is set to the element inherited from
 * XPSBaseElement, which is rooted at the PrintTicket tag. It then saves that element into memory
 * and loads the result as a ticket. Each option name goes under the standard print schema keyword
 * namespace or the private keyword namespace, chosen by the property's PrivateProperty flag.
 */
using System.IO;
using System.Printing;
using System.Xml;

namespace Norvirex.AppDevKit.Print
{
    class CustomXPSPrintTicket : XPSBaseElement
    {
        // tags written into the print ticket
        public class LocalTags {
            public static XmlQualifiedName PageMediaSize = new XmlQualifiedName("PageMediaSize", "http://schemas.microsoft.com/windows/2003/08/printing/printschemakeywords", "psk");
            public static XmlQualifiedName MediaSizeWidth = new XmlQualifiedName("MediaSizeWidth", "http://schemas.microsoft.com/windows/2003/08/printing/printschemakeywords", "psk");
            public static XmlQualifiedName MediaSizeHeight = new XmlQualifiedName("MediaSizeHeight", "http://schemas.microsoft.com/windows/2003/08/printing/printschemakeywords", "psk");
            public static XmlQualifiedName PageMediaType = new XmlQualifiedName("PageMediaType", "http://schemas.microsoft.com/windows/2003/08/printing/printschemakeywords", "psk");
            public static XmlQualifiedName Material = new XmlQualifiedName("Material", "http://schemas.microsoft.com/windows/2003/08/printing/printschemakeywords", "psk");
            public static XmlQualifiedName Recycled = new XmlQualifiedName("Recycled", "http://schemas.microsoft.com/windows/2003/08/printing/printschemakeywords", "psk");
        }


        /// <summary>
        /// Qualifies an option name. A private keyword gets the private namespace with the prefix
        /// "ns0001"; anything else gets the standard keyword namespace with the prefix "psk", so
        /// ISOA4 is written as psk:ISOA4.
        /// </summary>
        static private XmlQualifiedName CreatePropertyName(string localName, bool privateKeyword)
        {
            if (privateKeyword == true)
            {
                // unprefixed for XmlQualifiedName() when creating  microsoft printticket
                return new XmlQualifiedName(localName, "http://schemas.vendor.example/mfc/printing/2006/11/printschemakeywords", "ns0001");
            }
            return new XmlQualifiedName(localName, "http://schemas.microsoft.com/windows/2003/08/printing/printschemakeywords", "psk");
        }

        internal CustomXPSMediaSize MediaSize
        {
            get;
            set;
        }

        internal CustomXPSMediaType MediaType
        {
            get;
            set;
        }

        internal CustomXPSPrintTicket()
            : base(Tags.PrintTicket)
        {
        }

        internal System.Printing.PrintTicket CreateTicket()
        {
            bool bHasData = false;

            // A null MediaSize fails this type test, so no PageMediaSize feature is written. Width
            // and height are written as integers in microns, for example 210000 and 297000 for the
            // A4 default.
            if (this.MediaSize is CustomXPSMediaSize)
            {
                XPSOption mediaSizeOption = CreateFeature(LocalTags.PageMediaSize).
                    CreateOption(CreatePropertyName(this.MediaSize.XPSOptionName, this.MediaSize.PrivateProperty));
                mediaSizeOption.CreateScoredProperty(LocalTags.MediaSizeWidth).AddIntegerValue(MediaSize.MicronWidth);
                mediaSizeOption.CreateScoredProperty(LocalTags.MediaSizeHeight).AddIntegerValue(MediaSize.MicronHeight);
                bHasData = true;
            }

            if (this.MediaType is CustomXPSMediaType)
            {
                XPSOption mediaTypeOption = CreateFeature(LocalTags.PageMediaType).
                    CreateOption(CreatePropertyName(this.MediaType.XPSOptionName, this.MediaType.PrivateProperty));
                mediaTypeOption.CreateScoredProperty(LocalTags.Material).AddStringValue(this.MediaType.Material);
                mediaTypeOption.CreateScoredProperty(LocalTags.Recycled).AddStringValue(this.MediaType.Recycled);
                bHasData = true;
            }

            // When neither property is set, no feature has been added and null is returned instead
            // of an empty ticket.
            if (bHasData)
            {
                System.Printing.PrintTicket ticket;
                using (MemoryStream stream = new MemoryStream())
                {
                    Save(stream);
                    // The stream is rewound so that PrintTicket reads from the first byte of what
                    // Save wrote.
                    stream.Seek(0, SeekOrigin.Begin);
                    ticket = new System.Printing.PrintTicket(stream);
                }
                return ticket;
            }

            return null;
        }
    }
}
