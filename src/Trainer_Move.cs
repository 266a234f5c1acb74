using UnityEngine;

/// <summary>
/// Walks the lobby trainer forward (to the right, toward the enemies) while Move is set;
/// GameScript_Lobby_Battle sets it for the fast-move walk before the scene changes.
/// </summary>
public class Trainer_Move : MonoBehaviour
{
	public bool Move;
	public float Speed = 3f;

	void Update()
	{
		if (Move)
		{
			transform.Translate(Vector3.right * Speed * Time.deltaTime);
		}
	}
}
