using UnityEngine;

/// <summary>
/// Fishing trigger with two stages driven by LureObject's tag: first touch swaps the pier objects,
/// the next reloads the scene.
/// </summary>
public class pecheurF : MonoBehaviour {

	
	public GameObject pier;
	public GameObject pier2;
	public GameObject LureObject;
	public  pecheurF()
	{

	}

	void Start()
	{
	
	}
	void OnTriggerEnter(Collider objetInfo)
	{
		
		
		
		// The "a" branch retags LureObject to "b", so its next touch, not this one, reloads the scene.
		if(objetInfo.gameObject.tag=="a")
		{
			pier.active=true;
			pier2.active=false;
			LureObject.tag="b";
			
		}
		else if(objetInfo.gameObject.tag=="b")
		{

			// Reloading the scene named "pecheurF" restores every object, pier states and tags
			// included, to how they were at scene load.
			Application.LoadLevel("pecheurF");
		}

	}
}
