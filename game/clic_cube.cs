using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;
using System;

[Serializable]
public class clic_cube : MonoBehaviour
{
    public AudioClip PickupSound;
    private GameObject item1;
    public virtual void OnMouseUp()
    {
        // Needs a GameObject named "item" with an ItemStats component, found in Main.
        Component _item1 = item1.GetComponent("ItemStats");
        // Late-bound call that adds one to ItemStats.geo.
        RuntimeServices.SetProperty(_item1, "geo", RuntimeServices.InvokeBinaryOperator("op_Addition", UnityRuntimeServices.GetProperty(_item1, "geo"), 1));
        audio.PlayOneShot(PickupSound);
        Destroy(gameObject);
    }
    public virtual void Main()
    {
        item1 = GameObject.Find("item");
    }
}
