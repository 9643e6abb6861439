// Stand-in for Boo.Lang.Runtime, the runtime of the Boo script language: only the member that
// LiveMenu calls. No package registry serves it.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// Boo's == : null equals null, anything else compares with Equals.
		public static bool EqualityOperator(object lhs, object rhs)
		{
			return lhs == null ? rhs == null : lhs.Equals(rhs);
		}
	}
}
