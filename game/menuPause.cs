using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class menuPause : MonoBehaviour {  
	/// <summary>
	/// updateScript enables this menu when Escape pauses the game. Resume undoes the pause: time
	/// runs again, the cursor hides, updateScript comes back and the menu disables itself.
	/// </summary>
	public virtual  void  OnGUI (){
		if (GUI.Button(new Rect(10,10,150,100), "Resume")) {
			Time.timeScale = 1;
			Screen.showCursor = false;
			Component updateScriptcomponent  = GetComponent("updateScript");
			RuntimeServices.SetProperty(updateScriptcomponent, "enabled", true);
			enabled = false;
		}
	}

}
