// Stand-in for Unity's Mesh, MeshFilter, Renderer and MeshRenderer: vertex data kept, nothing drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Mesh : Object
    {
        Vector3[] _vertices = new Vector3[0];

        // Like Unity, reading gives a copy and writing stores a copy.
        public Vector3[] vertices
        {
            get { return (Vector3[])_vertices.Clone(); }
            set { _vertices = value == null ? new Vector3[0] : (Vector3[])value.Clone(); }
        }
    }

    public sealed class MeshFilter : Component
    {
        public Mesh mesh { get; set; }

        internal override void CopyStateFrom(Component source, Dictionary<Object, Object> map)
        {
            Mesh m = ((MeshFilter)source).mesh;
            if (m == null) return;
            mesh = new Mesh();
            mesh.name = m.name;
            mesh.vertices = m.vertices;
        }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;

        internal override void CopyStateFrom(Component source, Dictionary<Object, Object> map)
        {
            enabled = ((Renderer)source).enabled;
        }
    }

    public class MeshRenderer : Renderer { }
}
