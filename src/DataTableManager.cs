/*
 * Loads the game's reference tables from CSV text into integer-keyed dictionaries and serves
 * localized strings from them through the static Instance that Awake sets. Start calls Initialize.
 * Initialize hands each TextAsset to MADUtils.CSVLoad along with one of the AddDictionary methods,
 * and that callback turns each string array it receives into one typed entry keyed by the first
 * column. When Down_By_Server is set, the main stage table and the four adventure tables are
 * instead fetched as CSV exports of online spreadsheets by coroutines. Each export is parsed with
 * MADUtils.CSVLoad_Text once its download finishes, so those dictionaries stay empty until then.
 * The three text lookups read the saved language from PlayerPrefs and fall back to the English
 * column when that language's toggle is off.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Intended as one object in the scene: each instance's Awake overwrites Instance, so with two
/// instances, callers going through Instance see only the dictionaries of whichever ran Awake last.
/// </summary>
public class DataTableManager : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake and not reset afterwards; it is null until that Awake has run.
    /// </summary>
    public static DataTableManager Instance;

    /// <summary>
    /// Local CSV sources assigned in the inspector; Initialize passes each one to MADUtils.CSVLoad
    /// with its matching AddDictionary callback.
    /// </summary>
    public TextAsset csv_Language;
    public TextAsset csv_InforText;
    public TextAsset csv_Mergemon;
    public TextAsset csv_Skin;
    public TextAsset csv_Skin_Collect;
    public TextAsset csv_Magicshop;
    public TextAsset csv_Rune;
    public TextAsset csv_Name;
    /// <summary>
    /// csv_Stage and csv_Adv_0 to csv_Adv_4 are read only when Down_By_Server is false, while
    /// csv_Stage_2 to csv_Stage_5 are read in every case.
    /// </summary>
    public TextAsset csv_Stage;
    public TextAsset csv_Stage_2;
    public TextAsset csv_Stage_3;
    public TextAsset csv_Stage_4;
    public TextAsset csv_Stage_5;
    public TextAsset csv_Adv_0;
    public TextAsset csv_Adv_1;
    public TextAsset csv_Adv_2;
    public TextAsset csv_Adv_4;

    /// <summary>
    /// Per-language switches checked by GetLanguage_Int and the three text lookups; a false value
    /// makes them use English in place of that language.
    /// </summary>
    public bool EN;
    public bool KR;
    public bool JP;
    public bool CN;
    public bool TI;
    public bool IN;
    public bool RU;
    public bool VI;
    public bool PO;
    public bool GE;

    /// <summary>
    /// Chooses the source for refStage and refAdv_0, _1, _2 and _4 in Initialize: false reads the
    /// bundled TextAssets, true starts the downloads in Set_Download_Stage instead.
    /// </summary>
    public bool Down_By_Server = false;
    /// <summary>
    /// Holds a spreadsheet document id, not a full address; Set_Download_Stage inserts it twice
    /// into the CSV export address, once in the path and once as the id parameter.
    /// </summary>
    public string URL_GSHEET_STAGE_WAVE;
    /// <summary>
    /// Holds the built export address; it is written only in Set_Download_Stage and passed straight
    /// to the coroutine.
    /// </summary>
    string url_intostring_Stage_WAVE;

    /// <summary>
    /// Same role as URL_GSHEET_STAGE_WAVE for the adventure tables, each paired with its own
    /// private field for the built address.
    /// </summary>
    public string URL_GSHEET_STAGE_ADV_0;
    string url_intostring_Stage_ADV_0;
    public string URL_GSHEET_STAGE_ADV_1;
    string url_intostring_Stage_ADV_1;
    public string URL_GSHEET_STAGE_ADV_2;
    string url_intostring_Stage_ADV_2;
    public string URL_GSHEET_STAGE_ADV_4;
    string url_intostring_Stage_ADV_4;

    /// <summary>
    /// Every table is created empty here, so none is ever null; each is filled by its AddDictionary
    /// callback, keyed by the integer in column 0 of a row, and a lookup made before loading finds
    /// nothing.
    /// </summary>
    public Dictionary<int, RefMergemon> refMergemon = new Dictionary<int, RefMergemon>();
    public Dictionary<int, RefSkin> refSkin = new Dictionary<int, RefSkin>();
    public Dictionary<int, RefSkinCollect> refSkinCollect = new Dictionary<int, RefSkinCollect>();
    public Dictionary<int, RefRune> refRune = new Dictionary<int, RefRune>();
    public Dictionary<int, RefMagicshop> refMagicshop = new Dictionary<int, RefMagicshop>();
    /// <summary>
    /// refStage is filled by either the local or the downloaded path, whereas refStage_2 to
    /// refStage_5 share its row type and layout but always come from local assets.
    /// </summary>
    public Dictionary<int, RefStage> refStage = new Dictionary<int, RefStage>();
    public Dictionary<int, RefStage> refStage_2 = new Dictionary<int, RefStage>();
    public Dictionary<int, RefStage> refStage_3 = new Dictionary<int, RefStage>();
    public Dictionary<int, RefStage> refStage_4 = new Dictionary<int, RefStage>();
    public Dictionary<int, RefStage> refStage_5 = new Dictionary<int, RefStage>();
    /// <summary>
    /// Each adventure table has its own row type because their trailing columns differ; see the
    /// matching AddDictionary methods.
    /// </summary>
    public Dictionary<int, RefAdv_0> refAdv_0 = new Dictionary<int, RefAdv_0>();
    public Dictionary<int, RefAdv_1> refAdv_1 = new Dictionary<int, RefAdv_1>();
    public Dictionary<int, RefAdv_2> refAdv_2 = new Dictionary<int, RefAdv_2>();
    public Dictionary<int, RefAdv_4> refAdv_4 = new Dictionary<int, RefAdv_4>();
    /// <summary>
    /// Localized text tables: one entry per text id, holding one string per language column.
    /// </summary>
    public Dictionary<int, RefLanguage> refLanguage = new Dictionary<int, RefLanguage>();
    public Dictionary<int, RefInforText> refInforText = new Dictionary<int, RefInforText>();
    public Dictionary<int, RefDataText> refDataText = new Dictionary<int, RefDataText>();

    /// <summary>
    /// Builds one export address per online table and starts a download coroutine for each. The
    /// five run concurrently, so they can finish in any order and only on frames after Initialize
    /// has returned.
    /// </summary>
    private void Set_Download_Stage()
    {
        // The gid parameter selects a single tab inside the spreadsheet document; each table uses
        // its own fixed tab value written into the address.
        url_intostring_Stage_WAVE = "https://docs.google.com/spreadsheets/u/0/d/" + URL_GSHEET_STAGE_WAVE + "/export?format=csv&id=" + URL_GSHEET_STAGE_WAVE + "&gid=1818890117";
        // StartCoroutine receives the method name as a string, and Unity resolves it at runtime.
        // Renaming GetSheet_down_stage_wave without updating this string still compiles, but the
        // download then never starts.
        StartCoroutine("GetSheet_down_stage_wave", url_intostring_Stage_WAVE);

        url_intostring_Stage_ADV_0 = "https://docs.google.com/spreadsheets/u/0/d/" + URL_GSHEET_STAGE_ADV_0 + "/export?format=csv&id=" + URL_GSHEET_STAGE_ADV_0 + "&gid=587383271";
        StartCoroutine("GetSheet_down_ADV_0", url_intostring_Stage_ADV_0);

        url_intostring_Stage_ADV_1 = "https://docs.google.com/spreadsheets/u/0/d/" + URL_GSHEET_STAGE_ADV_1 + "/export?format=csv&id=" + URL_GSHEET_STAGE_ADV_1 + "&gid=1284350090";
        StartCoroutine("GetSheet_down_ADV_1", url_intostring_Stage_ADV_1);

        url_intostring_Stage_ADV_2 = "https://docs.google.com/spreadsheets/u/0/d/" + URL_GSHEET_STAGE_ADV_2 + "/export?format=csv&id=" + URL_GSHEET_STAGE_ADV_2 + "&gid=896790035";
        StartCoroutine("GetSheet_down_ADV_2", url_intostring_Stage_ADV_2);

        url_intostring_Stage_ADV_4 = "https://docs.google.com/spreadsheets/u/0/d/" + URL_GSHEET_STAGE_ADV_4 + "/export?format=csv&id=" + URL_GSHEET_STAGE_ADV_4 + "&gid=1178957542";
        StartCoroutine("GetSheet_down_ADV_4", url_intostring_Stage_ADV_4);
    }

    //스테이지 온라인 다운로드로 변경
    public IEnumerator GetSheet_down_stage_wave(string url)
    {
        // Yielding the WWW object suspends the coroutine until the request completes; after that,
        // text holds the response body.
        WWW webURL = new WWW(url);
        yield return webURL;

        // An empty body counts as failure: only a log line is written, and refStage is left
        // untouched, which in the Down_By_Server path means it stays empty.
        if (webURL.text == string.Empty)
        {
            Debug.Log("ERROR DOWN STAGE");
        }
        else
        {
            // Parses the downloaded CSV with the same row callback used for the bundled csv_Stage,
            // so the online sheet must have the same column layout.
            MADUtils.CSVLoad_Text(webURL.text, AddDictionaryRefStage);
        }
    }

    /// <summary>
    /// Same flow as GetSheet_down_stage_wave, but fills refAdv_0 with rows in the layout read by
    /// AddDictionaryRefAdv_0.
    /// </summary>
    public IEnumerator GetSheet_down_ADV_0(string url)
    {
        WWW webURL = new WWW(url);
        yield return webURL;

        if (webURL.text == string.Empty)
        {
            // All five download coroutines log this same message, so the log alone does not say
            // which table failed.
            Debug.Log("ERROR DOWN STAGE");
        }
        else
        {
            // The downloaded sheet needs the 25-column layout expected by AddDictionaryRefAdv_0.
            MADUtils.CSVLoad_Text(webURL.text, AddDictionaryRefAdv_0);
        }
    }

    /// <summary>
    /// Same flow again, filling refAdv_1.
    /// </summary>
    public IEnumerator GetSheet_down_ADV_1(string url)
    {
        WWW webURL = new WWW(url);
        yield return webURL;

        if (webURL.text == string.Empty)
        {
            Debug.Log("ERROR DOWN STAGE");
        }
        else
        {
            // The downloaded sheet needs the 24-column layout read by AddDictionaryRefAdv_1.
            MADUtils.CSVLoad_Text(webURL.text, AddDictionaryRefAdv_1);
        }
    }

    /// <summary>
    /// Same flow again, filling refAdv_2.
    /// </summary>
    public IEnumerator GetSheet_down_ADV_2(string url)
    {
        WWW webURL = new WWW(url);
        yield return webURL;

        if (webURL.text == string.Empty)
        {
            Debug.Log("ERROR DOWN STAGE");
        }
        else
        {
            // Uses the same 24-column layout as the refAdv_1 sheet.
            MADUtils.CSVLoad_Text(webURL.text, AddDictionaryRefAdv_2);
        }
    }

    /// <summary>
    /// Same flow again, filling refAdv_4.
    /// </summary>
    public IEnumerator GetSheet_down_ADV_4(string url)
    {
        WWW webURL = new WWW(url);
        yield return webURL;

        if (webURL.text == string.Empty)
        {
            Debug.Log("ERROR DOWN STAGE");
        }
        else
        {
            // This sheet has no item column, so its gold value sits in column 19, as
            // AddDictionaryRefAdv_4 expects.
            MADUtils.CSVLoad_Text(webURL.text, AddDictionaryRefAdv_4);
        }
    }

    /// <summary>
    /// Unity calls Awake before this component's Start, so Instance is reachable from other
    /// scripts' Start. Whether the tables are filled by then depends on whether this Start has
    /// already run.
    /// </summary>
    void Awake()
    {
        Instance = this;
    }

    // Use this for initialization
    void Start()
    {
        // The tables are filled here rather than in Awake, so code running in other Awake methods
        // sees empty dictionaries.
        Initialize();
    }

    /// <summary>
    /// Fills the tables in a fixed sequence. If an exception escapes any CSVLoad call, such as one
    /// from a duplicate id or a non-numeric cell, the tables later in this list stay empty.
    /// </summary>
    void Initialize()
    {
        MADUtils.CSVLoad(csv_Language, AddDictionaryRefLanguage);
        MADUtils.CSVLoad(csv_InforText, AddDictionaryRefInforText);
        MADUtils.CSVLoad(csv_Mergemon, AddDictionaryRefMergemon);
        MADUtils.CSVLoad(csv_Name, AddDictionaryRefDataText);
        MADUtils.CSVLoad(csv_Skin, AddDictionaryRefSkin);
        MADUtils.CSVLoad(csv_Rune, AddDictionaryRefRune);
        MADUtils.CSVLoad(csv_Skin_Collect, AddDictionaryRefSkinCollect);
        MADUtils.CSVLoad(csv_Magicshop, AddDictionaryRefMagicshop);
        // Only refStage and refAdv_0, _1, _2 and _4 switch source on this flag; the text, unit,
        // skin, rune, shop and later stage tables always load locally.
        if (Down_By_Server == false)
        {
            MADUtils.CSVLoad(csv_Stage, AddDictionaryRefStage);
            MADUtils.CSVLoad(csv_Adv_0, AddDictionaryRefAdv_0);
            MADUtils.CSVLoad(csv_Adv_1, AddDictionaryRefAdv_1);
            MADUtils.CSVLoad(csv_Adv_2, AddDictionaryRefAdv_2);
            MADUtils.CSVLoad(csv_Adv_4, AddDictionaryRefAdv_4);
        }
        else
        {
            // Only starts the coroutines; the dictionaries they fill are populated on later
            // frames.
            Set_Download_Stage();
        }
        MADUtils.CSVLoad(csv_Stage_2, AddDictionaryRefStage_2);
        MADUtils.CSVLoad(csv_Stage_3, AddDictionaryRefStage_3);
        MADUtils.CSVLoad(csv_Stage_4, AddDictionaryRefStage_4);
        MADUtils.CSVLoad(csv_Stage_5, AddDictionaryRefStage_5);
        // Logged right after the local loads, so with Down_By_Server on it appears before the
        // downloaded tables are ready.
        Debug.Log("csv...LOAD done");
    }

    /// <summary>
    /// Maps a language code to the code actually used for text. A listed language whose toggle is
    /// false becomes en; any other input is returned unchanged, including codes not listed in the
    /// switch. Example: ko with KR false returns en; ko with KR true returns ko.
    /// </summary>
    public int GetLanguage_Int(int now_int_)
    {
        int result = now_int_;
        switch (now_int_)
        {
            // en has no toggle check and always passes through.
            case (int)Options.kLanguages.en:
                result = now_int_;
                break;
            case (int)Options.kLanguages.ko:
                if (KR == false)
                    result = (int)Options.kLanguages.en;
                break;
            case (int)Options.kLanguages.cjk:
                if (JP == false)
                    result = (int)Options.kLanguages.en;
                break;
            case (int)Options.kLanguages.zh:
                if (CN == false)
                    result = (int)Options.kLanguages.en;
                break;
            case (int)Options.kLanguages.zht:
                if (TI == false)
                    result = (int)Options.kLanguages.en;
                break;
            case (int)Options.kLanguages.hiIN:
                if (IN == false)
                    result = (int)Options.kLanguages.en;
                break;
            case (int)Options.kLanguages.ru:
                if (RU == false)
                    result = (int)Options.kLanguages.en;
                break;
            case (int)Options.kLanguages.vi:
                if (VI == false)
                    result = (int)Options.kLanguages.en;
                break;
            case (int)Options.kLanguages.pt:
                if (PO == false)
                    result = (int)Options.kLanguages.en;
                break;
            case (int)Options.kLanguages.de:
                if (GE == false)
                    result = (int)Options.kLanguages.en;
                break;
        }
        return result;
    }

    /// <summary>
    /// Returns the refLanguage entry for l_num in the language saved under the PlayerPrefs key
    /// Language, or its English text when that language is switched off. If the stored value
    /// matches no case, the result stays string.Empty. An l_num absent from refLanguage throws
    /// KeyNotFoundException, which also happens when the table has not loaded yet.
    /// </summary>
    public string GetLanguageData(int l_num)
    {
        string result = string.Empty;
        // The preference is read on every call, so a language change takes effect on the next
        // lookup without reloading any table; PlayerPrefs.GetInt yields 0 when the key has never
        // been saved.
        switch (PlayerPrefs.GetInt("Language"))
        {
            case (int)Options.kLanguages.en:
                // Indexes the dictionary directly, so an unknown id throws rather than returning
                // an empty string.
                result = refLanguage[l_num].EN;
                break;
            // Example: with Language saved as ko and KR false, this case returns the EN column of
            // the same row.
            case (int)Options.kLanguages.ko:
                if (KR == true)
                    result = refLanguage[l_num].KO;
                else
                    result = refLanguage[l_num].EN;
                break;
            case (int)Options.kLanguages.cjk:
                if (JP == true)
                    result = refLanguage[l_num].JP;
                else
                    result = refLanguage[l_num].EN;
                break;
            case (int)Options.kLanguages.zh:
                if (CN == true)
                    result = refLanguage[l_num].CN;
                else
                    result = refLanguage[l_num].EN;
                break;
            case (int)Options.kLanguages.zht:
                if (TI == true)
                    result = refLanguage[l_num].TI;
                else
                    result = refLanguage[l_num].EN;
                break;
            case (int)Options.kLanguages.hiIN:
                if (IN == true)
                    result = refLanguage[l_num].IN;
                else
                    result = refLanguage[l_num].EN;
                break;
            case (int)Options.kLanguages.ru:
                if (RU == true)
                    result = refLanguage[l_num].RU;
                else
                    result = refLanguage[l_num].EN;
                break;
            case (int)Options.kLanguages.vi:
                if (VI == true)
                    result = refLanguage[l_num].VI;
                else
                    result = refLanguage[l_num].EN;
                break;
            case (int)Options.kLanguages.pt:
                if (PO == true)
                    result = refLanguage[l_num].PO;
                else
                    result = refLanguage[l_num].EN;
                break;
            case (int)Options.kLanguages.de:
                if (GE == true)
                    result = refLanguage[l_num].GE;
                else
                    result = refLanguage[l_num].EN;
                break;
        }

        return result;
    }

    /// <summary>
    /// Same selection rules as GetLanguageData, applied to refInforText, whose ids come from the
    /// csv_InforText rows.
    /// </summary>
    public string GetInfortextData(int l_num)
    {
        string result = string.Empty;
        // Reads the saved language on each call, just as GetLanguageData does, so both lookups
        // always agree on the language.
        switch (PlayerPrefs.GetInt("Language"))
        {
            case (int)Options.kLanguages.en:
                result = refInforText[l_num].EN;
                break;
            case (int)Options.kLanguages.ko:
                if (KR == true)
                    result = refInforText[l_num].KO;
                else
                    result = refInforText[l_num].EN;
                break;
            case (int)Options.kLanguages.cjk:
                if (JP == true)
                    result = refInforText[l_num].JP;
                else
                    result = refInforText[l_num].EN;
                break;
            case (int)Options.kLanguages.zh:
                if (CN == true)
                    result = refInforText[l_num].CN;
                else
                    result = refInforText[l_num].EN;
                break;
            case (int)Options.kLanguages.zht:
                if (TI == true)
                    result = refInforText[l_num].TI;
                else
                    result = refInforText[l_num].EN;
                break;
            case (int)Options.kLanguages.hiIN:
                if (IN == true)
                    result = refInforText[l_num].IN;
                else
                    result = refInforText[l_num].EN;
                break;
            case (int)Options.kLanguages.ru:
                if (RU == true)
                    result = refInforText[l_num].RU;
                else
                    result = refInforText[l_num].EN;
                break;
            case (int)Options.kLanguages.vi:
                if (VI == true)
                    result = refInforText[l_num].VI;
                else
                    result = refInforText[l_num].EN;
                break;
            case (int)Options.kLanguages.pt:
                if (PO == true)
                    result = refInforText[l_num].PO;
                else
                    result = refInforText[l_num].EN;
                break;
            case (int)Options.kLanguages.de:
                if (GE == true)
                    result = refInforText[l_num].GE;
                else
                    result = refInforText[l_num].EN;
                break;

        }
        return result;
    }

    /// <summary>
    /// Same selection rules, applied to refDataText, which is filled from csv_Name.
    /// </summary>
    public string GetData_Name(int l_num)
    {
        string result = string.Empty;
        // Missing ids throw here too, since the dictionary is indexed directly in every case.
        switch (PlayerPrefs.GetInt("Language"))
        {
            case (int)Options.kLanguages.en:
                result = refDataText[l_num].EN;
                break;
            case (int)Options.kLanguages.ko:
                if (KR == true)
                    result = refDataText[l_num].KO;
                else
                    result = refDataText[l_num].EN;
                break;
            case (int)Options.kLanguages.cjk:
                if (JP == true)
                    result = refDataText[l_num].JP;
                else
                    result = refDataText[l_num].EN;
                break;
            case (int)Options.kLanguages.zh:
                if (CN == true)
                    result = refDataText[l_num].CN;
                else
                    result = refDataText[l_num].EN;
                break;
            case (int)Options.kLanguages.zht:
                if (TI == true)
                    result = refDataText[l_num].TI;
                else
                    result = refDataText[l_num].EN;
                break;
            case (int)Options.kLanguages.hiIN:
                if (IN == true)
                    result = refDataText[l_num].IN;
                else
                    result = refDataText[l_num].EN;
                break;
            case (int)Options.kLanguages.ru:
                if (RU == true)
                    result = refDataText[l_num].RU;
                else
                    result = refDataText[l_num].EN;
                break;
            case (int)Options.kLanguages.vi:
                if (VI == true)
                    result = refDataText[l_num].VI;
                else
                    result = refDataText[l_num].EN;
                break;
            case (int)Options.kLanguages.pt:
                if (PO == true)
                    result = refDataText[l_num].PO;
                else
                    result = refDataText[l_num].EN;
                break;
            case (int)Options.kLanguages.de:
                if (GE == true)
                    result = refDataText[l_num].GE;
                else
                    result = refDataText[l_num].EN;
                break;
        }

        return result;
    }

    /// <summary>
    /// Row callback for csv_Mergemon. Columns 0 to 16 must all exist, or indexing throws
    /// IndexOutOfRangeException; extra columns are ignored. Column 0 is the key, and Dictionary.Add
    /// throws ArgumentException if that id was already added.
    /// </summary>
    void AddDictionaryRefMergemon(string[] str)
    {
        // Convert.ToInt32 throws FormatException on an empty or non-numeric cell, and
        // Convert.ToSingle, used for columns 10 and 11, reads the text with the current culture's
        // number format.
        refMergemon.Add(System.Convert.ToInt32(str[0]), new RefMergemon
        {
            MM_NAME = System.Convert.ToString(str[1]),
            MM_NAME_INT = System.Convert.ToInt32(str[2]),
            MM_STAR = System.Convert.ToInt32(str[3]),
            MM_RARE = System.Convert.ToInt32(str[4]),
            MM_TYPE = System.Convert.ToInt32(str[5]),
            MM_ELEMENTAL = System.Convert.ToInt32(str[6]),
            MM_DAMAGE = System.Convert.ToInt32(str[7]),
            MM_HP = System.Convert.ToInt32(str[8]),
            MM_DEFENSE = System.Convert.ToInt32(str[9]),
            MM_AT_SPEED = System.Convert.ToSingle(str[10]),
            MM_MOVE_SPEED = System.Convert.ToSingle(str[11]),
            MM_SP1_INDEX = System.Convert.ToInt32(str[12]),
            MM_SP1_PERSENT = System.Convert.ToInt32(str[13]),
            MM_SP1_VALUE = System.Convert.ToInt32(str[14]),
            MM_Passive_Effect_Index = System.Convert.ToInt32(str[15]),
            MM_Passive_Effect_Value = System.Convert.ToInt32(str[16])
        });
    }

    /// <summary>
    /// Needs columns 0 to 12; every cell except column 1, which is kept as text, must parse as an
    /// integer.
    /// </summary>
    void AddDictionaryRefSkin(string[] str)
    {
        // Column 2 is an integer separate from the text in column 1, and both are stored.
        refSkin.Add(System.Convert.ToInt32(str[0]), new RefSkin
        {
            S_NAME_STRING = System.Convert.ToString(str[1]),
            S_NAME = System.Convert.ToInt32(str[2]),
            S_STAR = System.Convert.ToInt32(str[3]),
            S_A_DAMAGE = System.Convert.ToInt32(str[4]),
            S_A_HP = System.Convert.ToInt32(str[5]),
            S_A_DEFENSE = System.Convert.ToInt32(str[6]),
            S_A_ATTACK_SPEED = System.Convert.ToInt32(str[7]),
            S_A_GETGOLD = System.Convert.ToInt32(str[8]),
            S_A_GETITEM = System.Convert.ToInt32(str[9]),
            S_SP_INDEX = System.Convert.ToInt32(str[10]),
            S_SP_VALUE = System.Convert.ToInt32(str[11]),
            S_ETC = System.Convert.ToInt32(str[12])
        });
    }

    /// <summary>
    /// Needs columns 0 to 11. Columns 1 and 11 stay strings, so the last cell may hold free text,
    /// while the rest must parse as integers.
    /// </summary>
    void AddDictionaryRefSkinCollect(string[] str)
    {
        refSkinCollect.Add(System.Convert.ToInt32(str[0]), new RefSkinCollect
        {
            S_SCO_NAME_STRING = System.Convert.ToString(str[1]),
            S_SCO_NAME_INT = System.Convert.ToInt32(str[2]),
            S_SCO_S1 = System.Convert.ToInt32(str[3]),
            S_SCO_S2 = System.Convert.ToInt32(str[4]),
            S_SCO_S3 = System.Convert.ToInt32(str[5]),
            S_SCO_S4 = System.Convert.ToInt32(str[6]),
            S_SCO_S5 = System.Convert.ToInt32(str[7]),
            S_SCO_S6 = System.Convert.ToInt32(str[8]),
            S_SCO_SP_INDEX = System.Convert.ToInt32(str[9]),
            S_SCO_SP_VALUE = System.Convert.ToInt32(str[10]),
            S_SCO_ETC = System.Convert.ToString(str[11])
        });
    }

    /// <summary>
    /// Needs columns 0 to 9; column 1 is text, and all others, including both prices in columns 8
    /// and 9, must be integers.
    /// </summary>
    void AddDictionaryRefMagicshop(string[] str)
    {
        refMagicshop.Add(System.Convert.ToInt32(str[0]), new RefMagicshop
        {
            MGS_NAME = System.Convert.ToString(str[1]),
            MGS_NAME_INT = System.Convert.ToInt32(str[2]),
            MGS_IMG_TYPE = System.Convert.ToInt32(str[3]),
            MGS_ITEM_TYPE = System.Convert.ToInt32(str[4]),
            MGS_INDEX = System.Convert.ToInt32(str[5]),
            MGS_NUMB = System.Convert.ToInt32(str[6]),
            MGS_RARE = System.Convert.ToInt32(str[7]),
            PRICE_GOLD = System.Convert.ToInt32(str[8]),
            PRICE_GEM = System.Convert.ToInt32(str[9])
        });
    }

    /// <summary>
    /// Needs columns 0 to 9. Columns 8 and 9 are parsed as float, so they may hold fractions such
    /// as 0.5, while every other column except the text in column 1 must be an integer.
    /// </summary>
    void AddDictionaryRefRune(string[] str)
    {
        refRune.Add(System.Convert.ToInt32(str[0]), new RefRune
        {
            R_NAME_STRING = System.Convert.ToString(str[1]),
            R_NAME = System.Convert.ToInt32(str[2]),
            R_STAR = System.Convert.ToInt32(str[3]),
            R_GRADE = System.Convert.ToInt32(str[4]),
            R_TYPE = System.Convert.ToInt32(str[5]),
            R_AB_INDEX = System.Convert.ToInt32(str[6]),
            R_AB_DEFAULT = System.Convert.ToInt32(str[7]),
            R_AB_UP = System.Convert.ToSingle(str[8]),
            R_MAX_VALUE = System.Convert.ToSingle(str[9])
        });
    }

    /// <summary>
    /// Row callback shared by the bundled csv_Stage and the downloaded stage sheet; it needs
    /// columns 0 to 21, with column 1 as text and the rest integers. Because Add rejects a repeated
    /// key, loading both sources into refStage would throw on the first shared id, and Initialize
    /// picks only one of them.
    /// </summary>
    void AddDictionaryRefStage(string[] str)
    {
        refStage.Add(System.Convert.ToInt32(str[0]), new RefStage
        {

            STAGE_NAME = System.Convert.ToString(str[1]),
            STAGE_LV_B = System.Convert.ToInt32(str[2]),
            STAGE_INDEX_B = System.Convert.ToInt32(str[3]),
            STAGE_LV = System.Convert.ToInt32(str[4]),
            STAGE_M1 = System.Convert.ToInt32(str[5]),
            STAGE_M2 = System.Convert.ToInt32(str[6]),
            STAGE_M3 = System.Convert.ToInt32(str[7]),
            STAGE_M4 = System.Convert.ToInt32(str[8]),
            STAGE_M5 = System.Convert.ToInt32(str[9]),
            STAGE_M6 = System.Convert.ToInt32(str[10]),
            STAGE_M7 = System.Convert.ToInt32(str[11]),
            STAGE_M8 = System.Convert.ToInt32(str[12]),
            STAGE_M9 = System.Convert.ToInt32(str[13]),
            STAGE_M10 = System.Convert.ToInt32(str[14]),
            STAGE_BG_MAP = System.Convert.ToInt32(str[15]),
            STAGE_BG_WEATHER = System.Convert.ToInt32(str[16]),
            STAGE_OBSTACLE = System.Convert.ToInt32(str[17]),
            STAGE_BGM = System.Convert.ToInt32(str[18]),
            STAGE_GETITEM = System.Convert.ToInt32(str[19]),
            STAGE_GETGOLD = System.Convert.ToInt32(str[20]),
            STAGE_GETBONE = System.Convert.ToInt32(str[21])
        });
    }

    /// <summary>
    /// Same 22-column layout as AddDictionaryRefStage, writing into refStage_2; keys only need to
    /// be unique within this one table.
    /// </summary>
    void AddDictionaryRefStage_2(string[] str)
    {
        refStage_2.Add(System.Convert.ToInt32(str[0]), new RefStage
        {

            STAGE_NAME = System.Convert.ToString(str[1]),
            STAGE_LV_B = System.Convert.ToInt32(str[2]),
            STAGE_INDEX_B = System.Convert.ToInt32(str[3]),
            STAGE_LV = System.Convert.ToInt32(str[4]),
            STAGE_M1 = System.Convert.ToInt32(str[5]),
            STAGE_M2 = System.Convert.ToInt32(str[6]),
            STAGE_M3 = System.Convert.ToInt32(str[7]),
            STAGE_M4 = System.Convert.ToInt32(str[8]),
            STAGE_M5 = System.Convert.ToInt32(str[9]),
            STAGE_M6 = System.Convert.ToInt32(str[10]),
            STAGE_M7 = System.Convert.ToInt32(str[11]),
            STAGE_M8 = System.Convert.ToInt32(str[12]),
            STAGE_M9 = System.Convert.ToInt32(str[13]),
            STAGE_M10 = System.Convert.ToInt32(str[14]),
            STAGE_BG_MAP = System.Convert.ToInt32(str[15]),
            STAGE_BG_WEATHER = System.Convert.ToInt32(str[16]),
            STAGE_OBSTACLE = System.Convert.ToInt32(str[17]),
            STAGE_BGM = System.Convert.ToInt32(str[18]),
            STAGE_GETITEM = System.Convert.ToInt32(str[19]),
            STAGE_GETGOLD = System.Convert.ToInt32(str[20]),
            STAGE_GETBONE = System.Convert.ToInt32(str[21])
        });
    }

    /// <summary>
    /// Same 22-column layout, writing into refStage_3.
    /// </summary>
    void AddDictionaryRefStage_3(string[] str)
    {
        refStage_3.Add(System.Convert.ToInt32(str[0]), new RefStage
        {
            STAGE_NAME = System.Convert.ToString(str[1]),
            STAGE_LV_B = System.Convert.ToInt32(str[2]),
            STAGE_INDEX_B = System.Convert.ToInt32(str[3]),
            STAGE_LV = System.Convert.ToInt32(str[4]),
            STAGE_M1 = System.Convert.ToInt32(str[5]),
            STAGE_M2 = System.Convert.ToInt32(str[6]),
            STAGE_M3 = System.Convert.ToInt32(str[7]),
            STAGE_M4 = System.Convert.ToInt32(str[8]),
            STAGE_M5 = System.Convert.ToInt32(str[9]),
            STAGE_M6 = System.Convert.ToInt32(str[10]),
            STAGE_M7 = System.Convert.ToInt32(str[11]),
            STAGE_M8 = System.Convert.ToInt32(str[12]),
            STAGE_M9 = System.Convert.ToInt32(str[13]),
            STAGE_M10 = System.Convert.ToInt32(str[14]),
            STAGE_BG_MAP = System.Convert.ToInt32(str[15]),
            STAGE_BG_WEATHER = System.Convert.ToInt32(str[16]),
            STAGE_OBSTACLE = System.Convert.ToInt32(str[17]),
            STAGE_BGM = System.Convert.ToInt32(str[18]),
            STAGE_GETITEM = System.Convert.ToInt32(str[19]),
            STAGE_GETGOLD = System.Convert.ToInt32(str[20]),
            STAGE_GETBONE = System.Convert.ToInt32(str[21])
        });
    }

    /// <summary>
    /// Same 22-column layout, writing into refStage_4.
    /// </summary>
    void AddDictionaryRefStage_4(string[] str)
    {
        refStage_4.Add(System.Convert.ToInt32(str[0]), new RefStage
        {
            STAGE_NAME = System.Convert.ToString(str[1]),
            STAGE_LV_B = System.Convert.ToInt32(str[2]),
            STAGE_INDEX_B = System.Convert.ToInt32(str[3]),
            STAGE_LV = System.Convert.ToInt32(str[4]),
            STAGE_M1 = System.Convert.ToInt32(str[5]),
            STAGE_M2 = System.Convert.ToInt32(str[6]),
            STAGE_M3 = System.Convert.ToInt32(str[7]),
            STAGE_M4 = System.Convert.ToInt32(str[8]),
            STAGE_M5 = System.Convert.ToInt32(str[9]),
            STAGE_M6 = System.Convert.ToInt32(str[10]),
            STAGE_M7 = System.Convert.ToInt32(str[11]),
            STAGE_M8 = System.Convert.ToInt32(str[12]),
            STAGE_M9 = System.Convert.ToInt32(str[13]),
            STAGE_M10 = System.Convert.ToInt32(str[14]),
            STAGE_BG_MAP = System.Convert.ToInt32(str[15]),
            STAGE_BG_WEATHER = System.Convert.ToInt32(str[16]),
            STAGE_OBSTACLE = System.Convert.ToInt32(str[17]),
            STAGE_BGM = System.Convert.ToInt32(str[18]),
            STAGE_GETITEM = System.Convert.ToInt32(str[19]),
            STAGE_GETGOLD = System.Convert.ToInt32(str[20]),
            STAGE_GETBONE = System.Convert.ToInt32(str[21])
        });
    }

    /// <summary>
    /// Same 22-column layout, writing into refStage_5.
    /// </summary>
    void AddDictionaryRefStage_5(string[] str)
    {
        refStage_5.Add(System.Convert.ToInt32(str[0]), new RefStage
        {
            STAGE_NAME = System.Convert.ToString(str[1]),
            STAGE_LV_B = System.Convert.ToInt32(str[2]),
            STAGE_INDEX_B = System.Convert.ToInt32(str[3]),
            STAGE_LV = System.Convert.ToInt32(str[4]),
            STAGE_M1 = System.Convert.ToInt32(str[5]),
            STAGE_M2 = System.Convert.ToInt32(str[6]),
            STAGE_M3 = System.Convert.ToInt32(str[7]),
            STAGE_M4 = System.Convert.ToInt32(str[8]),
            STAGE_M5 = System.Convert.ToInt32(str[9]),
            STAGE_M6 = System.Convert.ToInt32(str[10]),
            STAGE_M7 = System.Convert.ToInt32(str[11]),
            STAGE_M8 = System.Convert.ToInt32(str[12]),
            STAGE_M9 = System.Convert.ToInt32(str[13]),
            STAGE_M10 = System.Convert.ToInt32(str[14]),
            STAGE_BG_MAP = System.Convert.ToInt32(str[15]),
            STAGE_BG_WEATHER = System.Convert.ToInt32(str[16]),
            STAGE_OBSTACLE = System.Convert.ToInt32(str[17]),
            STAGE_BGM = System.Convert.ToInt32(str[18]),
            STAGE_GETITEM = System.Convert.ToInt32(str[19]),
            STAGE_GETGOLD = System.Convert.ToInt32(str[20]),
            STAGE_GETBONE = System.Convert.ToInt32(str[21])
        });
    }

    /// <summary>
    /// Columns 0 to 20 follow the stage layout, and columns 21 to 24 add four more integer fields,
    /// so each row needs 25 columns.
    /// </summary>
    void AddDictionaryRefAdv_0(string[] str)
    {
        refAdv_0.Add(System.Convert.ToInt32(str[0]), new RefAdv_0
        {
            STAGE_NAME = System.Convert.ToString(str[1]),
            STAGE_LV_B = System.Convert.ToInt32(str[2]),
            STAGE_INDEX_B = System.Convert.ToInt32(str[3]),
            STAGE_LV = System.Convert.ToInt32(str[4]),
            STAGE_M1 = System.Convert.ToInt32(str[5]),
            STAGE_M2 = System.Convert.ToInt32(str[6]),
            STAGE_M3 = System.Convert.ToInt32(str[7]),
            STAGE_M4 = System.Convert.ToInt32(str[8]),
            STAGE_M5 = System.Convert.ToInt32(str[9]),
            STAGE_M6 = System.Convert.ToInt32(str[10]),
            STAGE_M7 = System.Convert.ToInt32(str[11]),
            STAGE_M8 = System.Convert.ToInt32(str[12]),
            STAGE_M9 = System.Convert.ToInt32(str[13]),
            STAGE_M10 = System.Convert.ToInt32(str[14]),
            STAGE_BG_MAP = System.Convert.ToInt32(str[15]),
            STAGE_BG_WEATHER = System.Convert.ToInt32(str[16]),
            STAGE_OBSTACLE = System.Convert.ToInt32(str[17]),
            STAGE_BGM = System.Convert.ToInt32(str[18]),
            STAGE_GETITEM = System.Convert.ToInt32(str[19]),
            STAGE_GETGOLD = System.Convert.ToInt32(str[20]),
            STAGE_TAMING_INDEX = System.Convert.ToInt32(str[21]),
            STAGE_TAMING_PER = System.Convert.ToInt32(str[22]),
            STAGE_BOSS_IMG_INDEX = System.Convert.ToInt32(str[23]),
            STAGE_BOSS_IMG_STAR = System.Convert.ToInt32(str[24])
        });
    }

    /// <summary>
    /// Stage layout through column 20, plus three integer columns 21 to 23, for 24 columns in all;
    /// AddDictionaryRefAdv_2 reads the same layout into RefAdv_2.
    /// </summary>
    void AddDictionaryRefAdv_1(string[] str)
    {
        refAdv_1.Add(System.Convert.ToInt32(str[0]), new RefAdv_1
        {
            STAGE_NAME = System.Convert.ToString(str[1]),
            STAGE_LV_B = System.Convert.ToInt32(str[2]),
            STAGE_INDEX_B = System.Convert.ToInt32(str[3]),
            STAGE_LV = System.Convert.ToInt32(str[4]),
            STAGE_M1 = System.Convert.ToInt32(str[5]),
            STAGE_M2 = System.Convert.ToInt32(str[6]),
            STAGE_M3 = System.Convert.ToInt32(str[7]),
            STAGE_M4 = System.Convert.ToInt32(str[8]),
            STAGE_M5 = System.Convert.ToInt32(str[9]),
            STAGE_M6 = System.Convert.ToInt32(str[10]),
            STAGE_M7 = System.Convert.ToInt32(str[11]),
            STAGE_M8 = System.Convert.ToInt32(str[12]),
            STAGE_M9 = System.Convert.ToInt32(str[13]),
            STAGE_M10 = System.Convert.ToInt32(str[14]),
            STAGE_BG_MAP = System.Convert.ToInt32(str[15]),
            STAGE_BG_WEATHER = System.Convert.ToInt32(str[16]),
            STAGE_OBSTACLE = System.Convert.ToInt32(str[17]),
            STAGE_BGM = System.Convert.ToInt32(str[18]),
            STAGE_GETITEM = System.Convert.ToInt32(str[19]),
            STAGE_GETGOLD = System.Convert.ToInt32(str[20]),
            STAGE_RUNE_MIN = System.Convert.ToInt32(str[21]),
            STAGE_RUNE_MAX = System.Convert.ToInt32(str[22]),
            STAGE_RUNE_PERSENT = System.Convert.ToInt32(str[23])
        });
    }

    /// <summary>
    /// Fills refAdv_2 from rows laid out exactly like those AddDictionaryRefAdv_1 reads.
    /// </summary>
    void AddDictionaryRefAdv_2(string[] str)
    {
        refAdv_2.Add(System.Convert.ToInt32(str[0]), new RefAdv_2
        {
            STAGE_NAME = System.Convert.ToString(str[1]),
            STAGE_LV_B = System.Convert.ToInt32(str[2]),
            STAGE_INDEX_B = System.Convert.ToInt32(str[3]),
            STAGE_LV = System.Convert.ToInt32(str[4]),
            STAGE_M1 = System.Convert.ToInt32(str[5]),
            STAGE_M2 = System.Convert.ToInt32(str[6]),
            STAGE_M3 = System.Convert.ToInt32(str[7]),
            STAGE_M4 = System.Convert.ToInt32(str[8]),
            STAGE_M5 = System.Convert.ToInt32(str[9]),
            STAGE_M6 = System.Convert.ToInt32(str[10]),
            STAGE_M7 = System.Convert.ToInt32(str[11]),
            STAGE_M8 = System.Convert.ToInt32(str[12]),
            STAGE_M9 = System.Convert.ToInt32(str[13]),
            STAGE_M10 = System.Convert.ToInt32(str[14]),
            STAGE_BG_MAP = System.Convert.ToInt32(str[15]),
            STAGE_BG_WEATHER = System.Convert.ToInt32(str[16]),
            STAGE_OBSTACLE = System.Convert.ToInt32(str[17]),
            STAGE_BGM = System.Convert.ToInt32(str[18]),
            STAGE_GETITEM = System.Convert.ToInt32(str[19]),
            STAGE_GETGOLD = System.Convert.ToInt32(str[20]),
            STAGE_RUNE_MIN = System.Convert.ToInt32(str[21]),
            STAGE_RUNE_MAX = System.Convert.ToInt32(str[22]),
            STAGE_RUNE_PERSENT = System.Convert.ToInt32(str[23])
        });
    }

    /// <summary>
    /// Departs from the other stage layouts after column 18: there is no STAGE_GETITEM, so column
    /// 19 is gold and columns 20 to 23 are four extra integers. A sheet in the common layout would
    /// put its item value into STAGE_GETGOLD here.
    /// </summary>
    void AddDictionaryRefAdv_4(string[] str)
    {
        refAdv_4.Add(System.Convert.ToInt32(str[0]), new RefAdv_4
        {
            STAGE_NAME = System.Convert.ToString(str[1]),
            STAGE_LV_B = System.Convert.ToInt32(str[2]),
            STAGE_INDEX_B = System.Convert.ToInt32(str[3]),
            STAGE_LV = System.Convert.ToInt32(str[4]),
            STAGE_M1 = System.Convert.ToInt32(str[5]),
            STAGE_M2 = System.Convert.ToInt32(str[6]),
            STAGE_M3 = System.Convert.ToInt32(str[7]),
            STAGE_M4 = System.Convert.ToInt32(str[8]),
            STAGE_M5 = System.Convert.ToInt32(str[9]),
            STAGE_M6 = System.Convert.ToInt32(str[10]),
            STAGE_M7 = System.Convert.ToInt32(str[11]),
            STAGE_M8 = System.Convert.ToInt32(str[12]),
            STAGE_M9 = System.Convert.ToInt32(str[13]),
            STAGE_M10 = System.Convert.ToInt32(str[14]),
            STAGE_BG_MAP = System.Convert.ToInt32(str[15]),
            STAGE_BG_WEATHER = System.Convert.ToInt32(str[16]),
            STAGE_OBSTACLE = System.Convert.ToInt32(str[17]),
            STAGE_BGM = System.Convert.ToInt32(str[18]),
            STAGE_GETGOLD = System.Convert.ToInt32(str[19]),
            STAGE_CRI_INDEX = System.Convert.ToInt32(str[20]),
            STAGE_CRI_NUMB = System.Convert.ToInt32(str[21]),
            STAGE_EGG_INDEX = System.Convert.ToInt32(str[22]),
            STAGE_EGG_NUMB = System.Convert.ToInt32(str[23])
        });
    }

    /// <summary>
    /// Needs 11 columns: the id, then one string per language in the order of the fields assigned
    /// below. The lookup methods pick among these fields by language code.
    /// </summary>
    void AddDictionaryRefLanguage(string[] str)
    {
        refLanguage.Add(System.Convert.ToInt32(str[0]), new RefLanguage
        {
            EN = System.Convert.ToString(str[1]),
            KO = System.Convert.ToString(str[2]),
            JP = System.Convert.ToString(str[3]),
            CN = System.Convert.ToString(str[4]),
            TI = System.Convert.ToString(str[5]),
            IN = System.Convert.ToString(str[6]),
            RU = System.Convert.ToString(str[7]),
            VI = System.Convert.ToString(str[8]),
            PO = System.Convert.ToString(str[9]),
            GE = System.Convert.ToString(str[10])
        });
    }

    /// <summary>
    /// Same 11-column layout as the language table, filling refInforText.
    /// </summary>
    void AddDictionaryRefInforText(string[] str)
    {
        refInforText.Add(System.Convert.ToInt32(str[0]), new RefInforText
        {
            EN = System.Convert.ToString(str[1]),
            KO = System.Convert.ToString(str[2]),
            JP = System.Convert.ToString(str[3]),
            CN = System.Convert.ToString(str[4]),
            TI = System.Convert.ToString(str[5]),
            IN = System.Convert.ToString(str[6]),
            RU = System.Convert.ToString(str[7]),
            VI = System.Convert.ToString(str[8]),
            PO = System.Convert.ToString(str[9]),
            GE = System.Convert.ToString(str[10])
        });
    }

    /// <summary>
    /// Same 11-column layout again, filling refDataText from csv_Name.
    /// </summary>
    void AddDictionaryRefDataText(string[] str)
    {
        refDataText.Add(System.Convert.ToInt32(str[0]), new RefDataText
        {
            EN = System.Convert.ToString(str[1]),
            KO = System.Convert.ToString(str[2]),
            JP = System.Convert.ToString(str[3]),
            CN = System.Convert.ToString(str[4]),
            TI = System.Convert.ToString(str[5]),
            IN = System.Convert.ToString(str[6]),
            RU = System.Convert.ToString(str[7]),
            VI = System.Convert.ToString(str[8]),
            PO = System.Convert.ToString(str[9]),
            GE = System.Convert.ToString(str[10])
        });
    }
}
