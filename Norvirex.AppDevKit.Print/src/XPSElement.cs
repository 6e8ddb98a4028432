using System;
using System.Xml;
using System.Xml.Linq;

namespace Norvirex.AppDevKit.Print
{
	/// <summary>
	/// Used to define the XmlQualifiedName element
	/// </summary>
	public class XmlQualifiedName
	{
		/// <summary>This field got the name of LocalPart</summary>
		public string LocalPart { get; private set; }

		/// <summary>This field got the name of URI</summary>
		public string URI { get; private set; }

		/// <summary>This field got the name of Prefix</summary>
		public string Prefix { get; private set; }

		/// <summary>The constructor of XmlQualifiedName class</summary>
		/// <param name="strLocalPart">String of localPart.</param>
		/// <param name="strURI">String of namespace</param>
		/// <param name="strPrefix">
		/// String of prefix(e.g) <br/>
		/// if uri = "http://example.com", prefix = "ex", <br/>
		/// then toString() make result -&gt; "ex:example"
		/// </param>
		public XmlQualifiedName(string strLocalPart, string strURI, string strPrefix)
		{
			//check what the string is null or not
			if (string.IsNullOrEmpty(strLocalPart))
			{
				//generates exception
				throw new ArgumentNullException();
			}

			//check what the uri and prefix is pair or not
			if (string.IsNullOrEmpty(strURI) && !string.IsNullOrEmpty(strPrefix) ||
				!string.IsNullOrEmpty(strURI) && string.IsNullOrEmpty(strPrefix))
			{
				//generates exception
				throw new ArithmeticException();
			}

			//set element
			this.LocalPart = strLocalPart;
			this.URI = strURI;
			this.Prefix = strPrefix;
		}

		/// <summary>This method is equals</summary>
		/// <param name="obj">XmlQualifiedName class instance</param>
		public override bool Equals(object obj)
		{
			//initialize
			if (obj == null)
			{
				//fail to conversion
				return false;
			}

			//conversion to XmlQualifiedName
			XmlQualifiedName Qname = obj as XmlQualifiedName;

			//check conversion
			if (Qname == null)
			{
				//fail
				return false;
			}

			//LocalPart
			if (!this.LocalPart.Equals(Qname.LocalPart))
			{
				//is not equal
				return false;
			}

			//URI
			if ((!string.IsNullOrEmpty(this.URI) && string.IsNullOrEmpty(Qname.URI)) ||	//Aはある AはnullB無し
				(string.IsNullOrEmpty(this.URI) && !string.IsNullOrEmpty(Qname.URI)))     //Aは無し BはnullB有り
			{
				//is not equal
				return false;
			}

			if ((!string.IsNullOrEmpty(this.URI)) &&
				(!this.URI.Equals(Qname.URI)))
			{
				//not equal
				return false;
			}

			//Prefix
			if ((!string.IsNullOrEmpty(this.Prefix) && string.IsNullOrEmpty(Qname.Prefix)) ||	//Aはnullじゃない、Bnull
				(string.IsNullOrEmpty(this.Prefix) && !string.IsNullOrEmpty(Qname.Prefix)))    //Aがnull, Bnullじゃない
			{
				//not equal
				return false;
			}

			if ((!string.IsNullOrEmpty(this.Prefix)) &&
				(!this.Prefix.Equals(Qname.Prefix)))
			{
				//not equal
				return false;
			}

			return true;
		}

		/// <summary>This method is get hash code</summary>
		public override int GetHashCode()
		{
			// Hashes 0 for a null or empty URI or prefix, so it stays consistent with Equals
			// treating them alike.
			var localPartHash = LocalPart.GetHashCode();
			var uriHash = !string.IsNullOrEmpty(URI) ? URI.GetHashCode() : 0;
			var prefixHash = !string.IsNullOrEmpty(Prefix) ? Prefix.GetHashCode() : 0;
			return localPartHash ^ uriHash ^ prefixHash;
		}

		/// <summary>Prefixed name (prefix:localPart)</summary>
		public string QName
		{
			get
			{
				return (string.IsNullOrEmpty(Prefix) ? LocalPart : Prefix + ":" + LocalPart);
			}
		}

