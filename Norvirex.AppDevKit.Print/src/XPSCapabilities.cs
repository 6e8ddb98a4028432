/*
 * Turns a printer's XML print capabilities document into lists of media sizes, media types and
 * duplex options that map onto the kit's own enums. Parse walks each Feature under the
 * PrintCapabilities root and picks a handler by a substring of the feature's name attribute. Each
 * handler splits an option name at its first colon, resolves the prefix to a namespace and reads
 * selected ScoredProperty values when their xsi:type matches. It then maps the name through the
 * DriverPrintParametersConverter.PredefinedParametersDictionary tables. The property classes are
 * data contracts, and their constructor defaults remain whenever the XML leaves a value out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Printing;
using System.Runtime.Serialization;
using System.Xml.Linq;
using Norvirex.AppDevKit.Common;

/// <summary>
/// All classes is this file are for XPS and not for GDI.
/// </summary>
namespace Norvirex.AppDevKit.Print
{
    /// <summary>
    /// Common option name and namespace of an XPS feature option
    /// </summary>
    [DataContract()]
    class CustomXPSProperty
    {
        [DataMember()]
        public string XPSOptionName { get; set; }

        [DataMember()]
        public string XPSOptionNamespace { get; set; }

        /// <summary>
        /// True only when the option namespace is exactly the private keyword namespace string; a
        /// null or standard namespace gives false. CustomXPSPrintTicket uses this flag to pick the
        /// namespace it writes the option name under.
        /// </summary>
        public bool PrivateProperty
        {
            get
            {
                return "http://schemas.vendor.example/mfc/printing/2006/11/printschemakeywords".Equals(this.XPSOptionNamespace);
            }
        }
    }

    [DataContract()]
    class CustomXPSMediaType : CustomXPSProperty
    {
        /// <summary>
        /// There are predefined media types supported by this assembly.
        /// Any other paper type is supported should be added into this class and 
        /// also be added into the predefined parameters into MFC driver.
        /// There are printer models support more paper types that be added into this structure.
        /// </summary>
        public class Tags
        {
            public const string PageMediaType = "PageMediaType";
            public const string Material = "Material";
            public const string Recycled = "Recycled";
        }

        [DataMember()]
        public PrintMediaType MediaType { get; set; }

        [DataMember()]
        public string Material { get; set; }

        [DataMember()]
        public string Recycled { get; set; }

        /// <summary>
        /// Defaults describe plain paper in the standard keyword namespace. CreateXPSMediaType
        /// always overwrites the name, but changes the namespace, material and recycled values only
        /// when the XML supplies them.
        /// </summary>
        internal CustomXPSMediaType()
        {
            this.MediaType = PrintMediaType.PlainPaper;
            this.XPSOptionName = System.Printing.PageMediaType.Plain.ToString();
            this.XPSOptionNamespace = "http://schemas.microsoft.com/windows/2003/08/printing/printschemakeywords";
            this.Material = "Paper";
            this.Recycled = "None";
        }
    }

    [DataContract()]
    class CustomXPSMediaSize : CustomXPSProperty
    {
        /// <summary>
        /// MediaSizeHeight/MediaSizeWidth can be supported but not required.
        /// If these two properties are supported, you need to specify them.
        /// If you don't want to provide support about these two supties and
        /// than you can ignore them.
        /// If only one of these two properties is specified, the other one is
        /// ignored.
        /// Please also make sure the user define MediaSize should be insert
        /// in the predefined parameter of MFC driver.
        /// </summary>
        public class Tags
        {
            public const string PageMediaSize = "PageMediaSize";
            public const string MediaSizeWidth = "MediaSizeWidth";
            public const string MediaSizeHeight = "MediaSizeHeight";
            public const string VirtualMediaSize = "VirtualMediaSize";
        }

        /// <summary>
        /// MediaSizeType holds the kit's own size enum, while MicronWidth and MicronHeight hold the
        /// dimensions that CustomXPSPrintTicket writes into a ticket.
        /// </summary>
        [DataMember()]
        public MediaSize MediaSizeType { get; set; }

        [DataMember()]
        public int MicronWidth { get; set; }

        [DataMember()]
        public int MicronHeight { get; set; }
        
        [DataMember()]
        public bool Borderless { get; set; }
               
        [DataMember()]
        public bool VirtualMediaSize { get; set; }

        /// <summary>
        /// Defaults to ISO A4 in microns: 210000 by 297000 for 210 mm by 297 mm. An option whose
        /// XML lacks a readable width or height keeps these A4 dimensions.
        /// </summary>
        internal CustomXPSMediaSize()
        {
            /* 210mm x 297mm */
            this.MediaSizeType = MediaSize.ISOA4;
            this.MicronWidth = 210000;
            this.MicronHeight = 297000;

            this.XPSOptionName = System.Printing.PageMediaSizeName.ISOA4.ToString();
            this.XPSOptionNamespace = "http://schemas.microsoft.com/windows/2003/08/printing/printschemakeywords";

            this.Borderless = false;
            this.VirtualMediaSize = false;
        }
    }

    [DataContract()]
    class CustomXPSDuplex : CustomXPSProperty
    {
        public class Tags
        {
            public const string JobDuplexAllDocumentsContiguously = "JobDuplexAllDocumentsContiguously";
            public const string DuplexMode = "DuplexMode";
            public const string Automatic = "Automatic";
            public const string Manual = "Manual";
        }

        [DataMember()]
        public Duplex DuplexType { get; set; }

        [DataMember()]
        public bool Manual { get; set; }

        /// <summary>
        /// Starts as one-sided and automatic. CreateXPSDuplex changes DuplexType only when the
        /// option name maps through the duplex table.
        /// </summary>
        internal CustomXPSDuplex()
        {
            this.DuplexType = Duplex.NoDuplex;
            this.Manual = false;
        }
    }

    /// <summary>
    /// For the feature name in XPS Printcapabilities, please refer to MSDN reference 
    /// http://msdn.microsoft.com/en-us/library/ee841324.aspx.
    /// You can add feature(property) name with Tag name and do mapping
    /// </summary>
    [DataContract()]
    class CustomXPSPrintCapabilities
    {

        [DataMember()]
        internal List<CustomXPSMediaSize> MediaSizes { get; set; }

        [DataMember()]
        internal List<CustomXPSMediaType> MediaTypes { get; set; }

        [DataMember()]
        internal List<CustomXPSDuplex> Duplex { get; set; }

        /// <summary>
        /// default constructor is must have.
        /// </summary>
        private CustomXPSPrintCapabilities()
        {
            // The lists start empty and non-null. Parse can therefore add to them directly, and
            // callers get empty lists rather than null when a feature is absent.
            this.MediaSizes = new List<CustomXPSMediaSize>();
            this.MediaTypes = new List<CustomXPSMediaType>();
            this.Duplex = new List<CustomXPSDuplex>();
        }

        /// <summary>
        /// create CustomXPSPrintCapabilities structure based on the
        /// xml print capabilities string
        /// </summary>
        /// <param name="xmlCapabilities"></param>
        /// <returns></returns>
        internal static CustomXPSPrintCapabilities Parse(string xmlCapabilities)
        {
            CustomXPSPrintCapabilities capabilities = new CustomXPSPrintCapabilities();
            // create xml document
            XDocument xmlDoc = XDocument.Parse(xmlCapabilities);

            // find PrintCapabilities element
            XName pcName = XName.Get(XPSBaseElement.Tags.PrintCapabilities.ExpandedName);
            // A malformed string makes XDocument.Parse throw. A well-formed document whose root is
            // not PrintCapabilities gives null here, and Parse returns empty lists.
            XElement rootElement = xmlDoc.Element(pcName);

            if (rootElement is XElement)
            {
                // select all feature element
                XName featureName = XName.Get(XPSBaseElement.Tags.Feature.ExpandedName);
                foreach (XElement element in rootElement.Elements(featureName))
                {
                    // if attribute name exits and start with PageMediaSize
                    // parse it as MediaSize
                    XAttribute featureProperty = element.Attribute(XPSBaseElement.Tags.AttributeName.QName);
                    if (featureProperty is XAttribute)
                    {
                        // Features are matched by a substring of the name attribute in this order,
                        // so any prefix works, for example psk:PageMediaSize. A feature whose name
                        // matches none of the three is skipped.
                        if (featureProperty.Value.Contains("PageMediaSize"))
                        {
                            XName optionName = XName.Get(XPSBaseElement.Tags.Option.ExpandedName);
                            foreach (XElement optionElement in element.Elements(optionName))
                            {
                                CustomXPSMediaSize xpsMediaSize = CreateXPSMediaSize(optionElement);
                                // Options flagged as virtual media sizes, and options without a
                                // name attribute, are left out of MediaSizes.
                                if ((xpsMediaSize is CustomXPSMediaSize) && (!xpsMediaSize.VirtualMediaSize))
                                {
                                    capabilities.MediaSizes.Add(xpsMediaSize);
                                }
                            }
                        }
                        else if (featureProperty.Value.Contains("PageMediaType"))
                        {
                            XName optionName = XName.Get(XPSBaseElement.Tags.Option.ExpandedName);
                            foreach (XElement optionElement in element.Elements(optionName))
                            {
                                CustomXPSMediaType xpsMediaType = CreateXPSMediaType(optionElement);
                                // Media types that CreateXPSMediaType could not map come back null
                                // and are dropped here.
                                if (xpsMediaType is CustomXPSMediaType)
                                {
                                    capabilities.MediaTypes.Add(xpsMediaType);
                                }
                            }
                        }
                        else if (featureProperty.Value.Contains("JobDuplexAllDocumentsContiguously"))
                        {
                            XName optionName = XName.Get(XPSBaseElement.Tags.Option.ExpandedName);
                            foreach (XElement optionElement in element.Elements(optionName))
                            {
                                CustomXPSDuplex xpsduplex = CreateXPSDuplex(optionElement);
                                if (xpsduplex is CustomXPSDuplex)
                                {
                                    // Duplex options are kept even when their name mapped to no
                                    // Duplex value; in that case DuplexType stays NoDuplex.
                                    capabilities.Duplex.Add(xpsduplex);
                                }
                            }
                        }
                    }
                }
            }
            return capabilities;
        }

        /// <summary>
        /// Builds a media size from one Option element, or returns null when the element has no
        /// name attribute. Width and height are read only when their xsi:type contains integer.
        /// VirtualMediaSize is read only when its xsi:type contains string and Boolean.TryParse
        /// accepts the value. Anything else leaves the defaults in place.
        /// </summary>
        private static CustomXPSMediaSize CreateXPSMediaSize(XElement mediaSizeElement)
        {
            XAttribute nameAttribute = mediaSizeElement.Attribute(XPSBaseElement.Tags.AttributeName.QName);
            if (!(nameAttribute is XAttribute))
                return null;

            // remove prefix since we need to find supported media size with system name
            // TestProvider:ISOA4 => ISOA4
            string prefix = "";
            string optionName = nameAttribute.Value;
            // With no colon the prefix stays empty, no namespace is looked up and the A4 default
            // namespace is kept.
            int length = optionName.IndexOf(":");
            // Only the first colon splits, so everything after it, including any further colons,
            // stays in the option name.
            if (length >= 0)
            {
                prefix = optionName.Substring(0, length);
                optionName = optionName.Substring(length + 1);
            }

            // it's supported and create media size struct
            CustomXPSMediaSize mediaSize = new CustomXPSMediaSize();
            mediaSize.XPSOptionName = optionName;

            // lookup namespace based on prefix
            XNamespace optionNamespace = prefix.Length > 0 ? mediaSizeElement.GetNamespaceOfPrefix(prefix) : null;
            // GetNamespaceOfPrefix looks at the declarations on the element and its ancestors. An
            // undeclared prefix gives null, and the default standard namespace stays.
            if (optionNamespace is XNamespace)
            {
                mediaSize.XPSOptionNamespace = optionNamespace.NamespaceName;
            }

            // find the media size width and height
            XName scoredPropertyName = XName.Get(XPSBaseElement.Tags.ScoredProperty.ExpandedName);
            foreach (XElement element in mediaSizeElement.Elements(scoredPropertyName))
            {
                XAttribute scoredProperty = element.Attribute(XPSBaseElement.Tags.AttributeName.QName);
                if (scoredProperty is XAttribute)
                {
                    // Property names are matched by substring, so a prefixed name such as
                    // psk:MediaSizeWidth matches. A property matching none of the three is
                    // ignored.
                    if (scoredProperty.Value.Contains("MediaSizeWidth"))
                    {
                        // extract wdith
                        XName valueName = XName.Get(XPSBaseElement.Tags.Value.ExpandedName);
                        XElement valueElement = element.Element(valueName);
                        if (valueElement is XElement)
                        {
                            XName typeName = XName.Get(XPSBaseElement.Tags.XsiType.ExpandedName);
                            XAttribute valueType = valueElement.Attribute(typeName);
                            int width;
                            // A value that is missing, not typed as integer, or not a valid Int32
                            // leaves MicronWidth at its current value.
                            if ((valueType is XAttribute) && valueType.Value.Contains("integer") && Int32.TryParse(valueElement.Value, out width))
                            {
                                mediaSize.MicronWidth = width;
                            }
                        }
                    }
                    else if (scoredProperty.Value.Contains("MediaSizeHeight"))
                    {
                        // extract height
                        XName valueName = XName.Get(XPSBaseElement.Tags.Value.ExpandedName);
                        XElement valueElement = element.Element(valueName);
                        if (valueElement is XElement)
                        {
                            XName typeName = XName.Get(XPSBaseElement.Tags.XsiType.ExpandedName);
                            XAttribute valueType = valueElement.Attribute(typeName);
                            int height;
                            if ((valueType is XAttribute) && valueType.Value.Contains("integer") && Int32.TryParse(valueElement.Value, out height))
                            {
                                mediaSize.MicronHeight = height;
                            }
                        }
                    }
                    else if (scoredProperty.Value.Contains("VirtualMediaSize"))
                    {
                        XName valueName = XName.Get(XPSBaseElement.Tags.Value.ExpandedName);
                        XElement valueElement = element.Element(valueName);
                        if (valueElement is XElement)
                        {
                            XName typeName = XName.Get(XPSBaseElement.Tags.XsiType.ExpandedName);
                            XAttribute valueType = valueElement.Attribute(typeName);
                            Boolean virtualMediaSize;
                            // Boolean.TryParse ignores case, so both true and True set the flag.
                            // Any other text leaves VirtualMediaSize false, and Parse then keeps
                            // the option.
                            if ((valueType is XAttribute) && valueType.Value.Contains("string") &&
                                Boolean.TryParse(valueElement.Value, out virtualMediaSize))
                            {
                                mediaSize.VirtualMediaSize = virtualMediaSize;
                            }
                        }
                    }
                }
            }

            //borderless
            string tmpOptionName = optionName.ToLower();
            // The borderless flag is found case-insensitively, and everything from the first
            // "borderless" onward is cut off the name used for the lookups below. For example,
            // "ISOA4Borderless" gives index 5 and the name "ISOA4". XPSOptionName keeps the full
            // name set earlier.
            mediaSize.Borderless = optionName.ToLower().Contains("borderless");
            if (mediaSize.Borderless)
            {
                int i = tmpOptionName.IndexOf("borderless");
                optionName = optionName.Substring(0, i);
            }

            // Names that the PageMediaSizeName lookup does not resolve can still map through this
            // small local table.
            Dictionary<string, MediaSize> PageMediaSizeNameDict = new Dictionary<string, MediaSize>{
              { "MexicanLegal", MediaSize.MexicanLegal },
              { "IndiaLegal", MediaSize.INIndiaLegal }};

            PageMediaSizeName MediaSizeKeyword;
            // Resolution order is: the name parsed as a PageMediaSizeName and present in the
            // predefined media size table, then the local table, then UserDefinedSize. This
            // Enum.TryParse overload is case-sensitive, so "isoa4" falls through to
            // UserDefinedSize.
            if (Enum.TryParse(optionName, out MediaSizeKeyword) && DriverPrintParametersConverter.PredefinedParametersDictionary.MediaSizeTable.ContainsKey(MediaSizeKeyword))
            {
                mediaSize.MediaSizeType = DriverPrintParametersConverter.PredefinedParametersDictionary.MediaSizeTable[MediaSizeKeyword];
            }
            else if (!string.IsNullOrEmpty(optionName) && PageMediaSizeNameDict.ContainsKey(optionName))
            {
                mediaSize.MediaSizeType = PageMediaSizeNameDict[optionName];
            }
            else {
                mediaSize.MediaSizeType = MediaSize.UserDefinedSize;
            }

            return mediaSize;
        }

        /// <summary>
        /// Builds a media type from one Option element by the same prefix and namespace steps as
        /// CreateXPSMediaSize. It reads Material and Recycled only when their xsi:type contains
        /// string. It returns null when there is no name attribute or when the name maps to no
        /// PrintMediaType.
        /// </summary>
        private static CustomXPSMediaType CreateXPSMediaType(XElement mediaTypeElement)
        {
            XAttribute nameAttribute = mediaTypeElement.Attribute(XPSBaseElement.Tags.AttributeName.QName);
            if (!(nameAttribute is XAttribute))
                return null;

            // remove prefix since we need to find supported media type with system name
            // TestProvider:Plain => Plain
            string prefix = "";
            string optionName = nameAttribute.Value;
            int length = optionName.IndexOf(":");
            if (length >= 0)
            {
                prefix = optionName.Substring(0, length);
                optionName = optionName.Substring(length + 1);
            }

            // it's supported and create media type struct
            CustomXPSMediaType mediaType = new CustomXPSMediaType();
            mediaType.XPSOptionName = optionName;

            // lookup namespace based on prefix
            XNamespace optionNamespace = prefix.Length > 0 ? mediaTypeElement.GetNamespaceOfPrefix(prefix) : null;
            if (optionNamespace is XNamespace)
            {
                mediaType.XPSOptionNamespace = optionNamespace.NamespaceName;
            }

            // find the media type material and recycled
            XName scoredPropertyName = XName.Get(XPSBaseElement.Tags.ScoredProperty.ExpandedName);
            foreach (XElement element in mediaTypeElement.Elements(scoredPropertyName))
            {
                XAttribute scoredProperty = element.Attribute(XPSBaseElement.Tags.AttributeName.QName);
                if (scoredProperty is XAttribute)
                {
                    // Material is tested before Recycled, so a property name containing both is
                    // read as Material.
                    if (scoredProperty.Value.Contains("Material"))
                    {
                        // extract material
                        XName valueName = XName.Get(XPSBaseElement.Tags.Value.ExpandedName);
                        XElement valueElement = element.Element(valueName);
                        if (valueElement is XElement)
                        {
                            XName typeName = XName.Get(XPSBaseElement.Tags.XsiType.ExpandedName);
                            XAttribute valueType = valueElement.Attribute(typeName);
                            // An untyped value, or one not typed as string, keeps the "Paper" or
                            // "None" default.
                            if ((valueType is XAttribute) && valueType.Value.Contains("string"))
                            {
                                mediaType.Material = valueElement.Value;
                            }
                        }
                    }
                    else if (scoredProperty.Value.Contains("Recycled"))
                    {
                        // extract recycled
                        XName valueName = XName.Get(XPSBaseElement.Tags.Value.ExpandedName);
                        XElement valueElement = element.Element(valueName);
                        if (valueElement is XElement)
                        {
                            XName typeName = XName.Get(XPSBaseElement.Tags.XsiType.ExpandedName);
                            XAttribute valueType = valueElement.Attribute(typeName);
                            if ((valueType is XAttribute) && valueType.Value.Contains("string"))
                            {
                                mediaType.Recycled = valueElement.Value;
                            }
                        }
                    }
                }
            }
            // find translate XPSMediaType to PrintMediaType(AppDevKit)
            PageMediaType MediaTypeKeyword;
            // Mapping order is: a PageMediaType keyword found in the predefined table, then any
            // name containing Inkjet, then any name containing BP71. These Contains tests are
            // case-sensitive. Any other name returns null, so Parse drops the option.
            if (Enum.TryParse(optionName, out MediaTypeKeyword) &&
               DriverPrintParametersConverter.PredefinedParametersDictionary.MediaTypeTable.ContainsKey(MediaTypeKeyword))
            {
                mediaType.MediaType = DriverPrintParametersConverter.PredefinedParametersDictionary.MediaTypeTable[MediaTypeKeyword];
            }
            else if (optionName.Contains("Inkjet"))
            {
                mediaType.MediaType = PrintMediaType.InkjetPaper;
            }
            else if (optionName.Contains("BP71"))
            {
                mediaType.MediaType = PrintMediaType.BrPhotoPaper;
            }
            else { return null; }
            return mediaType;
        }

        /// <summary>
        /// Builds a duplex option from one Option element. Unlike the media type handler, it
        /// returns an object even when the name maps to no Duplex value, and it returns null only
        /// when the name attribute is missing.
        /// </summary>
        private static CustomXPSDuplex CreateXPSDuplex(XElement duplexElement)
        {
            XAttribute nameAttribute = duplexElement.Attribute(XPSBaseElement.Tags.AttributeName.QName);
            if (!(nameAttribute is XAttribute))
                return null;

            // remove prefix since we need to find supported duplex with system name
            // TestProvider:OneSided => OneSided
            string prefix = "";
            string optionName = nameAttribute.Value;
            int length = optionName.IndexOf(":");
            if (length >= 0)
            {
                prefix = optionName.Substring(0, length);
                optionName = optionName.Substring(length + 1);
            }

            // it's supported and create duplex struct
            CustomXPSDuplex duplex = new CustomXPSDuplex();
            duplex.XPSOptionName = optionName;

            // lookup namespace based on prefix
            XNamespace optionNamespace = prefix.Length > 0 ? duplexElement.GetNamespaceOfPrefix(prefix) : null;
            if (optionNamespace is XNamespace)
            {
                duplex.XPSOptionNamespace = optionNamespace.NamespaceName;
            }

            // find the duplex mode
            XName scoredPropertyName = XName.Get(XPSBaseElement.Tags.ScoredProperty.ExpandedName);
            foreach (XElement element in duplexElement.Elements(scoredPropertyName))
            {
                XAttribute scoredProperty = element.Attribute(XPSBaseElement.Tags.AttributeName.QName);
                // Only a DuplexMode property is read; other scored properties are skipped.
                if ((scoredProperty is XAttribute) && scoredProperty.Value.Contains("DuplexMode"))
                {
                    // extract duplex mode
                    XName valueName = XName.Get(XPSBaseElement.Tags.Value.ExpandedName);
                    XElement valueElement = element.Element(valueName);
                    if (valueElement is XElement)
                    {
                        XName typeName = XName.Get(XPSBaseElement.Tags.XsiType.ExpandedName);
                        XAttribute valueType = valueElement.Attribute(typeName);
                        if ((valueType is XAttribute) && valueType.Value.Contains("string"))
                        {
                            // Manual is true only for the exact, case-sensitive string Manual;
                            // Automatic or any other text sets it false.
                            duplex.Manual = String.Equals(valueElement.Value, CustomXPSDuplex.Tags.Manual);
                        }
                    }
                }
            }

            // find translate XPSDuplex(String) to Duplex(AppDevKit)
            // when no duplex found, still return an object without DuplexType
            Duplexing DuplexingKeyword;
            // The name is parsed as a System.Printing Duplexing value, such as OneSided, and
            // looked up in the predefined duplex table. A miss keeps the NoDuplex default.
            if (Enum.TryParse(optionName, out DuplexingKeyword) &&
                DriverPrintParametersConverter.PredefinedParametersDictionary.DuplexTable.ContainsKey(DuplexingKeyword))
            {
                duplex.DuplexType = DriverPrintParametersConverter.PredefinedParametersDictionary.DuplexTable[DuplexingKeyword];
            }

            return duplex;
        }
    }
}
