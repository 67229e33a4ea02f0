/*
 * Loads "arab_end" when a collider tagged "k1" enters this trigger.
 */
using UnityEngine;

public class MirrorEndTrigger : MonoBehaviour {

	void  OnTriggerEnter ( Collider objetInfo  ){
	if ( objetInfo.gameObject.tag=="k1")
{
Application.LoadLevel ("arab_end");
}
}
}