		/// <summary>This method is Expanded name</summary>
		public string ExpandedName
		{
			get
			{
				// Example: a URI "u" with local part "x" gives "{u}x", the form XName.Get parses.
				return (string.IsNullOrEmpty(URI) ? LocalPart : "{" + URI + "}" + LocalPart);
			}
		}

		/// <summary>This method is Implicit operator set to XmlQualifiedName</summary>
		/// <param name="name">XmlQualifiedName class instance</param>
		public static implicit operator XName(XmlQualifiedName name)
		{
			// The prefix is dropped here; the serialized prefix comes from the xmlns declarations
			// in scope.
			return XName.Get(name.ExpandedName);
		}
	}

    /// <summary>
    /// 基础要素类
    /// </summary>
    public class XmlElement
    {
        /// <summary>XML要素</summary>
        protected System.Xml.Linq.XElement _xmlElement { get; private set; }

        protected System.Xml.Linq.XDocument _xmlDocument { get; private set; }

        /// <summary>
        /// コンストラクタ<br/>
        /// _xmlElément 内の一番最初の子要素を作成し、XElement に登録する。
        /// </summary>
        /// <param name="tagname">要素の完全な名前</param>
        protected XmlElement(XmlQualifiedName tagname)
        {
            // Only root elements own a document; child wrappers leave it null, so ToString and
            // Save fall back to the element.
            _xmlDocument = new XDocument();
            _xmlDocument.Declaration = new XDeclaration("1.0", "UTF-8", null);

            XNamespace xn0 = tagname.URI;
            //create xml
            var xE = new XElement(xn0 + tagname.LocalPart,
                    new XAttribute(XNamespace.Xmlns + tagname.Prefix, xn0));

            _xmlDocument.AddFirst(xE);
            _xmlElement = xE;
        }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="element">対象の XElement</param>
		protected XmlElement(XElement element)
        {
            _xmlElement = element;
        }

        /// <summary>
        /// _xmlElément 内にないXElement（孫要素）を作成する。<br/>
        /// ほかの要素の子要素にして、孫要素を作ることができるファイブラリの制限に対応※<br/>
        /// ※これを作らないと、全て_xmlElément内の一番最初の子要素(VS自動生成のroot要素)の子要素になってしまう<br/>
        /// （一階層の下に、root, node1, node2, node3が並ぶ状態になってしまう）
        /// </summary>
        /// <param name="qname">新規要素の名前</param>
		/// <returns>孫要素</returns>
        protected static XElement CreateChildXElement(XmlQualifiedName qname)
        {
            XNamespace xn0 = qname.URI;

            // No xmlns attribute is added here; the element relies on declarations from its
            // ancestors.
            return new XElement(xn0 + qname.LocalPart);
        }

        /// <summary>
        /// 子要素を作成し、_xmlElement に追加する。
        /// </summary>
        /// <param name="qname">新しい要素の名前</param>
        /// <returns>作成された子要素（に対応する XmlElement）</returns>
        public XmlElement CreateChild( XmlQualifiedName qname )
        {
            XElement child = CreateChildXElement(qname);

            // 親要素に、
            this._xmlElement.Add(child);

            // The wrapper shares the added XElement, so later changes to it show up in the
            // document.
            return new XmlElement(child);
        }

        public void SetValue(string value)
        {
            this._xmlElement.Value = value;
        }

        public void SetAttribute(XName qname, string value)
        {
            this._xmlElement.SetAttributeValue(qname, value);
        }

        public void SetNamespaceAttribute(XmlQualifiedName qname)
        {
            XNamespace xn0 = qname.URI;

            // For Namespaces entries the local part holds the prefix, for example "psf", which
            // yields xmlns:psf.
            this._xmlElement.SetAttributeValue(XNamespace.Xmlns + qname.LocalPart, xn0);
        }

        public override string ToString()
        {
            if (_xmlDocument != null)
            {
                return _xmlDocument.ToString();
            }
            else
            {
                return _xmlElement.ToString();
            }
        }
    }
}
