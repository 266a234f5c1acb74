/*
 * Splash-style scene that requests a full-screen ad, resets time scale and the bgm flag, then
 * loads NextScene after Time_Next seconds.
 */
using UnityEngine;

public class loading : MonoBehaviour
{

    float streamtime;
    public int Time_Next;
    public string NextScene;
    bool boolscene;

	void Start ()
    {
        Adunion4Unity.Instance.AndroidFullAd("10");

        Time.timeScale = 1;
        PlayerPrefs.SetInt("bgm", 0);
        streamtime = 0;
        boolscene = true;
    }
	
	void Update ()
    {
        streamtime += Time.deltaTime;

        // Clearing boolscene stops LoadLevel being requested again on later frames.
        if (streamtime >= Time_Next && boolscene == true)
        {
            Application.LoadLevel(NextScene);
            boolscene = false;
        }

	}
}
