// Stand-in for Unity's GameObject: a named holder of components, active or not, in the scene or a prefab asset.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> _components = new List<Component>();
        internal bool _activeSelf = true;
        internal bool _inScene;
        Transform _transform;

        /// <summary>
        /// Any int is accepted here, while Unity's layer setter allows only 0 to 31.
        /// </summary>
        public int layer;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, false)
        {
            EnterScene();
        }

        // inScene false: an asset (a loaded prefab or a clone being built); it is neither started nor updated.
        internal GameObject(string name, bool inScene)
        {
            _name = name ?? "";
            _transform = new Transform();
            Attach(_transform, false);
        }

        public Transform transform { get { return _transform; } }

        public bool activeSelf { get { return _activeSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                if (!_activeSelf) return false;
                Transform p = _transform.parent;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }

        // Unity's old property: reads activeSelf, writes SetActive.
        public bool active
        {
            get { return _activeSelf; }
            set { SetActive(value); }
        }

        public void SetActive(bool value)
        {
            if (value == _activeSelf) return;
            if (!_inScene) { _activeSelf = value; return; }
            if (value)
            {
                _activeSelf = true;
                if (activeInHierarchy) PlayerLoop.Activate(this);
            }
            else
            {
                bool was = activeInHierarchy;
                if (was) PlayerLoop.Deactivate(this);
                _activeSelf = false;
            }
        }

        // ---- components ----

        internal void Attach(Component c, bool wake)
        {
            c._go = this;
            _components.Add(c);
            if (_inScene) PlayerLoop.Register(c);
            if (wake && _inScene && activeInHierarchy) PlayerLoop.Wake(c);
        }

        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(Transform)) return _transform;
            if (!typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract)
                throw new ArgumentException("AddComponent: " + componentType + " is not a component type");
            Component c = (Component)Activator.CreateInstance(componentType, true);
            Attach(c, true);
            return c;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in _components)
                if (!c._destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in _components)
                if (!c._destroyed && c is T) return (T)(object)c;
            return default(T);
        }

        // ---- scene ----

        internal void EnterScene()
        {
            var added = new List<GameObject>();
            Collect(this, added);
            foreach (GameObject g in added)
            {
                g._inScene = true;
                PlayerLoop._objects.Add(g);
                foreach (Component c in g._components) PlayerLoop.Register(c);
            }
            foreach (GameObject g in added)
                if (g.activeInHierarchy)
                    foreach (Component c in g._components.ToArray()) PlayerLoop.Wake(c);
        }

        internal static void Collect(GameObject g, List<GameObject> into)
        {
            into.Add(g);
            foreach (Transform child in g._transform._children) Collect(child.gameObject, into);
        }

        /// <summary>
        /// Only whole names are compared here; Unity also reads a name containing '/' as a path
        /// down the hierarchy, but here such a name matches only an object whose own name holds
        /// that text.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject g in PlayerLoop._objects)
                if (!g._destroyed && g._name == name && g.activeInHierarchy) return g;
            return null;
        }
    }
}
