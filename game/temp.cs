/*
 * Stores the level-load time in a shared static when this component starts.
 */
using UnityEngine;


public class temp:MonoBehaviour {


	
	 
    public static float startTime;

    void Start() {
        startTime=Time.timeSinceLevelLoad;
    }

}
