/*
 * Update counts i up each frame, resetting it to 0 past 100.
 */
using UnityEngine;

[System.Serializable]
public class showmoney : MonoBehaviour {
    public int i =0;
    public virtual void Awake()
    {
	
	}
	
    public virtual void Update()
    {
	    i++;
	    if(i>100)
	        i=0;
	}
}
