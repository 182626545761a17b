/// <summary>
/// Holds the build date as a fixed string in one public static field.
/// </summary>
public class BuildDate
{
	public BuildDate()
	{
	}

	public static string _strBuildDate = "25.08.2020";
}
