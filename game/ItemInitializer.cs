/*
 * Main looks up the object named "item". Start then sets five properties on that object's
 * ItemStats component to zero by name, so item1 must be assigned before Start runs.
 */
using System;
using Boo.Lang.Runtime;
using Boo.Lang;
using Boo.Lang.Builtins;
[Serializable()]
public class ItemInitializer : UnityEngine.MonoBehaviour
{
	private UnityEngine.GameObject item1;
	public virtual void  Start()
	{
		// Both the component and its properties are looked up by name through Boo runtime calls,
		// so their names are checked only at run time.
		UnityEngine.Component stats = item1.GetComponent("ItemStats");
		RuntimeServices.SetProperty(stats, "pollenblue", 0);
		RuntimeServices.SetProperty(stats, "pollenred", 0);
		RuntimeServices.SetProperty(stats, "rocheyellow", 0);
		RuntimeServices.SetProperty(stats, "rochered", 0);
		RuntimeServices.SetProperty(stats, "rocheblue", 0);
	}
	public virtual void  Main()
	{
		item1 = UnityEngine.GameObject.Find("item");
	}
}
