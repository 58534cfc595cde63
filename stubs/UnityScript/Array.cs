// Stand-in for UnityScript's UnityScript.Lang.Array: the JavaScript-style dynamic array of UnityScript.
using System.Collections.Generic;
using System.Text;

namespace UnityScript.Lang
{
    /// <summary>
    /// Only the members below exist; UnityScript's Array also offers pop, unshift, reverse, sort
    /// and concat.
    /// </summary>
    public class Array
    {
        readonly List<object> _items = new List<object>();

        public Array() { }

        public Array(params object[] items)
        {
            if (items != null) _items.AddRange(items);
        }

        // A built-in array becomes an Array of its items.
        public static implicit operator Array(System.Array a)
        {
            if (a == null) return null;
            var r = new Array();
            foreach (object o in a) r._items.Add(o);
            return r;
        }

        public int length { get { return _items.Count; } }

        // Writing past the end grows the array, as in UnityScript.
        public object this[int index]
        {
            get { return _items[index]; }
            set
            {
                while (_items.Count <= index) _items.Add(null);
                _items[index] = value;
            }
        }

        public int push(object value) { _items.Add(value); return _items.Count; }
        public void Add(object value) { _items.Add(value); }

        public object shift()
        {
            if (_items.Count == 0) return null;
            object o = _items[0];
            _items.RemoveAt(0);
            return o;
        }

        // Removes deleteCount items at start and returns them as an Array.
        public Array splice(int start, int deleteCount)
        {
            if (start < 0) start = System.Math.Max(0, _items.Count + start);
            start = System.Math.Min(start, _items.Count);
            deleteCount = System.Math.Max(0, System.Math.Min(deleteCount, _items.Count - start));
            var removed = new Array();
            removed._items.AddRange(_items.GetRange(start, deleteCount));
            _items.RemoveRange(start, deleteCount);
            return removed;
        }

        public void RemoveAt(int index) { _items.RemoveAt(index); }
        public void Clear() { _items.Clear(); }

        public string join(string separator)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < _items.Count; i++)
            {
                if (i > 0) sb.Append(separator);
                sb.Append(_items[i]);
            }
            return sb.ToString();
        }
    }
}
