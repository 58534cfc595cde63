using System;
using UnityEngine;

/// <summary>
/// A picture of the display list (Flash's flash.display.Bitmap): a GameObject with a PackedSprite
/// and a MeshFilter whose quad the renderer places each frame. width and height are the picture's
/// size.
/// </summary>
[Serializable]
public class Bitmap : DisplayObject
{
	public GameObject go;

	public Bitmap(float width, float height)
	{
		_width = width;
		_height = height;
		go = new GameObject("Bitmap");
		go.AddComponent(typeof(PackedSprite));
		MeshFilter filter = (MeshFilter)go.AddComponent(typeof(MeshFilter));
		Mesh mesh = new Mesh();
		mesh.vertices = new Vector3[4];
		filter.mesh = mesh;
	}

	public override float width
	{
		get { return _width; }
		set { _width = value; }
	}

	public override float height
	{
		get { return _height; }
		set { _height = value; }
	}

	public override bool isBitmap
	{
		get { return true; }
	}
}
