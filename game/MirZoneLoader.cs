/*
 * Switches scenes from trigger contacts: an object tagged "etoile" leaving the trigger loads
 * arab_mir2, and one tagged "etoile2" entering it loads arab_w1.
 */
using System;
using Boo.Lang.Runtime;
using Boo.Lang;
using Boo.Lang.Builtins;
[Serializable()]
public class MirZoneLoader : UnityEngine.MonoBehaviour
{
	public virtual void  OnTriggerExit(UnityEngine.Collider objetInfo)
	{
		if (objetInfo.gameObject.tag == "etoile")
		{
			UnityEngine.Application.LoadLevel("arab_mir2");
		}
	}
	public virtual void  OnTriggerEnter(UnityEngine.Collider objetInfo)
	{
		if (objetInfo.gameObject.tag == "etoile2")
		{
			UnityEngine.Application.LoadLevel("arab_w1");
		}
	}
	public virtual void  Main()
	{
	}
}
