using System;
using UnityEngine;

/// <summary>
/// Owns the player's prefs and save slots and keeps them in PlayerPrefs: the prefs under
/// "&lt;name&gt;_prefs" and slot i under "&lt;name&gt;_slot&lt;i&gt;". What PlayerPrefs holds is read
/// back when the manager is created; SaveToExternalAPI writes everything out.
/// </summary>
[Serializable]
public class FileManager
{
	[NonSerialized]
	private static FileManager _instance;

	private string _name;
	private GamePrefs _gamePrefs;
	private GameProgress[] _slots;
	private GameProgress _crntGameProgress;

	/// <summary>
	/// The latest FileManager created becomes the instance.
	/// </summary>
	public FileManager(MainGame main, GameProgressFactory factory, int nbSlots, string name)
	{
		_instance = this;

		_name = name;
		_gamePrefs = factory.GetNewGamePrefs(main);
		_slots = new GameProgress[nbSlots];
		for (int i = 0; i < nbSlots; i++)
		{
			_slots[i] = factory.GetNewInstance();
			_slots[i].Init();
		}
		Load();
	}

	public static FileManager getinstance()
	{
		return _instance;
	}

	private string prefsKey
	{
		get { return _name + "_prefs"; }
	}

	private string GetSlotKey(int i)
	{
		return _name + "_slot" + i;
	}

	/// <summary>
	/// Decodes only what is stored; a slot that fails to decode is logged and started over.
	/// </summary>
	private void Load()
	{
		string s = PlayerPrefs.GetString(prefsKey, string.Empty);
		if (!string.IsNullOrEmpty(s))
		{
			try
			{
				_gamePrefs.Decode(s);
			}
			catch (Exception e)
			{
				Debug.Log("FileManager : cannot read the prefs (" + e.Message + ")");
			}
		}
		for (int i = 0; i < _slots.Length; i++)
		{
			s = PlayerPrefs.GetString(GetSlotKey(i), string.Empty);
			if (string.IsNullOrEmpty(s))
				continue;
			try
			{
				_slots[i].Decode(s);
			}
			catch (Exception e)
			{
				Debug.Log("FileManager : cannot read save slot " + i + " (" + e.Message + ")");
				_slots[i].Clear();
			}
		}
	}

	public virtual GameProgress GetGameProgress(int i)
	{
		return _slots[i];
	}

	public virtual void SelectGameProgress(GameProgress gp)
	{
		_crntGameProgress = gp;
	}

	/// <summary>
	/// Writes the prefs and every slot to PlayerPrefs and flushes them to disk.
	/// </summary>
	public virtual void SaveToExternalAPI()
	{
		_gamePrefs.haveASaveFileOnPremiumAPI = true;
		PlayerPrefs.SetString(prefsKey, _gamePrefs.Encode());
		for (int i = 0; i < _slots.Length; i++)
			PlayerPrefs.SetString(GetSlotKey(i), _slots[i].Encode());
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Erases every slot (the prefs stay) and saves the erased slots.
	/// </summary>
	public virtual void Clear()
	{
		for (int i = 0; i < _slots.Length; i++)
			_slots[i].Clear();
		SaveToExternalAPI();
	}

	public virtual GameProgress crntGameProgress
	{
		get { return _crntGameProgress; }
	}

	public virtual GamePrefs gamePrefs
	{
		get { return _gamePrefs; }
	}
}
