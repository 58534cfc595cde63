/*
 * Registers every game sound and music track in two fixed-size static arrays and defines one Sound
 * subclass per clip. Each subclass loads its clip from the Sfx resources folder on first request.
 * It keeps the clip in a static field shared by all its instances. Init must run before either
 * array is read, or every slot is null.
 */
using UnityEngine;

public class AllSounds{
	/// <summary>
	/// Sized to exactly the 26 slots Init fills, so a new sound needs both a larger size and a new
	/// assignment.
	/// </summary>
	public static Sound[] ALL_SOUNDS = new Sound[26];
	public static Sound[] ALL_MUSICS = new Sound[4];
	/// <summary>
	/// Calling Init again replaces the instances, but loaded clips survive in each class's static
	/// cache.
	/// </summary>
	public static void Init(){
		ALL_SOUNDS[0] = new SFX_UPGRADE_1();
		ALL_SOUNDS[1] = new SFX_RUMBLE_3();
		ALL_SOUNDS[2] = new SFX_RUMBLE_2();
		ALL_SOUNDS[3] = new SFX_BOSS_FIRE();
		ALL_SOUNDS[4] = new SFX_BOSS_WARNING();
		ALL_SOUNDS[5] = new SFX_GET_MONEY();
		ALL_SOUNDS[6] = new SFX_CLICK();
		ALL_SOUNDS[7] = new SFX_HERO_DIE();
		ALL_SOUNDS[8] = new SFX_HERO_FIRE();
		ALL_SOUNDS[9] = new SFX_ENEMY_HIT_2();
		ALL_SOUNDS[10] = new SFX_ENEMY_DIE_3();
		ALL_SOUNDS[11] = new SFX_ENEMY_DIE_1();
		ALL_SOUNDS[12] = new SFX_HERO_HIT();
		ALL_SOUNDS[13] = new SFX_HEY();
		ALL_SOUNDS[14] = new SFX_ENEMY_HIT_3();
		ALL_SOUNDS[15] = new SFX_ENEMY_HIT_6();
		ALL_SOUNDS[16] = new SFX_ENEMY_DIE_2();
		ALL_SOUNDS[17] = new SFX_ENEMY_DIE_SHARKS();
		ALL_SOUNDS[18] = new SFX_RUMBLE_1();
		ALL_SOUNDS[19] = new SFX_ENEMY_BIG_DIE_1();
		ALL_SOUNDS[20] = new SFX_BUY();
		ALL_SOUNDS[21] = new SFX_HP_PLUS();
		ALL_SOUNDS[22] = new SFX_ENEMY_FIRE_2();
		ALL_SOUNDS[23] = new SFX_BOSS1_SPECIAL();
		ALL_SOUNDS[24] = new SFX_COUNTDOWN();
		ALL_SOUNDS[25] = new SFX_ENEMY_HIT_1();
		// Music tracks go in their own array, though their clips load from the same Sfx folder.
		ALL_MUSICS[0] = new BOSS();
		ALL_MUSICS[1] = new INGAME();
		ALL_MUSICS[2] = new MUSIC_UI();
		ALL_MUSICS[3] = new BOSS_END();
	}
}
/// <summary>
/// Init places an instance at ALL_SOUNDS[0].
/// </summary>
public class SFX_UPGRADE_1 : Sound{
	/// <summary>
	/// The field is static, so one load serves every instance. A missing or non-audio resource
	/// leaves it null, and the load is tried again on the next call.
	/// </summary>
	private static AudioClip _audioClip;
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_UPGRADE_1") as AudioClip;
		return _audioClip;
	}
}
/// <summary>
/// Held at ALL_SOUNDS[1] after Init.
/// </summary>
public class SFX_RUMBLE_3 : Sound{
	private static AudioClip _audioClip;
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_RUMBLE_3") as AudioClip;
		return _audioClip;
	}
}
/// <summary>
/// Held at ALL_SOUNDS[2] after Init.
/// </summary>
public class SFX_RUMBLE_2 : Sound{
	private static AudioClip _audioClip;
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_RUMBLE_2") as AudioClip;
		return _audioClip;
	}
}
/// <summary>
/// Held at ALL_SOUNDS[3] after Init.
/// </summary>
public class SFX_BOSS_FIRE : Sound{
	private static AudioClip _audioClip;
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_BOSS_FIRE") as AudioClip;
		return _audioClip;
	}
}
/// <summary>
/// Held at ALL_SOUNDS[4] after Init.
/// </summary>
public class SFX_BOSS_WARNING : Sound{
	private static AudioClip _audioClip;
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_BOSS_WARNING") as AudioClip;
		return _audioClip;
	}
}
/// <summary>
/// Held at ALL_SOUNDS[5] after Init.
/// </summary>
public class SFX_GET_MONEY : Sound{
	private static AudioClip _audioClip;
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_GET_MONEY") as AudioClip;
		return _audioClip;
	}
}
/// <summary>
/// Held at ALL_SOUNDS[6] after Init.
/// </summary>
public class SFX_CLICK : Sound{
	private static AudioClip _audioClip;
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_CLICK") as AudioClip;
		return _audioClip;
	}
}
/// <summary>
/// Held at ALL_SOUNDS[7] after Init.
/// </summary>
public class SFX_HERO_DIE : Sound{
	private static AudioClip _audioClip;
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_HERO_DIE") as AudioClip;
		return _audioClip;
	}
}
/// <summary>
/// Held at ALL_SOUNDS[8] after Init.
/// </summary>
public class SFX_HERO_FIRE : Sound{
	private static AudioClip _audioClip;
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_HERO_FIRE") as AudioClip;
		return _audioClip;
	}
}
/// <summary>
/// Held at ALL_SOUNDS[9] after Init.
/// </summary>
public class SFX_ENEMY_HIT_2 : Sound{
	private static AudioClip _audioClip;
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_ENEMY_HIT_2") as AudioClip;
		return _audioClip;
	}
}
/// <summary>
/// Held at ALL_MUSICS[0] after Init, not in the sound array.
/// </summary>
public class BOSS : Sound{
	private static AudioClip _audioClip;
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/BOSS") as AudioClip;
		return _audioClip;
	}
}
/// <summary>
/// Held at ALL_SOUNDS[10] after Init.
/// </summary>
public class SFX_ENEMY_DIE_3 : Sound{
	private static AudioClip _audioClip;
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_ENEMY_DIE_3") as AudioClip;
		return _audioClip;
	}
}
/// <summary>
/// Held at ALL_SOUNDS[11] after Init.
/// </summary>
public class SFX_ENEMY_DIE_1 : Sound{
	private static AudioClip _audioClip;
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_ENEMY_DIE_1") as AudioClip;
		return _audioClip;
	}
}
/// <summary>
/// Held at ALL_MUSICS[1] after Init.
/// </summary>
public class INGAME : Sound{
	private static AudioClip _audioClip;
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/INGAME") as AudioClip;
		return _audioClip;
	}
}
/// <summary>
/// Held at ALL_SOUNDS[12] after Init.
/// </summary>
public class SFX_HERO_HIT : Sound{
	private static AudioClip _audioClip;
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_HERO_HIT") as AudioClip;
		return _audioClip;
	}
}
/// <summary>
/// Held at ALL_SOUNDS[13] after Init.
/// </summary>
public class SFX_HEY : Sound{
	private static AudioClip _audioClip;
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_HEY") as AudioClip;
		return _audioClip;
	}
}
/// <summary>
/// Held at ALL_MUSICS[2] after Init.
/// </summary>
public class MUSIC_UI : Sound{
	private static AudioClip _audioClip;
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/MUSIC_UI") as AudioClip;
		return _audioClip;
	}
}
/// <summary>
/// Held at ALL_SOUNDS[14] after Init.
/// </summary>
public class SFX_ENEMY_HIT_3 : Sound{
	private static AudioClip _audioClip;
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_ENEMY_HIT_3") as AudioClip;
		return _audioClip;
	}
}
/// <summary>
/// Held at ALL_SOUNDS[15] after Init.
/// </summary>
public class SFX_ENEMY_HIT_6 : Sound{
	private static AudioClip _audioClip;
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_ENEMY_HIT_6") as AudioClip;
		return _audioClip;
	}
}
/// <summary>
/// Held at ALL_SOUNDS[16] after Init.
/// </summary>
public class SFX_ENEMY_DIE_2 : Sound{
	private static AudioClip _audioClip;
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_ENEMY_DIE_2") as AudioClip;
		return _audioClip;
	}
}
/// <summary>
/// Held at ALL_SOUNDS[17] after Init.
/// </summary>
public class SFX_ENEMY_DIE_SHARKS : Sound{
	private static AudioClip _audioClip;
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_ENEMY_DIE_SHARKS") as AudioClip;
		return _audioClip;
	}
}
/// <summary>
/// Held at ALL_SOUNDS[18] after Init.
/// </summary>
public class SFX_RUMBLE_1 : Sound{
	private static AudioClip _audioClip;
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_RUMBLE_1") as AudioClip;
		return _audioClip;
	}
}
/// <summary>
/// Held at ALL_SOUNDS[19] after Init.
/// </summary>
public class SFX_ENEMY_BIG_DIE_1 : Sound{
	private static AudioClip _audioClip;
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_ENEMY_BIG_DIE_1") as AudioClip;
		return _audioClip;
	}
}
/// <summary>
/// Held at ALL_SOUNDS[20] after Init.
/// </summary>
public class SFX_BUY : Sound{
	private static AudioClip _audioClip;
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_BUY") as AudioClip;
		return _audioClip;
	}
}
/// <summary>
/// Held at ALL_MUSICS[3], the last music slot, after Init.
/// </summary>
public class BOSS_END : Sound{
	private static AudioClip _audioClip;
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/BOSS_END") as AudioClip;
		return _audioClip;
	}
}
/// <summary>
/// Held at ALL_SOUNDS[21] after Init.
/// </summary>
public class SFX_HP_PLUS : Sound{
	private static AudioClip _audioClip;
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_HP_PLUS") as AudioClip;
		return _audioClip;
	}
}
/// <summary>
/// Held at ALL_SOUNDS[22] after Init.
/// </summary>
public class SFX_ENEMY_FIRE_2 : Sound{
	private static AudioClip _audioClip;
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_ENEMY_FIRE_2") as AudioClip;
		return _audioClip;
	}
}
/// <summary>
/// Held at ALL_SOUNDS[23] after Init.
/// </summary>
public class SFX_BOSS1_SPECIAL : Sound{
	private static AudioClip _audioClip;
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_BOSS1_SPECIAL") as AudioClip;
		return _audioClip;
	}
}
/// <summary>
/// Held at ALL_SOUNDS[24] after Init.
/// </summary>
public class SFX_COUNTDOWN : Sound{
	private static AudioClip _audioClip;
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_COUNTDOWN") as AudioClip;
		return _audioClip;
	}
}
/// <summary>
/// Held at ALL_SOUNDS[25], the last sound slot, after Init.
/// </summary>
public class SFX_ENEMY_HIT_1 : Sound{
	private static AudioClip _audioClip;
	protected override AudioClip GetClip() {
		if(_audioClip == null)
			_audioClip = Resources.Load("Sfx/SFX_ENEMY_HIT_1") as AudioClip;
		return _audioClip;
	}
}
