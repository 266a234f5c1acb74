/// <summary>
/// Links the options screen opens (review, Facebook, Naver community, more games). They are left
/// empty here: set them to the game's own pages before a release.
/// </summary>
public class Global_GameData
{
	public static Global_GameData instance = new Global_GameData();

	public string URL_REVIEW = string.Empty;
	public string URL_FACEBOOK = string.Empty;
	public string URL_NAVER = string.Empty;
	public string URL_MOREGAMES = string.Empty;
}
