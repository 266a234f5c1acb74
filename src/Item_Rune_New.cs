/*
 * Throws the object with a random push, then three seconds later freezes it with collisions off;
 * SETGRADE shows just one grade object.
 */
using UnityEngine;
using System.Collections;

public class Item_Rune_New : MonoBehaviour
{
    public Rigidbody2D RIGI;
    public Collider2D COLLIDER;

    public GameObject[] Ob_Grade;

    private void Start()
    {
        // Integer Range excludes its maximum, so x is -200 to -101 and y is 0 to 249.
        Vector2 v = new Vector2(Random.Range(-200, -100), Random.Range(0, 250));
        GetComponent<Rigidbody2D>().AddForce(v);

        StartCoroutine("WaitColliderOff");
    }

    IEnumerator WaitColliderOff()
    {
        yield return new WaitForSeconds(3.0f);

        RIGI.isKinematic = true;
        COLLIDER.enabled = false;
    }

    void SETGRADE(int grade_)
    {
        for (int i = 0; i < Ob_Grade.Length; i++)
        {
            Ob_Grade[i].SetActive(false);
        }
        // grade_ must be a valid index into Ob_Grade, or this throws.
        Ob_Grade[grade_].SetActive(true);
    }
}
