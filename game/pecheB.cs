using UnityEngine;
using System.Collections;

// Une Coroutine utilisée pour que le joueur attende avant d'être mis en difficulté.

[System.Serializable]
public class pecheB : MonoBehaviour {
	
	/// <summary>
	/// The scene switch is started as a coroutine so this scene keeps running during the wait.
	/// </summary>
	void Start () {
		StartCoroutine(LoadPecheurAfterDelay());
	}
	
	public virtual IEnumerator LoadPecheurAfterDelay () {
		// Nine seconds after the scene starts, "pecheurC" replaces it.
		yield return new WaitForSeconds( 9f);
		Application.LoadLevel("pecheurC");
	}
}
