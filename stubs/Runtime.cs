// Replacements for the runtime of UnityScript, the language GameManager.cs was written in before it was decompiled, and of Boo, which UnityScript is built on:
// UnityScript.Lang.Array and RuntimeServices.Coerce, with only the members that GameManager.cs calls.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityScript.Lang
{
	public class Array
	{
		private List<object> items = new List<object>();

		public int length
		{
			get { return this.items.Count; }
		}

		// Setting past the end grows the array, the new entries between left null.
		public object this[int index]
		{
			get { return this.items[index]; }
			set
			{
				while (this.items.Count <= index)
				{
					this.items.Add(null);
				}
				this.items[index] = value;
			}
		}

		public static implicit operator Array(System.Array array)
		{
			Array result = new Array();
			foreach (object item in array)
			{
				result.items.Add(item);
			}
			return result;
		}
	}
}

namespace Boo.Lang.Runtime
{
	public class RuntimeServices
	{
		public static object Coerce(object value, Type toType)
		{
			// Convert.ChangeType handles only IConvertible values, while Boo's Coerce also tries
			// user-defined implicit conversions.
			return Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);
		}
	}
}
