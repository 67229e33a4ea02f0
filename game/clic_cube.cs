/*
 * On click, adds one to the geo property of the ItemStats component on the object named "item",
 * plays a pickup sound and destroys itself.
 */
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
        Component itemStats = item1.GetComponent("ItemStats");
        // geo is read and written by name at runtime, so ItemStats needs a geo member that
        // supports adding 1.
        RuntimeServices.SetProperty(itemStats, "geo", RuntimeServices.InvokeBinaryOperator("op_Addition", UnityRuntimeServices.GetProperty(itemStats, "geo"), 1));
        audio.PlayOneShot(PickupSound);
        Destroy(gameObject);
    }
    public virtual void Main()
    {
        item1 = GameObject.Find("item");
    }
}
