/*
 * Each frame keeps menuPause disabled and the cursor hidden. Holding Escape freezes time, shows
 * the cursor, enables menuPause and disables this component, so its Update stops running.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class updateScript : MonoBehaviour {  
	public updateScript() {
	}
	public virtual  void  Update (){
		Component menuScriptcomponent = GetComponent("menuPause");
		// Component has no enabled property, so the Boo runtime sets it by name.
		RuntimeServices.SetProperty(menuScriptcomponent, "enabled", false);
		Screen.showCursor=false;
		if (Input.GetKey("escape")) {
			Time.timeScale = 0;
			Screen.showCursor = true;
			RuntimeServices.SetProperty(menuScriptcomponent, "enabled", true);
			Component updateScriptcomponent  = GetComponent("updateScript");
			RuntimeServices.SetProperty(updateScriptcomponent, "enabled", false);
		}
	}

}
