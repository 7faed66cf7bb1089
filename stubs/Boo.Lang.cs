// Stand-in for the Boo language's runtime (Boo.Lang), not the library itself: only the member that
// Garage.cs calls.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, string rhs) => lhs + rhs;
	}
}
