// Stand-in for UnityScript's Array (UnityScript.Lang) and Boo's RuntimeServices.UnboxInt32: the
// members the scripts call, written from their callers.
using System.Collections.Generic;

namespace UnityScript.Lang
{
	/// <summary>
	/// A list of any values, made from a .NET array.
	/// </summary>
	public class Array
	{
		readonly List<object> items = new List<object>();

		public Array(System.Array values)
		{
			foreach (object value in values)
				items.Add(value);
		}

		public static implicit operator Array(System.Array values)
		{
			return new Array(values);
		}

		public object this[int index]
		{
			get { return items[index]; }
		}

		public int length
		{
			get { return items.Count; }
		}

		public void Add(object value)
		{
			items.Add(value);
		}

		/// <summary>
		/// Takes every entry equal to the value out; a value that is not there changes nothing.
		/// </summary>
		public void Remove(object value)
		{
			items.RemoveAll(item => Equals(item, value));
		}
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static int UnboxInt32(object value)
		{
			return System.Convert.ToInt32(value);
		}
	}
}
