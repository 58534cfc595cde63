// Stand-in for Unity's engine loop: Awake/Start/Update/LateUpdate, coroutines, deferred Destroy and mouse messages.
// The host and the tests drive it: Frame() runs one frame; MouseDown/MouseUp/MouseMove/KeyDown feed the input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        internal static readonly List<GameObject> _objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> _behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> _coroutines = new List<Coroutine>();
        static readonly List<Object> _toDestroy = new List<Object>();
        static readonly Dictionary<Type, Dictionary<string, MethodInfo>> _messages = new Dictionary<Type, Dictionary<string, MethodInfo>>();
        static BoxCollider _pressed;

        // Set by Application.Quit.
        public static bool quitRequested;

        // Exceptions thrown by game code the loop called (Unity logs them and goes on); printed to Console.Error.
        public static readonly List<Exception> exceptions = new List<Exception>();

        // ---- one frame ----

        public static void Frame()
        {
            // Unlike Unity, a frame here runs only Start, Update, coroutines and LateUpdate, with
            // no FixedUpdate, OnGUI or rendering step.
            Time.frameCount++;
            Time.time += Time.deltaTime;
            RunStarts();
            foreach (MonoBehaviour mb in _behaviours.ToArray())
                if (mb._started && Runs(mb)) Send(mb, "Update");
            RunCoroutines();
            foreach (MonoBehaviour mb in _behaviours.ToArray())
                if (mb._started && Runs(mb)) Send(mb, "LateUpdate");
            ProcessDestroys();
            Input.EndFrame();
        }

        static bool Runs(MonoBehaviour mb)
        {
            return !mb._destroyed && mb._enabled && mb._go.activeInHierarchy;
        }

        static void RunStarts()
        {
            bool any = true;
            for (int pass = 0; any && pass < 100; pass++)
            {
                any = false;
                foreach (MonoBehaviour mb in _behaviours.ToArray())
                {
                    if (mb._started || !mb._awoken || !Runs(mb)) continue;
                    mb._started = true;
                    any = true;
                    IEnumerator routine = Send(mb, "Start") as IEnumerator;
                    if (routine != null) mb.StartCoroutine(routine);
                }
            }
        }

        static void RunCoroutines()
        {
            foreach (Coroutine co in _coroutines.ToArray())
            {
                if (co._done) continue;
                if (co._owner._destroyed || !co._owner._go.activeInHierarchy) { co._done = true; continue; }
                if (co._steppedFrame == Time.frameCount || !Ready(co)) continue;
                Step(co);
            }
            _coroutines.RemoveAll(c => c._done);
        }

        static bool Ready(Coroutine co)
        {
            object w = co._wait;
            if (w == null) return true;
            Coroutine inner = w as Coroutine;
            if (inner != null) return inner._done;
            WWW www = w as WWW;
            if (www != null) return www.isDone;
            // Any other yielded object, such as a WaitForSeconds, resumes on the next frame, while
            // Unity waits as that instruction asks.
            return true;
        }

        internal static void Step(Coroutine co)
        {
            co._steppedFrame = Time.frameCount;
            co._wait = null;
            bool more;
            try { more = co._routine.MoveNext(); }
            catch (Exception e) { Report(e); co._done = true; return; }
            if (!more) { co._done = true; return; }
            object y = co._routine.Current;
            IEnumerator nested = y as IEnumerator;
            if (nested != null) y = co._owner.StartCoroutine(nested);
            co._wait = y;
        }

        // ---- messages ----

        // Calls the parameterless method 'message' (any visibility, declared on the class or a base) if it has one.
        internal static object Send(Component c, string message)
        {
            MethodInfo m = FindMessage(c.GetType(), message);
            if (m == null) return null;
            try { return m.Invoke(c, null); }
            catch (Exception e) { Report(e); return null; }
        }

        static MethodInfo FindMessage(Type type, string message)
        {
            Dictionary<string, MethodInfo> byName;
            if (!_messages.TryGetValue(type, out byName)) _messages[type] = byName = new Dictionary<string, MethodInfo>();
            MethodInfo found;
            if (byName.TryGetValue(message, out found)) return found;
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                found = t.GetMethod(message, flags, null, Type.EmptyTypes, null);
            byName[message] = found;
            return found;
        }

        static void Report(Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            exceptions.Add(e);
            Console.Error.WriteLine(e);
        }

        // ---- life cycle (called by GameObject, Component, Object) ----

        internal static void Register(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null && !_behaviours.Contains(mb)) _behaviours.Add(mb);
        }

        internal static void Wake(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null || mb._awoken || mb._destroyed) return;
            mb._awoken = true;
            Send(mb, "Awake");
            if (mb._enabled && !mb._destroyed && mb._go.activeInHierarchy) Send(mb, "OnEnable");
        }

        internal static void Activate(GameObject g)
        {
            var all = new List<GameObject>();
            GameObject.Collect(g, all);
            foreach (GameObject o in all)
            {
                if (!o.activeInHierarchy) continue;
                foreach (Component c in o._components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb == null) continue;
                    if (!mb._awoken) Wake(mb);
                    else if (mb._enabled) Send(mb, "OnEnable");
                }
            }
        }

        internal static void Deactivate(GameObject g)
        {
            var all = new List<GameObject>();
            GameObject.Collect(g, all);
            foreach (GameObject o in all)
            {
                if (!o.activeInHierarchy) continue;
                foreach (Component c in o._components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb == null || !mb._awoken) continue;
                    if (mb._enabled) Send(mb, "OnDisable");
                    mb.StopAllCoroutines();
                }
            }
        }

        internal static void QueueDestroy(Object o)
        {
            if (!_toDestroy.Contains(o)) _toDestroy.Add(o);
        }

        static void ProcessDestroys()
        {
            while (_toDestroy.Count > 0)
            {
                Object[] now = _toDestroy.ToArray();
                _toDestroy.Clear();
                foreach (Object o in now) DestroyNow(o);
            }
        }

        internal static void DestroyNow(Object o)
        {
            if (o._destroyed) return;
            GameObject g = o as GameObject;
            Component c = o as Component;
            if (g != null)
            {
                var all = new List<GameObject>();
                GameObject.Collect(g, all);
                foreach (GameObject x in all)
                    foreach (Component part in x._components.ToArray()) DestroyComponent(part);
                Transform p = g.transform.parent;
                if (p != null) p._children.Remove(g.transform);
                foreach (GameObject x in all)
                {
                    x._destroyed = true;
                    _objects.Remove(x);
                }
            }
            else if (c != null)
            {
                if (c is Transform) { Debug.LogError("Can't destroy Transform component of '" + c.name + "'."); return; }
                DestroyComponent(c);
                c._go._components.Remove(c);
            }
            else o._destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            if (c._destroyed) return;
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                if (mb._awoken)
                {
                    if (mb._enabled && mb._go.activeInHierarchy) Send(mb, "OnDisable");
                    Send(mb, "OnDestroy");
                }
                mb.StopAllCoroutines();
                _behaviours.Remove(mb);
            }
            c._destroyed = true;
            if (ReferenceEquals(c, _pressed)) _pressed = null;
        }

        // ---- input from the host ----

        // x, y: stage pixels, origin top left.
        public static void MouseMove(float x, float y)
        {
            Input.SetMouse(x, y);
        }

        public static void MouseDown(float x, float y)
        {
            Input.SetMouse(x, y);
            Input.PressMouse();
            _pressed = Pick(x, y);
            if (_pressed != null) SendAll(_pressed.gameObject, "OnMouseDown");
        }

        public static void MouseUp(float x, float y)
        {
            Input.SetMouse(x, y);
            Input.ReleaseMouse();
            BoxCollider down = _pressed;
            _pressed = null;
            if (!down) return;
            BoxCollider over = Pick(x, y);
            SendAll(down.gameObject, "OnMouseUp");
            if (ReferenceEquals(over, down) && down) SendAll(down.gameObject, "OnMouseUpAsButton");
        }

        // The player quits: OnApplicationQuit to every behaviour on an active object.
        public static void Quit()
        {
            foreach (MonoBehaviour mb in _behaviours.ToArray())
                if (Runs(mb)) Send(mb, "OnApplicationQuit");
        }

        public static void KeyDown(KeyCode key)
        {
            Input.PressKey(key);
        }

        static void SendAll(GameObject g, string message)
        {
            foreach (Component c in g._components.ToArray())
                if (c is MonoBehaviour && !c._destroyed) Send(c, message);
        }

        // Topmost enabled BoxCollider (smallest world z) on an active object whose box holds the pointer;
        // ties go to the collider whose center was set last.
        static BoxCollider Pick(float x, float y)
        {
            // Unity finds the mouse target by casting a ray from the camera against 3D colliders
            // and skips the Ignore Raycast layer. Here the pointer maps to world x and y with the
            // origin at the screen centre and one unit per pixel. The box is tested on x and y
            // only, ignoring the object's rotation and scale and its layer. For example, on an
            // 800x600 screen a click at (500, 200) becomes world (100, 100).
            float wx = x - Screen.width / 2f;
            float wy = Screen.height / 2f - y;
            BoxCollider best = null;
            float bestZ = 0;
            foreach (GameObject g in _objects)
            {
                if (g._destroyed || !g.activeInHierarchy) continue;
                foreach (Component c in g._components)
                {
                    BoxCollider b = c as BoxCollider;
                    if (b == null || b._destroyed || !b.enabled) continue;
                    Vector3 p = g.transform.position;
                    Vector3 center = b.center, size = b.size;
                    if (System.Math.Abs(wx - (p.x + center.x)) > System.Math.Abs(size.x) / 2f) continue;
                    if (System.Math.Abs(wy - (p.y + center.y)) > System.Math.Abs(size.y) / 2f) continue;
                    float z = p.z + center.z;
                    if (best == null || z < bestZ || (z == bestZ && b._centerStamp > best._centerStamp))
                    {
                        best = b;
                        bestZ = z;
                    }
                }
            }
            return best;
        }

        // ---- start again in the same process ----

        public static void Reset()
        {
            foreach (GameObject g in _objects.ToArray())
                if (!g._destroyed && g.transform.parent == null) DestroyNow(g);
            _objects.Clear();
            _behaviours.Clear();
            _coroutines.Clear();
            _toDestroy.Clear();
            _pressed = null;
            quitRequested = false;
            Application.platform = RuntimePlatform.LinuxPlayer;
            exceptions.Clear();
            Input.Reset();
            Time.Reset();
            Resources.ClearCache();
            PlayerPrefs.Unload();
        }
    }
}
