// Stand-in for the UnityScript/Boo runtime (UnityScript.Lang), written for this game's build.
using System.Collections;
using System.Collections.Generic;

namespace UnityScript.Lang
{
	/// <summary>
	/// UnityScript's growable array of objects. Setting an index at or past the end grows it,
	/// filling any gap with null.
	/// </summary>
	public class Array : IEnumerable
	{
		private readonly List<object> items = new List<object>();

		public Array()
		{
		}

		public int length
		{
			get { return items.Count; }
		}

		public object this[int index]
		{
			get { return items[index]; }
			set
			{
				while (items.Count <= index)
				{
					items.Add(null);
				}
				items[index] = value;
			}
		}

		public IEnumerator GetEnumerator()
		{
			return items.GetEnumerator();
		}

		/// <summary>Copies the elements of a .NET array, e.g. the Component[] of GetComponentsInChildren.</summary>
		public static implicit operator Array(System.Array array)
		{
			if (array == null)
			{
				return null;
			}
			Array result = new Array();
			foreach (object item in array)
			{
				result.items.Add(item);
			}
			return result;
		}
	}
}
