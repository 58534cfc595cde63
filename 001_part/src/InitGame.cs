/*
 * On Start, loads the FlashManager prefab from Resources and instantiates one copy.
 */
using UnityEngine;

[System.Serializable]
public class InitGame : MonoBehaviour {
	
	public virtual void Start ()
	{
		GameObject prefab ;
		
		prefab = (GameObject) Resources.Load("FlashManager");
		
		GameObject.Instantiate(prefab);
	}
	
}
