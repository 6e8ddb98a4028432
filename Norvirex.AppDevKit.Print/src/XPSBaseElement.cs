using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Collections.Generic;


namespace Norvirex.AppDevKit.Print
{
	/// <summary>
/// 記述言語要素クラス<br/>
/// 印刷制御言語の記述簡易化を目的に作成。<br/>
///		i.e.)VS標準のXmlDocument/XmlElementクラスの操作が冗長であったため。<br/>
///		<br/>
/// 名称（XPS...）は暫定。<br/>
/// 全ての制御要素を記述できるのか未確定なため、<br/>
/// 機能制限がされた子要素の作り方をしているのか不明。<br/>
/// XPS独自の要素、PrintTicket独自の要素をすべて指定できるものではない。<br/>
/// 少なくとも TAG/Namespaces クラスには、必要なものをすべて加えること。<br/>
/// </summary>
public class XPSBaseElement : XmlElement
{
    //This list manage the attribute of namespace
    private List<XmlQualifiedName> _namespaces;

    /// <summary>
    /// Create XML document whose root element is qname, with the print schema namespaces.
    /// </summary>
    protected XPSBaseElement(XmlQualifiedName qname)
        : base(qname)
    {
        // The list is filled before the calls below, because SetNamespace reads it.
        _namespaces = new List<XmlQualifiedName>();

        //add XML namespace attribute
        SetNamespace(XPSBaseElement.Namespaces.PrintSchemaFramework);
        SetNamespace(XPSBaseElement.Namespaces.PrintSchemaKeywords);
        SetNamespace(XPSBaseElement.Namespaces.XMLSchemaInstance);
        SetNamespace(XPSBaseElement.Namespaces.XMLSchema);
        // Adding a declaration twice is skipped, because SetNamespace checks for duplicates
        // through Equals.
        SetNamespace(XPSBaseElement.Namespaces.BrPrivate);

        //generate attribute of 'version = "1"' 
        this.SetAttribute("version", "1");

    }

    public void SetNamespace(XmlQualifiedName qname)
    {
        // Uses value equality from XmlQualifiedName.Equals, not reference identity.
        if (_namespaces.Contains(qname))
        {
            return;
        }

        _namespaces.Add(qname);

		base.SetNamespaceAttribute(qname);
    }

    /// <summary>
    /// Create 'Feature' child element
    /// </summary>
    public XPSBaseElement.XPSFeature CreateFeature(XmlQualifiedName qname)
    {
        // <psf:Feature name="psk:JobCopyAllDocuments"/>
        XElement child = CreateChildXElement(XPSBaseElement.Tags.Feature);

        // 親要素に、
        _xmlElement.Add(child);

        return new XPSBaseElement.XPSFeature(child, qname);
    }

    /// <summary>
    /// Save the XML to the stream
    /// </summary>
    public void Save(Stream stream)
    {
        if (_xmlDocument != null)
        {
            // Saving the document keeps the XML declaration; an element save has no document
            // declaration of its own.
            _xmlDocument.Save(stream);
            return;
        }

        _xmlElement.Save(stream);
    }

	/// <summary>Qualified names of the print schema tags</summary>
	public class Tags
	{
		/// <summary>
		/// Tags
		/// </summary>
		public Tags() // set tag in TAG class
        {
            
        }

        /// <summary>
        /// These fields read Namespaces.*.URI during static initialization, so Namespaces must be
        /// initialized first; this works because it is a separate class with its own initializer.
        /// </summary>
        public static XmlQualifiedName PrintCapabilities = new XmlQualifiedName("PrintCapabilities", Namespaces.PrintSchemaFramework.URI,"psf");
        public static XmlQualifiedName PrintTicket = new XmlQualifiedName("PrintTicket", Namespaces.PrintSchemaFramework.URI,"psf");
        public static XmlQualifiedName Feature = new XmlQualifiedName("Feature", Namespaces.PrintSchemaFramework.URI,"psf");
        public static XmlQualifiedName Option = new XmlQualifiedName("Option", Namespaces.PrintSchemaFramework.URI,"psf");
        public static XmlQualifiedName Value = new XmlQualifiedName("Value", Namespaces.PrintSchemaFramework.URI,"psf");
        public static XmlQualifiedName ScoredProperty = new XmlQualifiedName("ScoredProperty", Namespaces.PrintSchemaFramework.URI,"psf");
        public static XmlQualifiedName ParameterInit = new XmlQualifiedName("ParameterInit", Namespaces.PrintSchemaFramework.URI,"psf");


