/*
 * Parses one inline level description in the static constructor and exposes its first Level node
 * as LEVEL_XML, which AllMetaLevels.Init reads to build its meta level.
 */
using System;

using UnityEngine;
using Boo.Lang;

using UnityScript.Lang;

[Serializable]
public class LevelXML
{
	static private XMLParser _xmlParser;
	static public XML LEVEL_XML;
	
	static LevelXML ()
	{
		_xmlParser = new XMLParser();
		
		// The parse runs once, on first use of the class; GetNodeList("Level")[0] takes the root
		// Level element, and the as cast gives null instead of throwing if that node is not XML.
		LEVEL_XML  =  (_xmlParser.Parse( "<Level levelEventId=\"com.starterkit.levelEvent.LevelEvent1\" Name=\"MK_Level\" visualStaticBack=\"\"><startPos hero1=\"500~500\" cameraPos=\"370~315~850\" cameraBounds=\"0~1536~0~1536\"/> <Layer Name=\"LayerAction1\" z=\"0\" bDrawable=\"true\" bActionLayer=\"true\" compression=\"1\" levelPartWidth=\"256\" levelPartHeight=\"256\" xOffset=\"0\" yOffset=\"0\" fxVisual=\"\" enemyVisual=\"\"><Visual dynamicVisual=\"com.starterkit.exported.LEVELDUMMY\"/><Collision/><EventSwitch/></Layer></Level>"
 ).GetNodeList("Level")[0] as XML);
	}
}
