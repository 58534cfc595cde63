/*
 * Builds a tree of named nodes, each child linked back to its parent, and prints it as lines
 * indented two spaces per level below the root.
 */
using System;
using System.Collections.Generic;
using System.Text;

/// A node of the debug tree: a label and child nodes.
[Serializable]
public class DebugTree
{
	public string name;
	public DebugTree parent;

	private List<DebugTree> _children = new List<DebugTree>();

	public DebugTree(string name)
	{
		this.name = name;
	}

	public DebugTree AddChild(string childName)
	{
		DebugTree child = new DebugTree(childName);
		child.parent = this;
		_children.Add(child);
		return child;
	}

	public DebugTree[] children
	{
		get { return _children.ToArray(); }
	}

	public int numChildren
	{
		get { return _children.Count; }
	}

	/// The tree as indented lines.
	public string Dump()
	{
		StringBuilder sb = new StringBuilder();
		Dump(sb, 0);
		return sb.ToString();
	}

	private void Dump(StringBuilder sb, int depth)
	{
		// The root at depth 0 gets no indent, a grandchild at depth 2 gets four spaces; children
		// then follow depth first, in the order they were added.
		sb.Append(new string(' ', depth * 2)).Append(name).Append('\n');
		for (int i = 0; i < _children.Count; i++) _children[i].Dump(sb, depth + 1);
	}
}
