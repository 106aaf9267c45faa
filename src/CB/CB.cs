namespace CB
{
	// Only gives the namespace a type, for the `using CB;` lines.
	internal static class Placeholder
	{
	}
}
