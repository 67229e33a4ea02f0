/*
 * Shows the shared static score in yellow at the top left and keeps it from going negative.
 */
using System;
using UnityEngine;

[Serializable]
public class cam_score : MonoBehaviour
{
	[NonSerialized]
	public static int score= 0;
	
	public void  OnGUI (){
		GUI.color = Color.yellow;
		GUI.TextArea (new Rect (15, 15, 100, 25), "  "+score);
	}
	
	public void  Update (){
		if(score<=0){
			score=0;
		}
	}
	
	public void  Main (){
	}
}
