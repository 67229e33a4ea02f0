using UnityEngine;

/// <summary>
/// Removes TargetObject the first time forward (up arrow or W) is pressed.
/// </summary>
public class KeyDestroyer : MonoBehaviour {

	public GameObject TargetObject;

	// Update is called once per frame
	void  Update (){
	if ( Input.GetKeyDown("up"))
{
Destroy(TargetObject);
}

if ( Input.GetKeyDown("w"))
{
Destroy(TargetObject);
}
}
}
