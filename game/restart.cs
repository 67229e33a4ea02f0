/*
 * Restarts a numbered level when K is released. Update picks the scene from currentlev. For the
 * first three levels, it first lowers the rocheyellow value on the item object's ItemStats
 * component through late-bound property calls.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class restart : MonoBehaviour
{
	public int currentlev = 1;

	/// <summary>
	/// Only Main sets this. Update reads it on every frame before checking the key.
	/// </summary>
	private GameObject item1;

	public virtual void Update()
	{
		object itemStats = item1.GetComponent("ItemStats");
		if (!Input.GetKeyUp("k"))
		{
			return;
		}
		if (currentlev == 1)
		{
			// The value is read, reduced and written back dynamically. With rocheyellow at 5,
			// level 1 leaves 4, and levels 2 or 3 leave 2.
			RuntimeServices.SetProperty(itemStats, "rocheyellow", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(itemStats, "rocheyellow"), 1));
			Application.LoadLevel("geoA");
		}
		if (currentlev == 2)
		{
			RuntimeServices.SetProperty(itemStats, "rocheyellow", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(itemStats, "rocheyellow"), 3));
			Application.LoadLevel("geoB");
		}
		if (currentlev == 3)
		{
			RuntimeServices.SetProperty(itemStats, "rocheyellow", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(itemStats, "rocheyellow"), 3));
			Application.LoadLevel("geoC");
		}
		// Levels 4 to 10 only load their scene, and any other currentlev value loads nothing.
		if (currentlev == 4)
		{
			Application.LoadLevel("geoD");
		}
		if (currentlev == 5)
		{
			Application.LoadLevel("geoe");
		}
		if (currentlev == 6)
		{
			Application.LoadLevel("geof");
		}
		if (currentlev == 7)
		{
			Application.LoadLevel("geoh");
		}
		if (currentlev == 8)
		{
			Application.LoadLevel("geoi");
		}
		if ((currentlev == 9))
		{
			Application.LoadLevel("geoj");
		}
		if ((currentlev == 10))
		{
			Application.LoadLevel("geok");
		}
	}

	public virtual void Main()
	{
		item1 = GameObject.Find("item");
	}
}
