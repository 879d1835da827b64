// Stand-in for Boo's runtime library (Boo.Lang.Runtime), which NuGet does not serve: only the member
// the scripts call.
namespace Boo.Lang.Runtime
{
	/// <summary>
	/// Boo's operators, as the compiled scripts call them.
	/// </summary>
	public static class RuntimeServices
	{
		/// <summary>
		/// The string followed by the value's text.
		/// </summary>
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}
	}
}
