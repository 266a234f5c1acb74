/*
 * Replays Animation_Move each time the object is enabled, stopping any other clips on its
 * Animation.
 */
using UnityEngine;

public class UI_MOVE : MonoBehaviour
{

    public AnimationClip Animation_Move;
    string Animation_Name;
    public float Animation_Speed;

    void OnEnable()
    {

        StarAnimation();
    }

    void StarAnimation()
    {


        // A speed of 0 would freeze the clip, so an unset speed falls back to normal playback.
        if (Animation_Speed == 0)
        {
            Animation_Speed = 1;
        }
        Animation_Name = Animation_Move.name;
        gameObject.GetComponent<Animation>()[Animation_Name].speed = Animation_Speed;
        gameObject.GetComponent<Animation>().Play(Animation_Name, PlayMode.StopAll);


    }
}
