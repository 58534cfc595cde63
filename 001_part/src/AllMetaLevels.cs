/*
 * Creates the one meta level, A1_Outside, from the parsed level XML.
 */
using System;
using UnityEngine;

[Serializable]
public class AllMetaLevels 
{
	static public MetaLevel A1_Outside;
	
	static public void Init ( Game context )
	{
		A1_Outside = MetaManager.getinstance().CreateMetaLevel(LevelXML.LEVEL_XML, context);
	}
}
