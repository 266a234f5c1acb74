/*
 * A MonoBehaviour whose only method, Start, does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class Google_Login : MonoBehaviour
{
    void Start()
    {
    }
}
