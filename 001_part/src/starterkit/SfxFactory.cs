using System;

/// <summary>
/// Registry of the sound and music classes (PushClassLink gives each its id) and the ids of the
/// interface sounds; -1 means no sound.
/// </summary>
[Serializable]
public class SfxFactory : ObjectFactory
{
	public virtual int uiRollOverSoundId
	{
		get { return -1; }
	}

	public virtual int uiOkSoundId
	{
		get { return -1; }
	}
}
