using UnityEngine;

/// <summary>
/// Same as NewBehaviourScript: an empty per-frame hook with no effect.
/// </summary>
public class NewBehaviourScript1 : MonoBehaviour {

	// Update is called once per frame
	void Update () {
	
	}
}
