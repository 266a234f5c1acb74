/*
 * Sets the target frame rate to 60 once, when Start runs; Update does nothing.
 */
using UnityEngine;

public class fps60 : MonoBehaviour
{
    void Start()
    {
        Application.targetFrameRate = 60;
    }

    void Update()
    {
    }
}
