using UnityEngine;

/// <summary>
/// The trainer model's skins; both battle scripts send SetSkin with the selected skin's number
/// to Ob_Skin_Trainer.
/// </summary>
public class Trainer_Skin : MonoBehaviour
{
	public	GameObject[]				OB_SKIN;

	// Only the skin of the given number stays active.
	void SetSkin(int numb_)
	{
		for(int i = 0; i < OB_SKIN.Length; i++){
			OB_SKIN[i].SetActive(false);
		}
		OB_SKIN[numb_].SetActive(true);
	}
}
