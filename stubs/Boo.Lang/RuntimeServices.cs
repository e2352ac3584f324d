// Stand-in for Boo's runtime (Boo.Lang): the one member that the scripts converted from Boo call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// Boo's string + anything: the string followed by the object's text.
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}
	}
}
