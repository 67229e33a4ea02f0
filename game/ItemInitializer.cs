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
		// Fails if Main has not set item1 first, or if it has no ItemStats component.
		UnityEngine.Component ScriptMonitor = item1.GetComponent("ItemStats");
		// Resets all five counters to zero by name, so each property name must match ItemStats
		// exactly.
		RuntimeServices.SetProperty(ScriptMonitor, "pollenblue", 0);
		RuntimeServices.SetProperty(ScriptMonitor, "pollenred", 0);
		RuntimeServices.SetProperty(ScriptMonitor, "rocheyellow", 0);
		RuntimeServices.SetProperty(ScriptMonitor, "rochered", 0);
		RuntimeServices.SetProperty(ScriptMonitor, "rocheblue", 0);
	}
	public virtual void  Main()
	{
		item1 = UnityEngine.GameObject.Find("item");
	}
}
