using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace ObdeVik
{
    /// <summary>
    /// XML helpers for the gateway's messages, the tree node texts and the grid exports. Elements
    /// are found by their local name, so a default namespace or a prefix does not matter.
    /// </summary>
    public static class XmlIO
    {
        /// <summary>
        /// Throws an XmlException when the text is not well-formed XML.
        /// </summary>
        public static XmlDocument GetXmlDocumentFromString(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc;
        }

        /// <summary>
        /// Collects every element below node (node itself excluded) with that local name, in
        /// document order, also inside elements already found.
        /// </summary>
        public static void FindNodesByName(XmlNode node, ref List<XmlNode> nodes, string name)
        {
            if (node == null || nodes == null)
                return;

            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.NodeType != XmlNodeType.Element)
                    continue;
                if (child.LocalName == name)
                    nodes.Add(child);
                FindNodesByName(child, ref nodes, name);
            }
        }

        /// <summary>
        /// Keys are the paths of the leaf elements below node, relative to it, with their texts:
        /// "&lt;r idx="7"&gt;&lt;status&gt;&lt;meter&gt;0&lt;/meter&gt;&lt;/status&gt;&lt;/r&gt;"
        /// gives status/meter="0". Unless childrenOnly is set, node's own attributes come first,
        /// keyed by name (idx="7"). A path seen twice keeps its first text.
        /// </summary>
        public static Dictionary<string, string> ToChildDictionary(XmlNode node, bool childrenOnly)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            if (node == null)
                return dic;

            if (!childrenOnly && node.Attributes != null)
            {
                foreach (XmlAttribute attr in node.Attributes)
                {
                    // Namespace declarations are no data.
                    if (attr.Name == "xmlns" || attr.Prefix == "xmlns" || dic.ContainsKey(attr.LocalName))
                        continue;
                    dic.Add(attr.LocalName, attr.Value);
                }
            }

            AddLeafPaths(node, "", dic);
            return dic;
        }

        private static void AddLeafPaths(XmlNode node, string path, Dictionary<string, string> dic)
        {
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.NodeType != XmlNodeType.Element)
                    continue;

                string childPath = path + child.LocalName;
                if (child.ChildNodes.OfType<XmlElement>().Any())
                    AddLeafPaths(child, childPath + "/", dic);
                else if (!dic.ContainsKey(childPath))
                    dic.Add(childPath, child.InnerText);
            }
        }

        /// <summary>
        /// One entry per element of that name, in document order. The key is the element's idx
        /// attribute ("&lt;audit-record idx="4200"&gt;" gives 4200), or its running number from 0
        /// when it has no numeric idx. The value holds the element's leaf children as in
        /// ToChildDictionary(node, true), in document order. A key seen twice keeps its first
        /// element.
        /// </summary>
        public static Dictionary<int, Dictionary<string, string>> GetXmlNodeListByName(string xml, string name)
        {
            Dictionary<int, Dictionary<string, string>> dic = new Dictionary<int, Dictionary<string, string>>();

            List<XmlNode> nodes = new List<XmlNode>();
            FindNodesByName(GetXmlDocumentFromString(xml), ref nodes, name);

            for (int no = 0; no < nodes.Count; no++)
            {
                int key;
                XmlAttribute idx = nodes[no].Attributes?["idx"];
                if (idx == null || !int.TryParse(idx.Value, out key))
                    key = no;

                if (!dic.ContainsKey(key))
                    dic.Add(key, ToChildDictionary(nodes[no], true));
            }
            return dic;
        }

        /// <summary>
        /// Fills each control whose Tag names an element from the first leaf element of that name
        /// in doc, then recurses into the children. Text boxes take the text, combo boxes select
        /// the item of that text (any casing), check boxes are checked for "true" or "1". Controls
        /// without a matching leaf element keep their value.
        /// </summary>
        public static void UpdateRecursiv(Control con, XmlDocument doc)
        {
            if (con == null || doc == null)
                return;

            string tag = con.Tag?.ToString();
            if (!string.IsNullOrEmpty(tag))
            {
                XmlNode leaf = doc.GetElementsByTagName(tag, "*").Cast<XmlNode>()
                    .FirstOrDefault(n => !n.ChildNodes.OfType<XmlElement>().Any());
                if (leaf != null)
                {
                    string text = leaf.InnerText;
                    if (con is CheckBox)
                        ((CheckBox)con).Checked = text.ToLower() == "true" || text == "1";
                    else if (con is ComboBox)
                    {
                        ComboBox cb = (ComboBox)con;
                        int i = cb.FindStringExact(text);
                        if (i >= 0)
                            cb.SelectedIndex = i;
                        else if (cb.DropDownStyle != ComboBoxStyle.DropDownList)
                            cb.Text = text;
                    }
                    else if (con is TextBoxBase)
                        con.Text = text;
                }
            }

            foreach (Control c in con.Controls)
                UpdateRecursiv(c, doc);
        }

        /// <summary>
        /// Appends an element named by the control's Tag with the control's value: text boxes and
        /// combo boxes their text, check boxes "true" or "false". Hidden controls, untagged ones
        /// and other types add nothing and give null.
        /// </summary>
        public static XmlNode CreateXmlNodeByControl(XmlNode parent, Control con)
        {
            if (parent == null || con == null)
                return null;

            string tag = con.Tag?.ToString();
            if (string.IsNullOrEmpty(tag) || !con.Visible)
                return null;

            string text;
            if (con is CheckBox)
                text = ((CheckBox)con).Checked ? "true" : "false";
            else if (con is TextBoxBase || con is ComboBox)
                text = con.Text;
            else
                return null;

            return AppendNode(parent, tag, text, false);
        }

        /// <summary>
        /// A document with an XML declaration and an empty root element in that namespace. An
        /// empty namespace gives a root without one.
        /// </summary>
        public static XmlDocument CreateXmlDocument(string rootName, string nameSpace)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
            doc.AppendChild(doc.CreateElement(rootName, nameSpace ?? ""));
            return doc;
        }

        /// <summary>
        /// Appends a child element in the parent's namespace and returns it. With allowMultiple
        /// false, an existing child of that name is reused and gets the new text, so each name
        /// appears once; with true a new element is always added (several "server" elements). An
        /// empty text leaves the element's content as it is.
        /// </summary>
        public static XmlNode AppendNode(XmlNode parent, string name, string text, bool allowMultiple)
        {
            XmlDocument doc = parent as XmlDocument ?? parent.OwnerDocument;

            XmlNode node = null;
            if (!allowMultiple)
                node = parent.ChildNodes.OfType<XmlElement>().FirstOrDefault(n => n.LocalName == name);

            if (node == null)
            {
                node = doc.CreateElement(name, parent.NamespaceURI);
                parent.AppendChild(node);
            }

            if (!string.IsNullOrEmpty(text))
                node.InnerText = text;

            return node;
        }

        /// <summary>
        /// AppendNode, then sets the attributes on the element.
        /// </summary>
        public static XmlNode AppendNodeWithAttr(XmlNode parent, string name, string text, Dictionary<string, string> attributes, bool allowMultiple)
        {
            XmlElement node = (XmlElement)AppendNode(parent, name, text, allowMultiple);
            if (attributes != null)
            {
                foreach (KeyValuePair<string, string> attr in attributes)
                    node.SetAttribute(attr.Key, attr.Value);
            }
            return node;
        }

        /// <summary>
        /// The document as one line of XML, with its declaration when it has one.
        /// </summary>
        public static string AsString(XmlDocument doc)
        {
            return doc == null ? "" : doc.OuterXml;
        }

        /// <summary>
        /// The text of a tree node: dic[name] is the element value, every other entry an
        /// attribute. "a" with {a: "v", x: "1"} gives "&lt;a x="1"&gt;v&lt;/a&gt;". Nothing is
        /// escaped.
        /// </summary>
        public static string CreateNodeText(string name, Dictionary<string, string> dic)
        {
            Dictionary<string, string> attributes = new Dictionary<string, string>();
            string value = "";
            if (dic != null)
            {
                foreach (KeyValuePair<string, string> kv in dic)
                {
                    if (kv.Key == name)
                        value = kv.Value;
                    else
                        attributes.Add(kv.Key, kv.Value);
                }
            }
            return CreateNodeText(name, attributes, value);
        }

        /// <summary>
        /// The text of a tree node from attributes and value given apart: "a", {x: "1"}, "v" gives
        /// "&lt;a x="1"&gt;v&lt;/a&gt;". An element without value still gets its end tag, which
        /// ExtensionTreeNode.GetNodeValue looks for.
        /// </summary>
        public static string CreateNodeText(string name, Dictionary<string, string> attributes, string value)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<").Append(name);
            if (attributes != null)
            {
                foreach (KeyValuePair<string, string> attr in attributes)
                    sb.Append(" ").Append(attr.Key).Append("=\"").Append(attr.Value).Append("\"");
            }
            sb.Append(">").Append(value).Append("</").Append(name).Append(">");
            return sb.ToString();
        }

        /// <summary>
        /// Root rootName (in nameSpace), one dataSetName element per entry in key order of the
        /// dictionary, each with one child element per column name and its value.
        /// </summary>
        public static XmlDocument CreateXMLDocumentFromDic(Dictionary<int, Dictionary<string, string>> dic, string rootName, string nameSpace, string dataSetName)
        {
            XmlDocument doc = CreateXmlDocument(rootName, nameSpace);
            if (dic == null)
                return doc;

            foreach (int key in dic.Keys)
            {
                XmlNode dataSet = AppendNode(doc.DocumentElement, dataSetName, "", true);
                foreach (KeyValuePair<string, string> kv in dic[key])
                    AppendNode(dataSet, kv.Key, kv.Value, true);
            }
            return doc;
        }

        /// <summary>
        /// Reads the OBIS map file, &lt;obismap&gt;&lt;obis id="1-0:1.8.0*255" long="..."
        /// short="..."/&gt;&lt;/obismap&gt;, into id -> long or short name. A missing file gives an
        /// empty map.
        /// </summary>
        public static Dictionary<string, string> GetObisMap(string filepath, bool longName)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            if (!FileIO.Exists(filepath))
                return dic;

            List<XmlNode> nodes = new List<XmlNode>();
            FindNodesByName(GetXmlDocumentFromString(FileIO.ReadUTF(filepath)), ref nodes, "obis");
            foreach (XmlNode node in nodes)
            {
                string id = node.Attributes?["id"]?.Value;
                string name = node.Attributes?[longName ? "long" : "short"]?.Value;
                if (id != null && !dic.ContainsKey(id))
                    dic.Add(id, name ?? "");
            }
            return dic;
        }

        /// <summary>
        /// HTML-encodes every text and attribute value ("ü" becomes "&amp;#252;", "&lt;" becomes
        /// "&amp;lt;") and returns the document as text; HtmlDecode reverses it.
        /// </summary>
        public static string HtmlEncode(XmlDocument doc)
        {
            RecodeValues(doc, WebUtility.HtmlEncode);
            return AsString(doc);
        }

        public static string HtmlDecode(XmlDocument doc)
        {
            RecodeValues(doc, WebUtility.HtmlDecode);
            return AsString(doc);
        }

        private static void RecodeValues(XmlNode node, Func<string, string> recode)
        {
            if (node.Attributes != null)
            {
                foreach (XmlAttribute attr in node.Attributes)
                {
                    if (attr.Name != "xmlns" && attr.Prefix != "xmlns")
                        attr.Value = recode(attr.Value);
                }
            }

            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.NodeType == XmlNodeType.Text || child.NodeType == XmlNodeType.CDATA)
                    child.Value = recode(child.Value);
                else
                    RecodeValues(child, recode);
            }
        }
    }
}
