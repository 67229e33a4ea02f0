/*
 * Runs a room sequence from tagged triggers that hide or show props, retag TargetObject and load
 * follow-up scenes.
 */
using UnityEngine;

[System.Serializable]
public class salon : MonoBehaviour {
	
	public GameObject bear;
	public GameObject SecondaryProp;
	public GameObject TargetObject;
	public Material ActivatedMaterial;
	public GameObject cook;
	public GameObject CompletionObject;
	void Start () {
	
	}
	
	
	
	/// <summary>
	/// Each if re-reads the tag, so if TargetObject is the entering object, its retag to k3 or k5
	/// also fires that later branch in this same call.
	/// </summary>
	void OnTriggerEnter(Collider objetInfo)
	{if (objetInfo.gameObject.tag=="k1") { bear.active = false;
	TargetObject.tag="k3";
	}
	if (objetInfo.gameObject.tag=="k2") Application.LoadLevel("salon9");
	if (objetInfo.gameObject.tag=="k3") { SecondaryProp.active = true;
	TargetObject.renderer.sharedMaterial= ActivatedMaterial;
	cook.active = true;
	}
	if (objetInfo.gameObject.tag=="k4") {TargetObject.tag="k5";
	CompletionObject.active = true;}
	if (objetInfo.gameObject.tag=="k5") Application.LoadLevel("salon9b");
	}
}
