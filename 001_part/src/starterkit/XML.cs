using System;
using System.Collections.Generic;

/// One XML element: its name, attributes, child elements and text. The node XMLParser.Parse
/// returns is the document: its children are the top elements.
[Serializable]
public class XML
{
	public string name;
	public string text = "";
	public XML parent;

	private Dictionary<string, string> _attributes = new Dictionary<string, string>();
	private List<string> _attributeOrder = new List<string>();
	private List<XML> _children = new List<XML>();

	public XML(string name)
	{
		this.name = name;
	}

	public void SetAttribute(string attrName, string value)
	{
		if (!_attributes.ContainsKey(attrName)) _attributeOrder.Add(attrName);
		_attributes[attrName] = value;
	}

	public bool HasAttribute(string attrName)
	{
		return _attributes.ContainsKey(attrName);
	}

	/// The attribute's value, "" when the element has no such attribute.
	public string GetAttribute(string attrName)
	{
		string v;
		return _attributes.TryGetValue(attrName, out v) ? v : "";
	}

	/// The attribute's value, defaultValue when missing.
	public string GetAttribute(string attrName, string defaultValue)
	{
		string v;
		return _attributes.TryGetValue(attrName, out v) ? v : defaultValue;
	}

	public string this[string attrName]
	{
		get { return GetAttribute(attrName); }
	}

	public string[] attributeNames
	{
		get { return _attributeOrder.ToArray(); }
	}

	public void AddChild(XML child)
	{
		child.parent = this;
		_children.Add(child);
	}

	public XML[] children
	{
		get { return _children.ToArray(); }
	}

	public int numChildren
	{
		get { return _children.Count; }
	}

	/// The elements reached by the path of element names ("Level" or "Level>Layer" or
	/// "Level/Layer"), in document order, as an Array of XML.
	public UnityScript.Lang.Array GetNodeList(string path)
	{
		List<XML> found = FindNodes(path);
		UnityScript.Lang.Array res = new UnityScript.Lang.Array();
		for (int i = 0; i < found.Count; i++) res.push(found[i]);
		return res;
	}

	/// The elements reached by the path, as a plain array.
	public XML[] GetNodes(string path)
	{
		return FindNodes(path).ToArray();
	}

	/// The first element reached by the path, null when none.
	public XML GetNode(string path)
	{
		List<XML> found = FindNodes(path);
		return found.Count > 0 ? found[0] : null;
	}

	private List<XML> FindNodes(string path)
	{
		List<XML> current = new List<XML>();
		current.Add(this);
		string[] steps = path.Split(new char[] { '>', '/' }, StringSplitOptions.RemoveEmptyEntries);
		for (int s = 0; s < steps.Length; s++)
		{
			List<XML> next = new List<XML>();
			for (int i = 0; i < current.Count; i++)
			{
				List<XML> kids = current[i]._children;
				for (int k = 0; k < kids.Count; k++)
				{
					if (kids[k].name == steps[s]) next.Add(kids[k]);
				}
			}
			current = next;
		}
		return current;
	}

	public override string ToString()
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		if (string.IsNullOrEmpty(name))
		{
			for (int i = 0; i < _children.Count; i++) sb.Append(_children[i].ToString());
			return sb.ToString();
		}
		sb.Append('<').Append(name);
		for (int i = 0; i < _attributeOrder.Count; i++)
		{
			sb.Append(' ').Append(_attributeOrder[i]).Append("=\"")
				.Append(System.Security.SecurityElement.Escape(_attributes[_attributeOrder[i]])).Append('"');
		}
		if (_children.Count == 0 && text.Length == 0) return sb.Append("/>").ToString();
		sb.Append('>').Append(System.Security.SecurityElement.Escape(text));
		for (int i = 0; i < _children.Count; i++) sb.Append(_children[i].ToString());
		return sb.Append("</").Append(name).Append('>').ToString();
	}
}
