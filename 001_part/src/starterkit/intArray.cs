/*
 * Keeps ints in a backing array that grows by STEP_UNIT slots when full; only the first length
 * slots are entries, and shift and Clear zero slots they vacate.
 */
using System;

/// <summary>
/// Growable int array with a live count; only indices below length hold entries.
/// </summary>
[Serializable]
public class intArray
{
	public int START_UNIT = 10;
	public int STEP_UNIT = 10;
	public int[] vectorArray;
	public int length;

	public intArray()
	{
		vectorArray = new int[START_UNIT];
	}

	public virtual void AddObject(int value)
	{
		if (length >= vectorArray.Length)
		{
			// Capacity grows by STEP_UNIT, e.g. from 10 to 20 on the eleventh add.
			int[] grown = new int[vectorArray.Length + STEP_UNIT];
			Array.Copy(vectorArray, grown, length);
			vectorArray = grown;
		}
		vectorArray[length] = value;
		length++;
	}

	public virtual int push(int value)
	{
		AddObject(value);
		// Returns the new count, not the pushed value.
		return length;
	}

	/// <summary>
	/// Removes and returns the first entry; 0 when empty.
	/// </summary>
	public virtual int shift()
	{
		if (length <= 0)
			return 0;
		int first = vectorArray[0];
		Array.Copy(vectorArray, 1, vectorArray, 0, length - 1);
		length--;
		// Zeroes the vacated last slot, so slots at or past length stay 0.
		vectorArray[length] = 0;
		return first;
	}

	public virtual int GetIndex(int value)
	{
		// Linear scan returning the first match, so a duplicate reports its lowest index.
		for (int i = 0; i < length; i++)
			if (vectorArray[i] == value)
				return i;
		return -1;
	}

	public virtual bool Contains(int value)
	{
		return GetIndex(value) != -1;
	}

	public virtual void AddIfNotIn(int value)
	{
		if (!Contains(value))
			AddObject(value);
	}

	public virtual void Clear()
	{
		for (int i = 0; i < length; i++)
			vectorArray[i] = 0;
		length = 0;
	}
}
