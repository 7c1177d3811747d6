/// <summary>
/// Sets AppTitle once by looking up a fixed key through RuntimeGuard.bb.
/// </summary>
internal static class StringConstants
{
	public static string AppTitle = RuntimeGuard.bb(-331501848);
}
