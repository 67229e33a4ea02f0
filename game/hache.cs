/*
 * When a red-tagged collider enters, door_bri is shown and porte and axeTrigger are destroyed.
 */
using UnityEngine;

public class hache : MonoBehaviour {
public GameObject porte;
public GameObject door_bri;
public GameObject axeTrigger;

public void Start () {
}

public void Update () {
}

public void OnTriggerEnter(Collider objetInfo) {
 if (objetInfo.gameObject.tag == "red")  {
door_bri.active = true;
Destroy(porte);
Destroy(axeTrigger);
 }
}
}
