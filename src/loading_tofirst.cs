/*
 * Waits Time_Next seconds of unscaled-by-reset time, then sends the player either to the tutorial
 * scene or to the normal next scene, depending on saved data.
 */
using UnityEngine;

public class loading_tofirst : MonoBehaviour
{
    float streamtime;
    public int Time_Next;
    public string NextScene;
    public string NextScene_First;
    bool boolscene;

    void Start()
    {
        Debug.Log("loading_tofirst");
        Time.timeScale = 1;
        PlayerPrefs.SetInt("bgm", 0);
        streamtime = 0;
        boolscene = true;
        }

    void Update()
    {
        streamtime += Time.deltaTime;

        if (streamtime >= Time_Next && boolscene == true)
        {

            // The flag is cleared before branching, so the ad request and scene load happen only
            // once.
            boolscene = false;
            Check_Go_Game();
        }

    }
    void Check_Go_Game()
    {
        Adunion4Unity.Instance.AndroidFullAd("1");
        // Reading Instance creates a DataManager if none is in the scene. A START_MERGEMON of 0
        // routes to NextScene_First; any other value goes to NextScene.
        if (Singleton< DataManager>.Instance.gameData.START_MERGEMON == 0)
        {
            //튜토리얼 씬으로 시작

            Application.LoadLevel(NextScene_First);
        }
        else
        {
            Application.LoadLevel(NextScene);
        }

    }


}
