/*
 * Shows a win screen with the elapsed seconds and loads scene "405" while K is held. Main asks the
 * hosting page to start the Kongregate API, submits a stat, and registers a login listener. That
 * listener sends the user data back to OnKongregateUserSignedIn, which splits it into the id, name
 * and token fields.
 */
using UnityEngine;
using System;


public class  win:MonoBehaviour 
{
	 public int race22 = 0;
	 
	 public temp temp2;
	
	 public void Start() {
		// startTime is overwritten with race22, which is 0 by default, before the subtraction. So
		// race22 becomes whole seconds since level load, truncated: 12.7 gives 12.
		temp.startTime = race22;
		race22= (int)( Time.timeSinceLevelLoad -  temp.startTime); 
	 }
			
	public bool isKongregate = false;
	public int userId;
	public string username = "Guest";
	public string gameAuthToken = "";

	void OnGUI()
	{
		if (GUI.Button (new Rect(10,10,150,100), "WINNER"))
		print ("");
		
		if(GUI.Button (new Rect(240,10,150,100), "KODE : 575"))
		print ("");
		
			  if(GUI.Button (new Rect(10,110,150,100), "Seconds ... " + race22))
		print ("");
		
		
		if(GUI.Button (new Rect(10,290,150,100), "Press K Continu"))
		print ("");

		if(	Input.GetKey(KeyCode.K)) 
		{
			
			Application.LoadLevel("405");
			
		}
	}

	public void Main() {
		temp2 = gameObject.GetComponent<temp>();
		Application.ExternalEval("if(typeof(kongregateUnitySupport) != 'undefined'){" +
			" kongregateUnitySupport.initAPI('MyUnityObject', 'OnKongregateAPILoaded');" +
			"};");
		Application.ExternalCall("kongregate.stats.submit", "race22", 1000);

		Application.ExternalEval("kongregate.services.addEventListener('login', function(){" +
   			"   var services = kongregate.services;" +
    		"   var params=[services.getUserId(), services.getUsername(), services.getGameAuthToken()].join('|');" +
    		"   kongregateUnitySupport.getUnityObject().SendMessage('MyUnityObject', 'OnKongregateUserSignedIn', params);" +
			"});"
		);
	}
	
	void OnKongregateUserSignedIn(object userInfoString) {
		var userInfo = ((string)userInfoString).Split("|"[0]);
		userId = Int32.Parse(userInfo[0]);
		username = userInfo[1];
		gameAuthToken = userInfo[2];
	}
}
