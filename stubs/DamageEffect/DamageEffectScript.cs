// Stand-in for the DamageEffect asset: Blink records the flash it would draw.
using UnityEngine;

namespace DamageEffect
{
	public class DamageEffectScript : MonoBehaviour
	{
		public float lastBlinkDuration;
		public void Blink(float delay, float duration) { lastBlinkDuration = duration; }
	}
}
