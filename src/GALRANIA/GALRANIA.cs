namespace GALRANIA
{
	// Only gives the namespace a type, for the `using GALRANIA;` lines.
	internal static class Placeholder
	{
	}
}
