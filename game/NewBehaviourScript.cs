using UnityEngine;

/// <summary>
/// Empty Update; attaching this component adds no behaviour each frame.
/// </summary>
public class NewBehaviourScript : MonoBehaviour {

	// Update is called once per frame
	void Update () {
	
	}
}
