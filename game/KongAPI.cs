/*
 * Connects a Unity web build to the Kongregate page API. Awake asks the page script to call
 * OnKongregateAPILoaded, which stores the user data in static fields. Update submits toad as
 * HighScore when scoreSubmitPending is set.
 */
using UnityEngine;
using System;

[SerializableAttribute]
public class KongAPI : MonoBehaviour
{
	[NonSerializedAttribute]
	public static bool isConnected = false;

	[NonSerializedAttribute]
	public static string username = "Guest";

	[NonSerializedAttribute]
	public static int userId = 0;

	[NonSerializedAttribute]
	public static string gameAuthToken = string.Empty;

	[NonSerializedAttribute]
	public static bool scoreSubmitPending;
	
	[NonSerializedAttribute]
	public static int level;

	[NonSerializedAttribute]
	public static int toad;


	public void OnKongregateAPILoaded(string userInfoString)
	{
		isConnected = true;
		Debug.Log("Connected to Kongregate.");
		// Expects "id|name|token"; for example, "42|x|t" gives userId 42.
		string[] userInfoParams = userInfoString.Split("|"[0]);
		userId = int.Parse(userInfoParams[0]);
		username = userInfoParams[1];
		gameAuthToken = userInfoParams[2];
	}

	public  void Awake()
	{
		if (isConnected)
		{
			return;
		}
		
		DontDestroyOnLoad(this);
		Application.ExternalEval(
			  "if(typeof(kongregateUnitySupport) != 'undefined'){" +
				       "kongregateUnitySupport.initAPI('KongAPI', 'OnKongregateAPILoaded');" +
			  "}"
		);
		
	} 

	public void Update ()
	{
		if(scoreSubmitPending)
		{
		print("fou");
		Application.ExternalCall("kongregate.stats.submit","HighScore",toad);
			// Clearing the flag after the call means each request submits once.
			scoreSubmitPending=false;
		}
	}
}
