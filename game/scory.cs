/*
 * Splits a pipe-separated user string into id, name and token, keeping them only in locals.
 */
using UnityEngine;
using System;

public class scory : MonoBehaviour {

	void OnKongregateAPILoaded(object userInfoString) {
		var isKongregate = true;
		var userInfo = ((string)userInfoString).Split("|"[0]);
		var userId = Int32.Parse(userInfo[0]);
		var username = userInfo[1];
		var gameAuthToken = userInfo[2];
	}
}
