/*
 * A MonoBehaviour whose Start, showleaderboard and ShowAchieve methods all do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class WORLDSCORE : MonoBehaviour
{
    void Start()
    {
    }

    void showleaderboard()
    {
    }

    void ShowAchieve()
    {
    }
}
