using System;

/// The game speed factor: 1 is one 60 fps frame; a slower frame gives a bigger factor.
[Serializable]
public class SpeedManager
{
	private float _speed;

	public SpeedManager()
	{
		_speed = 1;
	}

	public void SetSpeed(float speed)
	{
		_speed = speed < 0 ? 0 : speed;
	}

	public float GetSpeed()
	{
		return _speed;
	}
}
