/*
 * Plays a three-step reveal on every enable. It hides all three objects, shows the first after
 * WaitTime_Start, then the second after WaitTime, then the third after WaitTime_End, leaving only
 * the third visible. With the defaults, the first appears at 0.1 s, the second at 2.1 s and the
 * third at 4.1 s.
 */
using UnityEngine;
using System.Collections;

public class UI_WaitActive3_draw : MonoBehaviour 
{
    public GameObject UI_FIRST;
    public GameObject UI_SEC;
    public GameObject UI_THIRD;

    public float WaitTime_Start = 0.1f;
    public float WaitTime = 2.0f;
    public float WaitTime_End = 2.0f;

	void OnEnable() 
    {
        // Started by name, so each enable restarts the sequence from the beginning.
        StartCoroutine( "WaitActive" );
    }

    IEnumerator WaitActive()
    {
        // Hides everything first so a re-enable starts from a blank state.
        UI_FIRST.SetActive( false );
        UI_SEC.SetActive( false );
        UI_THIRD.SetActive( false );
        yield return new WaitForSeconds( WaitTime_Start );

        UI_FIRST.SetActive( true );
        UI_SEC.SetActive( false );
        UI_THIRD.SetActive( false );
        yield return new WaitForSeconds( WaitTime );

        // Each step shows exactly one of the three objects.
        UI_FIRST.SetActive( false );
        UI_SEC.SetActive( true );
        UI_THIRD.SetActive( false );
        yield return new WaitForSeconds( WaitTime_End );

        UI_FIRST.SetActive( false );
        UI_SEC.SetActive( false );
        UI_THIRD.SetActive( true );
    }
}
