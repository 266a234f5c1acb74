/*
 * Puts a rock that falls below height -5 back at its start point.
 */
using UnityEngine;

namespace DamageEffectDemo
{
	public class Rock : MonoBehaviour
	{
		Vector3 _position;

		void Start()
		{
			_position = this.transform.position;
		}
		
		void Update()
		{
			if (this.transform.position.y < -5f)
			{
				this.transform.position = _position;
				// Zeroing the velocity stops it from keeping its fall speed after the reset.
				this.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
			}
		}
	}
}
