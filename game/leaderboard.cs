/*
 * Links the game to the Kongregate page around it through the Unity web player's JavaScript calls.
 * Main asks the page to start the Kongregate API with OnKongregateAPILoaded as its callback,
 * submits a race1 stat of 1000, and registers a login listener that calls
 * OnKongregateUserSignedIn. Both callbacks take a string of the form id|username|token. For
 * example "42|player|tok" gives userId 42, username player and gameAuthToken tok. Only the API
 * callback sets isKongregate.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class leaderboard : MonoBehaviour
{
	public bool isKongregate = false;
	public int userId = 0;
	public string username = "Guest";
	public string gameAuthToken = string.Empty;
	
	public virtual void OnKongregateAPILoaded(object userInfoString)
	{
		isKongregate = true;
		// The argument is typed object, so Split and the indexing go through the Boo runtime's
		// late-bound calls and not through direct string methods.
		object userInfo = UnityRuntimeServices.Invoke(userInfoString, "Split", new object[] {
	        '|'
	    }, typeof(MonoBehaviour));
		userId = RuntimeServices.UnboxInt32(UnityRuntimeServices.Invoke(typeof(UnityBuiltins), "parseInt", new object[] {
	        RuntimeServices.GetSlice(userInfo, string.Empty, new object[] {
	            0
	        })
	    }, typeof(MonoBehaviour)));
		this.username = (string) RuntimeServices.Coerce(RuntimeServices.GetSlice(userInfo, string.Empty, new object[] {
		            1
		        }), typeof(string));
		this.gameAuthToken = (string) RuntimeServices.Coerce(RuntimeServices.GetSlice(userInfo, string.Empty, new object[] {
		            2
		        }), typeof(string));
	}
	
	public virtual void OnKongregateUserSignedIn(object userInfoString)
	{
		object userInfo = UnityRuntimeServices.Invoke(userInfoString, "Split", new object[] {
	        '|'
	    }, typeof(MonoBehaviour));
		userId = RuntimeServices.UnboxInt32(UnityRuntimeServices.Invoke(typeof(UnityBuiltins), "parseInt", new object[] {
	        RuntimeServices.GetSlice(userInfo, string.Empty, new object[] {
	            0
	        })
	    }, typeof(MonoBehaviour)));
		this.username = (string) RuntimeServices.Coerce(RuntimeServices.GetSlice(userInfo, string.Empty, new object[] {
		            1
		        }), typeof(string));
		this.gameAuthToken = (string) RuntimeServices.Coerce(RuntimeServices.GetSlice(userInfo, string.Empty, new object[] {
		            2
		        }), typeof(string));
	}
	
	public virtual void Main()
	{
		// Page calls reach this script by the object name MyUnityObject, so the GameObject must
		// have that name. The typeof guard makes the call do nothing when the page has no
		// Kongregate support.
		Application.ExternalEval("if(typeof(kongregateUnitySupport) != 'undefined'){" + " kongregateUnitySupport.initAPI('MyUnityObject', 'OnKongregateAPILoaded');" + "};");
		Application.ExternalCall("kongregate.stats.submit", new object[] {
	        "race1",
	        1000
	    });
		// The listener joins id, name and token with '|', matching the split done in
		// OnKongregateUserSignedIn.
		Application.ExternalEval("kongregate.services.addEventListener('login', function(){" + "   var services = kongregate.services;" + "   var params=[services.getUserId(), services.getUsername(), services.getGameAuthToken()].join('|');" + "   kongregateUnitySupport.getUnityObject().SendMessage('MyUnityObject', 'OnKongregateUserSignedIn', params);" + "});");
	}
}
