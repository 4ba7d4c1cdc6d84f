// Stand-in for the UnityScript and Boo runtime helpers that the decompiled scripts call.
namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static int parseInt(double value) { return (int)value; }
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>
		/// This stub always concatenates, unlike Boo, which adds numeric operands.
		/// </summary>
		public static object op_Addition(object left, object right) { return string.Concat(left, right); }
	}
}
