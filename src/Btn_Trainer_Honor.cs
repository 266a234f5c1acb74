/*
 * Shows one honor rank, chosen by Numb, with its icon, tier color, name and required score. The
 * rank is greyed out while the trainer's honor score is below that requirement. It refreshes only
 * on Start and on later OnEnable calls, with no per-frame polling. StartBool is private and starts
 * false, so the first fill comes from Start.
 */
using UnityEngine;

public class Btn_Trainer_Honor : MonoBehaviour {
	public int Numb;
	private bool StartBool; //초기화 체크변수

	public UILabel Label_Name;
	public UILabel Label_Score;

	public GameObject OB_SELECT;
	public UISprite Sprite_Honor;
	public UISprite[] Sprite_Flame_Bg;


	private int Need_Score;
	private int Now_Score;


	void Start () {
		if (!StartBool) {
			SetUI ();
			StartBool = true;
		}
	}

	//제대로된 갱신을 위해 OnEnable 사용
	void OnEnable () {
		if(StartBool){
			SetUI ();
		}
	}

	void SetUI () {
		// honor_data holds the rank tier in [0], the sub-rank number in [1] and the required score in
		// [2].
		int[] honor_data = DataBaseScript.instance.Get_Data_Honor (Numb);
		int now_score = DataBaseScript.instance.Get_Trainer_Honor ();

		Sprite_Honor.spriteName = "honor_" + Numb;
		Sprite_Flame_Bg [0].color = DataBaseScript.instance.Get_Color_Honor (honor_data [0]);
		Sprite_Flame_Bg [1].color = DataBaseScript.instance.Get_Color_Honor (honor_data [0]);
		Label_Name.color = DataBaseScript.instance.Get_Color_Honor (honor_data [0]);
		Label_Name.text = "" + DataBaseScript.instance.Get_String_Honor (honor_data [0]) + " " + honor_data[1];
		Label_Score.text = "" + DataBaseScript.instance.Get_String_Number_Gold (honor_data [2]);

		// A rank counts as reached when the score equals the requirement. An unreached rank gets a
		// grey score and frames, a black icon and a blank name. The else branch restores the score
		// and icon colors in case an earlier call greyed them; the frames and name are rewritten
		// above on every call anyway.
		if (now_score < honor_data [2]) {
			Label_Score.color = Color.gray;
			Sprite_Flame_Bg [0].color = Color.gray;
			Sprite_Flame_Bg [1].color = Color.gray;
			Sprite_Honor.color = Color.black;
			Label_Name.text = "";
		} else {
			Label_Score.color = Color.green;
			Sprite_Honor.color = Color.white;
		}
	}
}
