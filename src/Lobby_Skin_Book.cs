/*
 * One entry of the trainer skin book. On enable it labels the icon and colours it by the star
 * rating from refSkin, and hands the entry number to the info and gem-claim buttons. It then shows
 * one of them, depending on whether the trainer is owned and its book reward taken.
 */
using UnityEngine;

public class Lobby_Skin_Book : MonoBehaviour {
	public int Numb;
	public UISprite Sprite_Icon;
	public UILabel Label_No_Numb;
	public UISprite Sprite_STAR;
	public GameObject OB_LOCKED;
	public GameObject OB_BOOK_INFOR;
	public GameObject OB_BOOK_GETGEM;
	public UISprite[] Sprite_Flame;
	// Use this for initialization
	void OnEnable () {
		SetUI_Img();
	}
	void SetUI_Img(){
		this.Label_No_Numb.text = "No."+Numb;
		
		int this_star = DataTableManager.Instance.refSkin[Numb].S_STAR;
		this.Sprite_Flame[0].color = DataBaseScript.instance.Get_Color_By_Star(this_star);
		this.Sprite_Flame[1].color = DataBaseScript.instance.Get_Color_By_Star(this_star);
		this.Sprite_STAR.spriteName = "star_full_"+this_star;
		this.Sprite_Icon.spriteName = "c_"+Numb;
		// Both buttons are switched on and sent the number first, so each has it before the branch
		// below hides one of them.
		OB_BOOK_INFOR.SetActive(true);
		OB_BOOK_GETGEM.SetActive(true);
		OB_BOOK_INFOR.SendMessage("GetNumb_",Numb,SendMessageOptions.DontRequireReceiver);
		OB_BOOK_GETGEM.SendMessage("GetNumb_",Numb,SendMessageOptions.DontRequireReceiver);
		if(Singleton<DataManager>.Instance.gameData.Trainer_Bool[Numb]){
			Sprite_Icon.color = Color.white;
			OB_LOCKED.SetActive(false);
			// Owned with the reward claimed shows the info button. Owned but unclaimed shows the
			// gem button.
			if(Singleton<DataManager>.Instance.gameData.Trainer_Book_Reward[Numb]){
				OB_BOOK_INFOR.SetActive(true);
				OB_BOOK_GETGEM.SetActive(false);
			}else{
				OB_BOOK_INFOR.SetActive(false);
				OB_BOOK_GETGEM.SetActive(true);
			}
			// Restores full alpha in case an earlier locked pass set it to 0.25.
			this.Sprite_Flame[0].alpha = 1f;
		}else{
			Sprite_Icon.color = Color.black;
			OB_LOCKED.SetActive(true);

			OB_BOOK_INFOR.SetActive(true);
			OB_BOOK_GETGEM.SetActive(false);
			// A locked entry overrides the star colour on the second frame with black and fades
			// the first frame.
			Sprite_Flame[1].color = Color.black;
			Sprite_Flame[0].alpha = 0.25f;
		}
	}
}
