// Stand-in for the UnityScript and Boo runtime helpers that the decompiled scripts call.
using System;
using System.Collections;

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		public static IEnumerator GetEnumerator(object obj) { return ((IEnumerable)obj).GetEnumerator(); }

		// Writes a changed value-type item back into the list being walked; the scripts walk only classes, which need nothing.
		public static void Update(IEnumerator e, object newValue) { }
	}

	public static class UnityBuiltins
	{
		public static int parseInt(double value) { return (int)value; }
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static object op_Addition(object left, object right) { return string.Concat(left, right); }
		public static object Coerce(object value, Type toType) { return toType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, toType); }
		public static bool EqualityOperator(object left, object right) { return Equals(left, right); }
	}
}
