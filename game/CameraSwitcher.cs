/*
 * Swaps camera setups from the keyboard: pressing C enables the first and second cameras and
 * disables the third, and V does the reverse.
 */
using UnityEngine;

public class CameraSwitcher : MonoBehaviour
{
	public GameObject FirstCamera;
	public GameObject SecondCamera;
	public GameObject ThirdCamera;

	void Start () 
	{

	}

	// Update is called once per frame
	void Update () 
	{
		if(Input.GetKeyDown(KeyCode.C))      
		{
			FirstCamera.active = true;
			SecondCamera.active = true;
			ThirdCamera.active = false;
		}
		if(Input.GetKeyDown(KeyCode.V))      
		{
			FirstCamera.active = false;
			SecondCamera.active = false;
			ThirdCamera.active = true;
		}
	}
}