        public static XmlQualifiedName XsdString = new XmlQualifiedName("string",Namespaces.XMLSchema.URI,"xsd");
        public static XmlQualifiedName XsdInteger = new XmlQualifiedName("integer",Namespaces.XMLSchema.URI,"xsd");
        public static XmlQualifiedName XsiType = new XmlQualifiedName("type",Namespaces.XMLSchemaInstance.URI,"xsi");
        /// <summary>
        /// An empty URI and prefix make the attribute serialize as a plain "name".
        /// </summary>
        public static XmlQualifiedName AttributeName = new XmlQualifiedName("name", null, null);
    }

	/// <summary>Namespace declarations used in the document</summary>
	public class Namespaces
    {
        /// <summary>
        /// The prefix slot holds "xmlns" and the local part holds the declared prefix, which is the
        /// layout SetNamespaceAttribute expects.
        /// </summary>
        private const string NAME_XML = "xmlns";

        //xml:element name,      xml:url name
        public static XmlQualifiedName PrintSchemaFramework = new XmlQualifiedName(
            "psf", "http://schemas.microsoft.com/windows/2003/08/printing/printschemaframework", NAME_XML);

        public static XmlQualifiedName PrintSchemaKeywords = new XmlQualifiedName(
            "psk", "http://schemas.microsoft.com/windows/2003/08/printing/printschemakeywords", NAME_XML);

        public static XmlQualifiedName XMLSchemaInstance = new XmlQualifiedName(
            "xsi", "http://www.w3.org/2001/XMLSchema-instance", NAME_XML);

        public static XmlQualifiedName XMLSchema = new XmlQualifiedName(
            "xsd", "http://www.w3.org/2001/XMLSchema", NAME_XML);

        public static XmlQualifiedName BrPrivate = new XmlQualifiedName(
            "ns0001", "http://schemas.brother.info/mfc/printing/2006/11/printschemakeywords", NAME_XML);
    }

	/// <summary>'Feature' element</summary>
	public class XPSFeature : XmlElement
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="elm">XElement class instance</param>
        /// <param name="qname">value of the name attribute</param>
        internal XPSFeature(XElement elm, XmlQualifiedName qname)
            : base(elm)
        {
			// The name attribute holds the prefixed text, for example "psk:JobCopyAllDocuments",
			// so that prefix must be declared on the root.
			SetAttribute(Tags.AttributeName, qname.QName);
		}

		/// <summary>
		/// Create 'Option' child element
		/// </summary>
		public XPSBaseElement.XPSOption CreateOption(XmlQualifiedName qname)
        {
            // <psf:Option name="ns0001:Level7">
            XElement child = CreateChildXElement(XPSBaseElement.Tags.Option);

			// 親要素に、
			_xmlElement.Add(child);

			return new XPSBaseElement.XPSOption(child, qname);
        }
    }

	/// <summary>'Option' element</summary>
	public class XPSOption : XmlElement
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="elm">XElement class instance</param>
        /// <param name="qname">value of the name attribute</param>
        internal XPSOption(XElement elm, XmlQualifiedName qname)
            : base(elm)
        {
			SetAttribute(Tags.AttributeName, qname.QName);
		}

		/// <summary>
		/// Create 'ScoredProperty' child element
		/// </summary>
		public XPSBaseElement.ScoredProperty CreateScoredProperty(XmlQualifiedName qname)
        {
            XElement child = CreateChildXElement(XPSBaseElement.Tags.ScoredProperty);

			// 親要素に、
			_xmlElement.Add(child);

			return new XPSBaseElement.ScoredProperty(child, qname);
        }
    }

	/// <summary>'ScoredProperty' element</summary>
	public class ScoredProperty : XmlElement
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="elm">XElement class instance</param>
        /// <param name="qname">value of the name attribute</param>
        internal ScoredProperty(XElement elm, XmlQualifiedName qname)
            : base(elm)
        {
            SetAttribute(Tags.AttributeName, qname.QName);
		}

		internal void AddStringValue(string value)
        {
            XmlElement element = CreateChild( XPSBaseElement.Tags.Value );

			// xsi:type gets "xsd:string" as text, which resolves only because the root declares
			// xsd.
			element.SetAttribute(Tags.XsiType, XPSBaseElement.Tags.XsdString.QName);
            element.SetValue( value );
        }

        internal void AddIntegerValue( Int32 value )
        {
            XmlElement element = CreateChild( XPSBaseElement.Tags.Value );

			element.SetAttribute(Tags.XsiType, XPSBaseElement.Tags.XsdInteger.QName);
            // ToString here follows the current culture's number format.
            element.SetValue( value.ToString() );
        }
    }
}
}
