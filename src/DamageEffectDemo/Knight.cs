/*
 * On any 2D collision, plays the attached AudioSource and calls Blink, with arguments 0 and 0.25,
 * on the DamageEffectScript cached in Start.
 */
using UnityEngine;

namespace DamageEffectDemo
{
    public class Knight : MonoBehaviour
    {
        private DamageEffect.DamageEffectScript damageEffectScript;

        // Use this for initialization
        void Start()
        {
            damageEffectScript = GetComponent<DamageEffect.DamageEffectScript>();
        }

        void OnCollisionEnter2D(Collision2D coll)
        {
            GetComponent<AudioSource>().Play();
            damageEffectScript.Blink(0f, 0.25f);
        }
    }
}
