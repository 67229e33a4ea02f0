// Stand-in for the UnityScript/Boo runtime (UnityScript.Lang), written for this game's build.
using System;
using Boo.Lang.Runtime;

namespace UnityScript.Lang
{
	/// <summary>Late binding as UnityScript compiles it for untyped variables.</summary>
	public static class UnityRuntimeServices
	{
		/// <summary>Reads the field or property <paramref name="name"/> of target, public or not.</summary>
		public static object GetProperty(object target, string name)
		{
			return RuntimeServices.GetProperty(target, name);
		}

		/// <summary>
		/// Calls the method <paramref name="name"/> on target, or a static method when target is a
		/// Type. scriptBaseType names the scripts' base class (MonoBehaviour); the calls of this
		/// game need nothing from it.
		/// </summary>
		public static object Invoke(object target, string name, object[] args, Type scriptBaseType)
		{
			return RuntimeServices.Invoke(target, name, args);
		}
	}
}
