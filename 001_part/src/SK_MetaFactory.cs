/*
 * Registers the game-specific meta data classes with the base factory and keeps the id each
 * registration returns in a static field. SK_MetaManager then uses those ids to create typed
 * instances through CreateMetaData and fills in their fields. Because the ids are only set in the
 * factory constructor, an SK_MetaFactory must be built before any SK_MetaManager create method is
 * called. Until then, each id holds the int default of 0.
 */
using System;
using UnityScript.Lang;

[Serializable()]
public class SK_MetaFactory : MetaFactory
{ 
/// <summary>
/// These static ids are overwritten every time an SK_MetaFactory is constructed, so they reflect
/// the most recently built factory.
/// </summary>
[NonSerialized()]
public static int ID_META_MK_ACTOR; 
[NonSerialized()]
public static int ID_META_MK_HERO; 
[NonSerialized()]
public static int ID_META_MK_WEAPON; 
[NonSerialized()]
public static int ID_META_MK_WEAPON_SPREAD; 
[NonSerialized()]
public static int ID_META_MK_WEAPON_CIRCLE; 
[NonSerialized()]
public static int ID_META_MK_WEAPON_WALL; 
[NonSerialized()]
public static int ID_META_SK_AMMO; 
/// <summary>
/// Each id is whatever PushClassLink returns for that class, so the order of these calls decides
/// which number each class gets.
/// </summary>
public SK_MetaFactory() {ID_META_MK_ACTOR=PushClassLink(typeof(MetaMKActor));ID_META_MK_HERO=PushClassLink(typeof(MetaMKHero));ID_META_MK_WEAPON=PushClassLink(typeof(MetaMKWeapon));ID_META_MK_WEAPON_SPREAD=PushClassLink(typeof(MetaMKWeaponSpread));ID_META_MK_WEAPON_CIRCLE=PushClassLink(typeof(MetaMKWeaponCircle));ID_META_MK_WEAPON_WALL=PushClassLink(typeof(MetaMKWeaponWall));ID_META_SK_AMMO=PushClassLink(typeof(MetaSKAmmo));}}

[Serializable()]
public class SK_MetaManager : MetaManager
{ 
/// <summary>
/// CreateCustomMetaMKActor fetches a fresh actor for the given factory id and copies every argument
/// onto it. The ammo method does the same with the ammo id. CreateMetaData's result is cast with
/// "as", so an id that maps to another class yields null before the fields are set.
/// gettypedInstance also uses "as", so it returns null when the shared MetaManager instance is not
/// an SK_MetaManager.
/// </summary>
public SK_MetaManager(Game context, MetaFactory metaFactory) : 
base(context, metaFactory) {}public virtual MetaMKActor CreateCustomMetaMKActor(int metaDataFactoryId, 
int logicInstanceFactoryId, 
int px, 
int py, 
int hp, 
int vx, 
int vy, 
int team, 
int targetTeam, 
MetaLayer metaLayer, 
MetaBehavior metaBehavior){MetaMKActor metaActor=CreateMetaData(metaDataFactoryId) as MetaMKActor;metaActor.instanceType=logicInstanceFactoryId;metaActor.hp=hp;metaActor.x=px;metaActor.y=py;metaActor.vx=vx;metaActor.vy=vy;metaActor.team=team;metaActor.targetTeam=targetTeam;metaActor.metaBehavior=metaBehavior;metaActor.metaLayer=metaLayer;return metaActor;}public virtual MetaMKWeapon CreateMetaMKWeapon(){return CreateMetaData(SK_MetaFactory.ID_META_MK_WEAPON) as MetaMKWeapon;}public virtual MetaMKWeaponSpread CreateMetaMKWeaponSpread(){return CreateMetaData(SK_MetaFactory.ID_META_MK_WEAPON_SPREAD) as MetaMKWeaponSpread;}public virtual MetaMKWeaponCircle CreateMetaMKWeaponCircle(){return CreateMetaData(SK_MetaFactory.ID_META_MK_WEAPON_CIRCLE) as MetaMKWeaponCircle;}public virtual MetaMKWeaponWall CreateMetaMKWeaponWall(){return CreateMetaData(SK_MetaFactory.ID_META_MK_WEAPON_WALL) as MetaMKWeaponWall;}public virtual MetaSKAmmo CreateMetaSKAmmo(int idAmmo, 
int animId, 
MetaLayer metaLayer, 
int targetTeam, 
IHeurtableContainer owner){MetaSKAmmo metaAmmo=CreateMetaData(SK_MetaFactory.ID_META_SK_AMMO) as MetaSKAmmo;metaAmmo.instanceType=idAmmo;metaAmmo.metaLayer=metaLayer;metaAmmo.targetTeam=targetTeam;metaAmmo.owner=owner;metaAmmo.animId=animId;return metaAmmo;}public static SK_MetaManager gettypedInstance(){return MetaManager.getinstance() as SK_MetaManager;}}
