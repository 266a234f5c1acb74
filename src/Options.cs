/// <summary>
/// Holds the language order saved under the "Language" pref: the same 0 to 9 order that
/// DataManager.CheckLanguage writes and the text tables' columns follow (EN, KO, JP, CN, TI, IN,
/// RU, VI, PO, GE).
/// </summary>
public class Options
{
	public enum kLanguages
	{
		en,		// 0 English
		ko,		// 1 Korean
		cjk,	// 2 Japanese
		zh,		// 3 Chinese
		zht,	// 4 Thai
		hiIN,	// 5 Indonesian
		ru,		// 6 Russian
		vi,		// 7 Vietnamese
		pt,		// 8 Portuguese
		de,		// 9 German
	}
}
