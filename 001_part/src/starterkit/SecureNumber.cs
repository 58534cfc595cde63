using System;

/// <summary>
/// A number kept scrambled in memory (its bits XORed with a random key), so a memory scanner
/// cannot find the plain value. Reading value always gives back exactly what was stored.
/// </summary>
[Serializable]
public class SecureNumber
{
	[NonSerialized]
	private static Random _keys = new Random();

	private int _key;
	private int _scrambled;

	public SecureNumber() : this(0)
	{
	}

	public SecureNumber(double v)
	{
		value = (float)v;
	}

	public virtual float value
	{
		get { return BitConverter.Int32BitsToSingle(_scrambled ^ _key); }
		set
		{
			// A new key on every write, so the stored bits change even when the value does not.
			_key = _keys.Next(int.MinValue, int.MaxValue);
			_scrambled = BitConverter.SingleToInt32Bits(value) ^ _key;
		}
	}
}
