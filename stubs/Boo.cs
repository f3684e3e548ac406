// Stand-in for the Boo runtime (Boo.Lang.Runtime), which NuGet does not serve: the string joins that
// the scripts, converted from UnityScript, call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}

		public static string op_Addition(object lhs, string rhs)
		{
			return lhs + rhs;
		}
	}
}
