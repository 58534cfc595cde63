// Stand-in for Unity's Component and Behaviour: a part of a GameObject; a Behaviour can be enabled or disabled.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject _go;

        public GameObject gameObject { get { return _go; } }
        public Transform transform { get { return _go == null ? null : _go.transform; } }

        internal override string GetName() { return _go == null ? _name : _go.name; }
        internal override void SetName(string value) { if (_go == null) _name = value; else _go.name = value; }

        public Component GetComponent(Type type) { return _go.GetComponent(type); }
        public T GetComponent<T>() { return _go.GetComponent<T>(); }

        // Instantiate: copy this component's state from the original. Public fields are copied
        // (arrays as copies); references into the cloned hierarchy point to the clones.
        internal virtual void CopyStateFrom(Component source, Dictionary<Object, Object> map)
        {
            // Unlike Unity's Instantiate, this skips private [SerializeField] fields and shares
            // serializable class instances with the original instead of copying them.
            for (Type t = source.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || (f.Attributes & FieldAttributes.NotSerialized) != 0) continue;
                    f.SetValue(this, Remap(f.GetValue(source), map));
                }
            }
        }

        internal static object Remap(object value, Dictionary<Object, Object> map)
        {
            Object u = value as Object;
            Object mapped;
            if (!ReferenceEquals(u, null) && map.TryGetValue(u, out mapped)) return mapped;
            System.Array a = value as System.Array;
            // Array items are not remapped: unlike Unity, a cloned array still refers to the
            // original hierarchy's objects.
            if (a != null) return a.Clone();
            return value;
        }
    }

    public class Behaviour : Component
    {
        internal bool _enabled = true;

        public bool enabled
        {
            get { return _enabled; }
            set
            {
                if (value == _enabled) return;
                _enabled = value;
                if (_go != null && _go._inScene && _go.activeInHierarchy && !_destroyed)
                    PlayerLoop.Send(this, value ? "OnEnable" : "OnDisable");
            }
        }

        internal override void CopyStateFrom(Component source, Dictionary<Object, Object> map)
        {
            base.CopyStateFrom(source, map);
            _enabled = ((Behaviour)source)._enabled;
        }
    }
}
