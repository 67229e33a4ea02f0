/*
 * Draws a retry button and reloads scene "niv4" while K is held.
 */
using UnityEngine;

public class  RetryNiv4Screen:MonoBehaviour 
{
	void OnGUI()
	{
		if (GUI.Button (new Rect(10,10,150,100), "Try Again! Press K"))
		print ("You clicked the button!");
			if(Input.GetKey(KeyCode.K) )
			{
			Application.LoadLevel("niv4");
			
		}
	}
}
