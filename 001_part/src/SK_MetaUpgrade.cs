/*
 * Turns a list of ascending xp thresholds into levels for one stored xp value, kept in a
 * SecureNumber as a float. MetaUpgradeXp adds a pending bonus that is paid into that value in
 * steps on each Update. It fires a callback for each level crossed and another once the bonus is
 * used up. SetUpgradeBonus must be called before Update, or the bonus is zero and nothing changes.
 */
using System;
using UnityEngine;

[Serializable()]
public class MetaUpgrade
{ 
/// <summary>
/// Entry i is the xp needed to reach level i+1, parsed from strings; the entries must ascend
/// because GetLevelAt stops at the first threshold above the xp.
/// </summary>
private float[] _upgradeRange; 
private SecureNumber _upgrade; 
/// <summary>
/// With thresholds [10,30,60], GetLevelAt(35) is 2 and GetLevelAt(60) is 3, the maximum.
/// GetXpNeeded returns -1 outside 1..numLevels. lvlProgressPrct at xp 20 takes next 30 and current
/// 10, giving (20-10)/20 = 0.5; once maxed it is 0. Encode and Decode round-trip the value as a
/// string.
/// </summary>
public MetaUpgrade(UnityScript.Lang.Array xpRange){_upgrade=new SecureNumber();_upgradeRange=new float[xpRange.length];for(int i = 0;i < xpRange.length;i += 1){_upgradeRange[i]=FlashUtils.myParseFloat(xpRange[i] as string);}}public virtual string  Encode(){return _upgrade.value+string.Empty;}public virtual void  Decode(string s){_upgrade.value=FlashUtils.myParseFloat(s);}public virtual int  GetXpNeeded(int lvlToReach){return ((((lvlToReach > 0) && (lvlToReach <= _upgradeRange.Length)))?(((int)(_upgradeRange[lvlToReach - 1]))):(-1));}public virtual int  GetLevelAt(int xp){for(int i = 0;i < _upgradeRange.Length;i += 1){if(!(_upgradeRange[i] <= xp)){return i;}}return _upgradeRange.Length;}public virtual bool  isMaxed{get{return GetLevelAt(((int)(upgradeValue))) >= numLevels;}}public virtual int  numLevels{get{return _upgradeRange.Length;}}public virtual int  crntLevel{get{return GetLevelAt(((int)(upgradeValue)));}}public virtual int  xpToNext{get{return GetXpNeeded(crntLevel + 1);}}public virtual double  lvlProgressPrct{get{double res;if(isMaxed){res=0;}else{int nextLvlXp=GetXpNeeded(crntLevel + 1);int crntLvlXp=GetXpNeeded(crntLevel);int lvlXpRange=nextLvlXp - crntLvlXp;res=((upgradeValue - crntLvlXp) / lvlXpRange);}return res;}}public virtual double  upgradeValue{get{return _upgrade.value;}set{_upgrade.value=((float)(value));}}}

[Serializable()]
public class MetaUpgradeXp : MetaUpgrade
{ 
private double _ptsPerUpdate; 
private double _upgradeBonus; 
private double _upgradeBonusGiven; 
private Callback _levelUpCallback; 
private Callback _onFinished; 
private bool _isReady; 
/// <summary>
/// SetUpgradeBonus is ignored while a bonus is running, until onFinished has fired. Each Update
/// gives 1 point times the game speed, capped at the remaining bonus. GiveXp fires LevelUp once for
/// every level between the old and new truncated value: with [10,30], going from 8 to 33 fires it
/// twice. When the bonus reaches 0 it clears _isReady and calls onFinished once. ForceFinish pays
/// the whole remainder in one step.
/// </summary>
public MetaUpgradeXp(UnityScript.Lang.Array xpRange, 
Callback onFinished, 
Callback levelUpCallback) : 
base(xpRange){_ptsPerUpdate=1;_levelUpCallback=levelUpCallback;_onFinished=onFinished;_ptsPerUpdate=Mathf.Max(1, 1);_upgradeBonusGiven=0;_isReady=false;}public virtual void  SetUpgradeBonus(double oldUpgradePts, double upgradeBonus){if(_isReady){return;}_isReady=true;upgradeValue=oldUpgradePts;_upgradeBonus=upgradeBonus;_upgradeBonusGiven=0;}public virtual void  Update(Game context){GiveXp(((_ptsPerUpdate * context.speedManager.GetSpeed())));}private void  GiveXp(double xp){double trueXp=Mathf.Min(((float)(xp)), ((float)(_upgradeBonus)));upgradeValue=upgradeValue + trueXp;_upgradeBonus-=trueXp;_upgradeBonusGiven+=trueXp;for(int lvl = GetLevelAt(((int)(upgradeValue - trueXp)));lvl < GetLevelAt(((int)(upgradeValue)));lvl += 1){LevelUp();}if(_isReady && !(_upgradeBonus > 0)){_isReady=false;if(!((_onFinished) == (null))){_onFinished.DoCallback();}}}protected virtual void  LevelUp(){if(!((_levelUpCallback) == (null))){_levelUpCallback.DoCallback();}}public virtual void  ForceFinish(){GiveXp(_upgradeBonus);}public virtual bool  hasFinished{get{return !(_upgradeBonus > 0);}}public virtual double  xpBonus{get{return _upgradeBonus;}}public virtual double  upgradeBonus{get{return _upgradeBonus;}}public virtual double  upgradeBonusGiven{get{return _upgradeBonusGiven;}}}
