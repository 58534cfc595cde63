using System;
using System.Xml;

/// Reads an XML string into XML nodes. Parse returns the document node (name ""), whose children
/// are the top elements: Parse(s).GetNodeList("Level")[0] is the <Level> element.
[Serializable]
public class XMLParser
{
	public XMLParser()
	{
	}

	public XML Parse(string content)
	{
		XmlDocument doc = new XmlDocument();
		doc.LoadXml(content);
		XML root = new XML("");
		AddChildren(doc, root);
		return root;
	}

	private static void AddChildren(XmlNode from, XML to)
	{
		foreach (XmlNode n in from.ChildNodes)
		{
			if (n.NodeType == XmlNodeType.Element)
			{
				XML e = new XML(n.Name);
				foreach (XmlAttribute a in n.Attributes) e.SetAttribute(a.Name, a.Value);
				AddChildren(n, e);
				to.AddChild(e);
			}
			else if (n.NodeType == XmlNodeType.Text || n.NodeType == XmlNodeType.CDATA)
			{
				to.text += n.Value;
			}
		}
	}
}
