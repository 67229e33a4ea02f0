using System;
using Boo.Lang.Runtime;
using Boo.Lang;
using Boo.Lang.Builtins;
[Serializable()]
public class vache_c : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject moncode;
	/// <summary>
	/// Sets crazy.CodeValue in Awake so the value is in place before any Start method runs.
	/// </summary>
	public virtual void  Awake()
	{
		((crazy) moncode.GetComponent(typeof(crazy))).CodeValue = 2;
	}
	public virtual void  Update()
	{
	}
	public virtual void  Main()
	{
	}
}
