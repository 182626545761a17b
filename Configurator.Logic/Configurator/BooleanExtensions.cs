/// <summary>
/// Renders a bool as the text "1" for true and "0" for false.
/// </summary>
public static class BooleanExtensions
{
	public static string ToString01(this bool value)
	{
		return value ? "1" : "0";
	}
}
