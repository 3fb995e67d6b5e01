// Stand-in for Boo's runtime (Boo.Lang), which NuGet does not serve: only the operator that src/Runner.cs calls.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>
		/// Boo's dynamic "+" of a number and a string: the two joined as text, e.g. 140 and "%" give "140%".
		/// </summary>
		public static string op_Addition(int left, string right)
		{
			return $"{left}{right}";
		}
	}
}
