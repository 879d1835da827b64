// Stand-in for UnityScript's runtime library (UnityScript.Lang), which NuGet does not serve: only the
// member the scripts call.
using System;

namespace UnityScript.Lang
{
	/// <summary>
	/// UnityScript's extension members, as the compiled scripts call them.
	/// </summary>
	public static class Extensions
	{
		/// <summary>
		/// The array's length.
		/// </summary>
		public static int get_length(Array array)
		{
			return array.Length;
		}
	}
}
