/*
 * Prints a message when the button is clicked and loads scene "405" while K is held, and Main has
 * the host page run an API setup script if its support object exists.
 */
using UnityEngine;

using System;

[System.Serializable]
public class entrer : MonoBehaviour {
		public  bool isKongregate= false;
    public  int userId;
    public  String username= "Guest";
    public  String gameAuthToken= String.Empty;

	
	public void OnGUI(){
				if(GUI.Button(new Rect(10,10,150,100), "Press K")){
				print("You clicked the button!");
				}
				if(Input.GetKey(KeyCode.K)){
        Application.LoadLevel("405");
    }
    }
     
     public void Main() {
        Application.ExternalEval("if(typeof(kongregateUnitySupport) != 'undefined'){" +
                " kongregateUnitySupport.initAPI('MyUnityObject', 'OnKongregateAPILoaded');" +
              "};");
    }
}
