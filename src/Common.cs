/// <summary>
/// Build-wide values; the options screen shows strVersion.
/// </summary>
public class Common
{
	public static string strVersion = "1.0";
}
