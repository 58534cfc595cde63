using System;
using System.Collections.Generic;

/// Registry of classes: each PushClassLink gives the next id (0, 1, 2 ...); GetNewInstance(id)
/// creates an object of the class linked to that id.
[Serializable]
public class ObjectFactory
{
	private List<Type> _classLinks = new List<Type>();
	private bool _classesAdded;

	public ObjectFactory()
	{
		// Subclasses that register in AddGameClass get their ids right away, so the static ids
		// are valid as soon as the factory exists.
		AddClassesOnce();
	}

	public int PushClassLink(Type t)
	{
		_classLinks.Add(t);
		return _classLinks.Count - 1;
	}

	/// Called once before the factory is used; subclasses push their classes there.
	protected virtual void AddGameClass()
	{
	}

	private void AddClassesOnce()
	{
		if (_classesAdded) return;
		_classesAdded = true;
		AddGameClass();
	}

	public virtual object GetNewInstance(int id)
	{
		Type t = GetClassLink(id);
		if (t == null) throw new ArgumentException(GetType().Name + ": no class linked to id " + id);
		return Activator.CreateInstance(t);
	}

	public virtual Type GetClassLink(int id)
	{
		AddClassesOnce();
		if (id < 0 || id >= _classLinks.Count) return null;
		return _classLinks[id];
	}

	/// Id of the first class link whose type is t, or -1.
	public int GetClassLinkId(Type t)
	{
		AddClassesOnce();
		return _classLinks.IndexOf(t);
	}

	/// Id of the first class link whose class name is the last segment of the qualified name
	/// ("com.starterkit.levelEvent.LevelEvent1" -> LevelEvent1), or -1.
	public int GetClassLinkIdByName(string qualifiedName)
	{
		AddClassesOnce();
		if (qualifiedName == null) return -1;
		string name = qualifiedName;
		int dot = name.LastIndexOfAny(new char[] { '.', ':' });
		if (dot >= 0) name = name.Substring(dot + 1);
		for (int i = 0; i < _classLinks.Count; i++)
		{
			if (_classLinks[i].Name == name) return i;
		}
		return -1;
	}

	public int numClassLinks
	{
		get { AddClassesOnce(); return _classLinks.Count; }
	}
}
