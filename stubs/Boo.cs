// Stand-in for the runtimes of the converted scripts: Boo's RuntimeServices (the dynamic `+`,
// unboxing, equality and coercion that UnityScript compiled to) and UnityScript's Array (a
// JavaScript-style list). Written from how the scripts use them; not the original libraries.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		static bool IsNumber(object o) { return o is int || o is float || o is double || o is long || o is short || o is byte; }

		static string Text(object o)
		{
			return o is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : Convert.ToString(o);
		}

		// `a + b` as UnityScript reads it: text when either side is text, otherwise a number.
		public static object op_Addition(object lhs, object rhs)
		{
			if (lhs is string || rhs is string || lhs is char || rhs is char) return Text(lhs) + Text(rhs);
			if (lhs is int a && rhs is int b) return a + b;
			if (IsNumber(lhs) && IsNumber(rhs))
			{
				if (lhs is double || rhs is double) return Convert.ToDouble(lhs) + Convert.ToDouble(rhs);
				return Convert.ToSingle(lhs) + Convert.ToSingle(rhs);
			}
			// In this stub, operands that are neither text nor the listed number types throw, even
			// when their type defines its own + operator (Vector3, for example), unlike Boo's
			// runtime, which looks up and calls such an operator.
			throw new InvalidOperationException("operator + is not defined for " + lhs + " and " + rhs);
		}
		public static string op_Addition(string lhs, object rhs) { return lhs + Text(rhs); }
		public static string op_Addition(object lhs, string rhs) { return Text(lhs) + rhs; }
		public static string op_Addition(string lhs, string rhs) { return lhs + rhs; }

		public static int UnboxInt32(object value) { return Convert.ToInt32(value, CultureInfo.InvariantCulture); }
		public static float UnboxSingle(object value) { return Convert.ToSingle(value, CultureInfo.InvariantCulture); }

		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs == null || rhs == null) return lhs == rhs;
			if (IsNumber(lhs) && IsNumber(rhs)) return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
			return lhs.Equals(rhs);
		}

		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value)) return value;
			if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(toType)) return Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);
			throw new InvalidCastException("Cannot convert " + value.GetType().Name + " to " + toType.Name);
		}
	}
}

namespace UnityScript.Lang
{
	public class Array : IEnumerable
	{
		readonly List<object> items = new List<object>();

		public Array() { }
		public static implicit operator Array(System.Array values)
		{
			var a = new Array();
			foreach (var v in values) a.items.Add(v);
			return a;
		}

		public int length { get { return items.Count; } }
		public object this[int index]
		{
			get { return items[index]; }
			set { while (items.Count <= index) items.Add(null); items[index] = value; }
		}

		public int Count { get { return items.Count; } }
		public int Push(object value) { items.Add(value); return items.Count; }
		public int Add(object value) { return Push(value); }
		public object Pop() { object last = items[items.Count - 1]; items.RemoveAt(items.Count - 1); return last; }
		public object Shift() { object first = items[0]; items.RemoveAt(0); return first; }
		public void Clear() { items.Clear(); }
		public void Reverse() { items.Reverse(); }
		public void Sort() { items.Sort(Comparer<object>.Default); }
		public string Join(string separator)
		{
			var parts = new string[items.Count];
			for (int i = 0; i < parts.Length; i++) parts[i] = Convert.ToString(items[i], CultureInfo.InvariantCulture);
			return string.Join(separator, parts);
		}
		public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
	}
}

// Three scripts import this namespace and use nothing of it; a namespace needs a type to exist.
namespace Boo.Lang.Runtime.DynamicDispatching { public delegate object Dispatcher(object target, object[] args); }
