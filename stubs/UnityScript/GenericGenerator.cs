// Stand-in for the UnityScript/Boo runtime (Boo.Lang), written for this game's build.
using System.Collections;
using System.Collections.Generic;

namespace Boo.Lang
{
	/// <summary>
	/// Base of the classes UnityScript generates for a function that yields: the sequence
	/// hands out a fresh enumerator each time.
	/// </summary>
	public abstract class GenericGenerator<T> : IEnumerable<T>
	{
		public abstract IEnumerator<T> GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
