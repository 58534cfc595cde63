using System;

/// The camera of the level: its centre (x, y, z) eases toward the followed actor, stays inside
/// the level's bounds, and places each layer so that the centre is in the middle of the view
/// (the view is metaGame.width x metaGame.height). It can shake.
[Serializable]
public class GameCamera
{
	private Game _context;

	private float _x;
	private float _y;
	private float _z;
	private float _gotoZ;

	private float _easeX = 1;
	private float _easeY = 1;
	private float _easeZ = 1;

	private Actor _follow;

	private bool _hasBounds;
	private float _minX;
	private float _maxX;
	private float _minY;
	private float _maxY;

	private float _shakeTime;
	private float _shakeX;
	private float _shakeY;

	/// Largest shake offset in pixels.
	private const float SHAKE_MAX = 12;

	public GameCamera(Game context)
	{
		_context = context;
	}

	/// Part of the remaining distance covered each frame (1: at once) on x, y and z.
	public void SetEase(float easeX, float easeY, float easeZ)
	{
		_easeX = easeX;
		_easeY = easeY;
		_easeZ = easeZ;
	}

	/// The actor the camera follows (null: the camera stays where it is).
	public void SetDynamicFollow(Actor actor)
	{
		_follow = actor;
	}

	public Actor followed
	{
		get { return _follow; }
	}

	/// The view stays inside minX..maxX, minY..maxY (no bounds when max <= min).
	public void SetBounds(float minX, float maxX, float minY, float maxY)
	{
		_minX = minX;
		_maxX = maxX;
		_minY = minY;
		_maxY = maxY;
		_hasBounds = maxX > minX && maxY > minY;
	}

	/// Puts the camera centre at once on (x, y) at depth z and places the layers.
	public void Goto(Game context, float x, float y, float z)
	{
		if (context != null) _context = context;
		_x = x;
		_y = y;
		_z = _gotoZ = z;
		Clamp();
		PlaceLayers();
	}

	/// One frame: eases toward the followed actor, shakes, places the layers.
	public void Update()
	{
		float speed = _context.speedManager != null ? _context.speedManager.GetSpeed() : 1;
		if (_follow != null && _follow.isInit)
		{
			_x += (_follow.px - _x) * Math.Min(1, _easeX * speed);
			_y += (_follow.py - _y) * Math.Min(1, _easeY * speed);
		}
		_z += (_gotoZ - _z) * Math.Min(1, _easeZ * speed);
		Clamp();

		if (_shakeTime > 0)
		{
			float amp = Math.Min(SHAKE_MAX, _shakeTime * 0.5f);
			_shakeX = (Math.random() * 2 - 1) * amp;
			_shakeY = (Math.random() * 2 - 1) * amp;
			_shakeTime -= speed;
		}
		else
		{
			_shakeTime = 0;
			_shakeX = _shakeY = 0;
		}
		PlaceLayers();
	}

	/// Shakes the view for the given number of frames.
	public void ShakeCamera(int frames)
	{
		if (frames > _shakeTime) _shakeTime = frames;
	}

	public bool isShaking
	{
		get { return _shakeTime > 0; }
	}

	private void Clamp()
	{
		if (!_hasBounds) return;
		float halfW = widthView * 0.5f;
		float halfH = heightView * 0.5f;
		_x = (_maxX - _minX <= widthView) ? (_minX + _maxX) * 0.5f : Math.Max(_minX + halfW, Math.Min(_maxX - halfW, _x));
		_y = (_maxY - _minY <= heightView) ? (_minY + _maxY) * 0.5f : Math.Max(_minY + halfH, Math.Min(_maxY - halfH, _y));
	}

	private void PlaceLayers()
	{
		LevelLayer[] layers = _context.layers;
		for (int i = 0; i < layers.Length; i++)
		{
			LevelLayer layer = layers[i];
			layer.x = widthView * 0.5f - (_x * Compression(layer)) + _shakeX;
			layer.y = heightView * 0.5f - (_y * Compression(layer)) + _shakeY;
		}
	}

	private static float Compression(LevelLayer layer)
	{
		return (layer == null || layer.metaLayer == null) ? 1 : layer.metaLayer.compression;
	}

	public float GetX()
	{
		return _x;
	}

	public float GetY()
	{
		return _y;
	}

	public float GetZ()
	{
		return _z;
	}

	/// Width of the view in level pixels (the game's width).
	public float widthView
	{
		get { return _context.metaGame != null ? _context.metaGame.width : 0; }
	}

	public float heightView
	{
		get { return _context.metaGame != null ? _context.metaGame.height : 0; }
	}

	/// Edges of the view in the coordinates of the layer.
	public float GetXLeftBorder(LevelLayer layer)
	{
		return _x * Compression(layer) - widthView * 0.5f;
	}

	public float GetXRightBorder(LevelLayer layer)
	{
		return _x * Compression(layer) + widthView * 0.5f;
	}

	public float GetYUpBorder(LevelLayer layer)
	{
		return _y * Compression(layer) - heightView * 0.5f;
	}

	public float GetYDownBorder(LevelLayer layer)
	{
		return _y * Compression(layer) + heightView * 0.5f;
	}

	/// True when (px, py) of the layer is in the view widened by marginX, marginY on each side.
	public bool IsCoordInFieldOfView(float px, float py, LevelLayer layer, float marginX, float marginY)
	{
		return px >= GetXLeftBorder(layer) - marginX && px <= GetXRightBorder(layer) + marginX
			&& py >= GetYUpBorder(layer) - marginY && py <= GetYDownBorder(layer) + marginY;
	}

	public bool IsInFieldOfView(Actor actor)
	{
		return IsCoordInFieldOfView(actor.px, actor.py, actor.layer, 0, 0);
	}
}
