using System;
using UnityEngine;

/// <summary>
/// The GameObject that PrefabManager keeps for one text field or shape, with the parts the
/// renderer sets each frame.
/// </summary>
[Serializable]
public class MetaCachedGO
{
	public GameObject go;

	public Transform transform;

	/// <summary>
	/// The SpriteText (text field) or LitePackedSprite (shape).
	/// </summary>
	public Component packedSprite;

	public Renderer renderer;

	public Mesh mesh;

	public Vector3[] meshVertices;

	/// <summary>
	/// The renderer has not drawn this object yet (shapes: hide until the quad is built).
	/// </summary>
	public bool firstDraw = true;

	/// <summary>
	/// The renderer must lay the object out (new GameObject, or the text field's size, alignment or
	/// box changed).
	/// </summary>
	public bool firstDrawPerCache = true;

	/// <summary>
	/// Asked for since PrefabManager.EndFrame last ran.
	/// </summary>
	internal bool used;

	public MetaCachedGO(GameObject go, Component packedSprite)
	{
		this.go = go;
		this.packedSprite = packedSprite;
		transform = go.transform;
	}
}
