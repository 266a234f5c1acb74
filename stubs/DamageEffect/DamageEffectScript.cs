// Stand-in for the DamageEffect asset: Blink draws nothing.
using UnityEngine;

namespace DamageEffect
{
	public class DamageEffectScript : MonoBehaviour
	{
		public void Blink(float delay, float duration) { }
	}
}
