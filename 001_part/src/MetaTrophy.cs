/*
 * Holds one trophy's read-only data (id, description id, points and an external achievement link)
 * and, when a non-null array is passed, adds itself to that array as it is constructed.
 */
using System;
using Boo.Lang.Runtime;

[Serializable()]
public class MetaTrophy
{ 
private int _id; 
private int _descId; 
private int _numPoints; 
private MetaExternalAchievement _externalAch; 
/// <summary>
/// A null refArray skips registration; numGold returns the numPoints argument unchanged.
/// </summary>
public MetaTrophy(int id, 
MetaTrophyArray refArray, 
int descId, 
int numPoints, 
MetaExternalAchievement externalAch){_id=id;_descId=descId;_numPoints=numPoints;_externalAch=externalAch;if(!RuntimeServices.EqualityOperator(refArray , null)){refArray.push(this);}}public virtual int descId{get{return _descId;}}public virtual int id{get{return _id;}}public virtual MetaExternalAchievement externalAch{get{return _externalAch;}}public virtual int numGold{get{return _numPoints;}}}
