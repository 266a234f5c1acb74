/// <summary>
/// Links the options screen opens (review, Facebook, Naver community, more games). The review
/// link is empty and the others open the service's front page: set them to the game's own pages
/// before a release.
/// </summary>
public class Global_GameData
{
	public static Global_GameData instance = new Global_GameData();

	public string URL_REVIEW = string.Empty;
	public string URL_FACEBOOK = "https://www.facebook.com/";
	public string URL_NAVER = "https://www.naver.com/";
	public string URL_MOREGAMES = "https://play.google.com/store/apps";
}
