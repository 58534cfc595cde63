using System;
using UnityEngine;

/// <summary>
/// Position, rotation, scale and colour of a display object, and the matrices the renderer draws
/// with. The local matrix maps the object's space into its parent's with y pointing up (Unity):
/// T(x, -y) * R(-rotation) * S(scaleX, scaleY), so that stage coordinates (y down, as in Flash)
/// end up in Unity's world through the renderer's start matrix.
/// </summary>
[Serializable]
public class Transform2D
{
	public Matrix4x4 _matrix = Matrix4x4.identity;

	/// <summary>
	/// Parent's concatenated matrix * _matrix; set by the renderer.
	/// </summary>
	public Matrix4x4 concatenedMatrix = Matrix4x4.identity;

	public double concatenedRot;

	/// <summary>
	/// _matrix must be rebuilt (CalcMatrix) before use.
	/// </summary>
	public bool _isDirty = true;

	/// <summary>
	/// concatenedMatrix must be rebuilt, for this object and all below it.
	/// </summary>
	public bool mustUpdateConcatened = true;

	public ColorTransform colorTransform = new ColorTransform();

	private double _x;

	private double _y;

	private double _scaleX = 1;

	private double _scaleY = 1;

	private double _rotation;

	public double x
	{
		get { return _x; }
		set { _x = value; Changed(); }
	}

	public double y
	{
		get { return _y; }
		set { _y = value; Changed(); }
	}

	public double scaleX
	{
		get { return _scaleX; }
		set { _scaleX = value; Changed(); }
	}

	public double scaleY
	{
		get { return _scaleY; }
		set { _scaleY = value; Changed(); }
	}

	/// <summary>
	/// Degrees, clockwise on the stage.
	/// </summary>
	public double rotation
	{
		get { return _rotation; }
		set { _rotation = value; Changed(); }
	}

	/// <summary>
	/// Horizontal scale of the concatenated matrix (length of its first column).
	/// </summary>
	public float scaleXFromMatrix
	{
		get { return Mathf.Sqrt(concatenedMatrix.m00 * concatenedMatrix.m00 + concatenedMatrix.m10 * concatenedMatrix.m10); }
	}

	/// <summary>
	/// Vertical scale of the concatenated matrix (length of its second column).
	/// </summary>
	public float scaleYFromMatrix
	{
		get { return Mathf.Sqrt(concatenedMatrix.m01 * concatenedMatrix.m01 + concatenedMatrix.m11 * concatenedMatrix.m11); }
	}

	public void CalcMatrix()
	{
		double rad = -_rotation * System.Math.PI / 180.0;
		float cos = (float)System.Math.Cos(rad);
		float sin = (float)System.Math.Sin(rad);
		Matrix4x4 m = Matrix4x4.identity;
		m.m00 = cos * (float)_scaleX;
		m.m01 = -sin * (float)_scaleY;
		m.m10 = sin * (float)_scaleX;
		m.m11 = cos * (float)_scaleY;
		m.m03 = (float)_x;
		m.m13 = (float)-_y;
		_matrix = m;
		_isDirty = false;
	}

	private void Changed()
	{
		_isDirty = true;
		mustUpdateConcatened = true;
	}
}
