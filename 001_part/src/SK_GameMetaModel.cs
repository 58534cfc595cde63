/*
 * Adds the game-specific meta data types: two weapon variants that carry a spread angle or wall
 * distance plus a ball count, and an ammo type that carries an animation id. Each overrides
 * cloneAttributes to call the base copy first and then copy its own fields from the source, so a
 * clone carries both the inherited and the added values.
 */
using System;
using UnityScript.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable()]
public class MetaMKWeaponSpread : MetaMKWeapon
{ 
private double _totalAngle; 
private double _NombreBall; 
/// <summary>
/// The source is cast with "as", so it must be a MetaMKWeaponSpread; the base fields are copied
/// before the spread-specific ones.
/// </summary>
public MetaMKWeaponSpread() {}public override void  cloneAttributes(MetaObject metaObject){base.cloneAttributes(metaObject);MetaMKWeaponSpread asMetaWeap = metaObject as MetaMKWeaponSpread;_totalAngle=asMetaWeap.totalAngle;_NombreBall=asMetaWeap.nombreBall;}public virtual double totalAngle{get{return _totalAngle;}set{_totalAngle=value;}}public virtual double nombreBall{get{return _NombreBall;}set{_NombreBall=value;}}}

[Serializable()]
public class MetaMKWeaponWall : MetaMKWeapon
{ 
private double _totalDistance; 
private double _NombreBall; 
/// <summary>
/// Same pattern as the spread weapon, but copies totalDistance instead of an angle.
/// </summary>
public MetaMKWeaponWall() {}public override void  cloneAttributes(MetaObject metaObject){base.cloneAttributes(metaObject);MetaMKWeaponWall asMetaWeap = metaObject as MetaMKWeaponWall;_totalDistance=asMetaWeap.totalDistance;_NombreBall=asMetaWeap.nombreBall;}public virtual double totalDistance{get{return _totalDistance;}set{_totalDistance=value;}}public virtual double nombreBall{get{return _NombreBall;}set{_NombreBall=value;}}}

[Serializable()]
public class MetaSKAmmo : MetaAmmo
{ 
private int _animId; 
/// <summary>
/// Init resets animId to -1 after the base initialization, so a reused instance never keeps the
/// previous animation; cloneAttributes copies animId through the property.
/// </summary>
public MetaSKAmmo() {}public override void  Init(MetaObject metaObject, Game context){base.Init(metaObject, context);_animId=-1;}public override void  cloneAttributes(MetaObject metaObject){base.cloneAttributes(metaObject);MetaSKAmmo asMetaSKAmmo = metaObject as MetaSKAmmo;animId=asMetaSKAmmo.animId;}public override int animId{get{return _animId;}set{_animId=value;}}}
