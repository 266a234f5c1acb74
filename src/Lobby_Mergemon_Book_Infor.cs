/*
 * Fills the monster book detail panel for the entry picked in GameScript_Lobby_MMS. On each enable
 * it reads the selected index and star slot, and takes stats, skill and passive effect from the
 * refMergemon row. Ownership, grade, count and lock flags come from the saved game data. Material
 * monsters get their own panel and are shown at star 1. Stat, skill and passive text scale with
 * the chosen star, the five form sprites follow ownership and grade, and the arrows, soul counts
 * and conversion switch are set last.
 */
using UnityEngine;

public class Lobby_Mergemon_Book_Infor : MonoBehaviour {
	public GameObject BTN_RIGHT;
	public GameObject BTN_LEFT;
	private int This_Index= 1;
	private int This_Mergemon_Numb;
	private int This_Get_Soul;
	private int This_rare= 1;
	private int This_Damage= 1;
	public UILabel Label_No;
	public UILabel Label_T_Name;
	public UILabel Label_Rare;
	public GameObject[] OB_STAR;
	public GameObject[] OB_LOCK;
	public GameObject[] OB_SELECT;
	public UISprite[] Sprite_Mergemon;
	public UISprite[] Flame_Mergemon_All;
	private int This_Hp= 1;
	private int This_Defense= 1;
	private int This_Type= 1;
	private int This_Skill= 1;
	private int This_Selected_Star= 1;

	//material mon
	public UISprite Sprite_Mergemon_Mat_Mon;
	public GameObject OB_LOCK_Mat_Mon;
	public GameObject UI_RARE_MON;
	public GameObject UI_MATERAIL_MON;
	private bool Bool_Material_Mon;

	//Conversion
	public GameObject UI_CONVERSION_ON;
	public GameObject UI_CONVERSION_OFF;

	//Passive effect
	private int This_PE_Index;
	private int This_PE_Value;
	//Stone of soul
	public GameObject OB_UI_SOULSTONE;
	public UISprite Sprite_Mergemon_Soulstone;
	public GameObject OB_LOCK_Soulstone;
	public UILabel Label_Have_Soul;
	public UILabel Label_Get_Soul;
	public UISprite Btn_Sprite_Conversion;
	
	//Use for infor Mergemon
	public UILabel Label_Damage;
	public UILabel Label_Hp;
	public UILabel Label_Defense;
	public UILabel Label_Type;
	public UILabel Label_Skill;

	public UILabel Label_Passive_Effect;

	void Start () {
	
	}
	void OnEnable(){
		SetUI_Enable();
	}

	void Check_RightLeft_Btn(){
		// Book entries run from 1 to MAX_MERGEMON_INDEX. The left arrow hides on entry 1 and the
		// right arrow hides on the last entry.
		if(this.This_Index >1){BTN_LEFT.SetActive(true);}else{BTN_LEFT.SetActive(false);}
		if(this.This_Index <DataBaseScript.instance.MAX_MERGEMON_INDEX){BTN_RIGHT.SetActive(true);}else{BTN_RIGHT.SetActive(false);}
	}

	void SetUI_Enable(){
		// The selection must be stored before the panel is enabled. Only a re-enable picks up a
		// new entry.
		This_Index = GameScript_Lobby_MMS.instance.Selected_Mergemon_Book_Index;
		this.This_rare = DataTableManager.Instance.refMergemon[This_Index].MM_RARE;
		this.This_Damage = DataTableManager.Instance.refMergemon[This_Index].MM_DAMAGE;
		this.This_Hp = DataTableManager.Instance.refMergemon[This_Index].MM_HP;
		this.This_Defense = DataTableManager.Instance.refMergemon[This_Index].MM_DEFENSE;
		this.This_Type = DataTableManager.Instance.refMergemon[This_Index].MM_TYPE;
		this.This_Skill = DataTableManager.Instance.refMergemon[This_Index].MM_SP1_INDEX;

		// The MergeMon_Have count for this entry, shown later as the held souls and used to dim
		// the conversion button.
		This_Mergemon_Numb =Singleton<DataManager>.Instance.gameData.MergeMon_Have[this.This_Index];
		this.This_Get_Soul = DataBaseScript.instance.Get_Soul_By_Rare(this.This_rare);

		// The stored star is 0-based, so slot 0 displays as star 1. The raw value is still used
		// below to pick the OB_SELECT highlight.
		This_Selected_Star= GameScript_Lobby_MMS.instance.Selected_Mergemon_Book_Index_Star+1;

		This_PE_Index = DataTableManager.Instance.refMergemon[This_Index].MM_Passive_Effect_Index;
		This_PE_Value = DataTableManager.Instance.refMergemon[This_Index].MM_Passive_Effect_Value;

		// Indices up to MAX_MERGEMON_MATERIAL() are material monsters. Their star is pinned to 1,
		// so their stats and passive values ignore the selected slot.
		if(This_Index <=DataBaseScript.instance.MAX_MERGEMON_MATERIAL()){
			this.Bool_Material_Mon = true;
			This_Selected_Star = 1;
		}else{
			this.Bool_Material_Mon= false;
		}

		//Check For MaterialMon
		if(this.Bool_Material_Mon){
			UI_RARE_MON.SetActive(false);
			UI_MATERAIL_MON.SetActive(true);
			// An owned material monster shows its sprite in white with no lock. An unowned one is
			// blacked out behind OB_LOCK_Mat_Mon.
			if(Singleton<DataManager>.Instance.gameData.MergeMon_Bool[this.This_Index]){
				this.Sprite_Mergemon_Mat_Mon.color = Color.white;
				OB_LOCK_Mat_Mon.SetActive(false);
			}else{
				this.Sprite_Mergemon_Mat_Mon.color = Color.black;
				OB_LOCK_Mat_Mon.SetActive(true);
			}
		}else{
			UI_RARE_MON.SetActive(true);
			UI_MATERAIL_MON.SetActive(false);

		}

				// Forms 1 to 5 go to slots 0 to 4, so Sprite_Mergemon needs at least five entries.
				// The soulstone and material sprites both use form 1.
				this.Sprite_Mergemon[0].spriteName =DataBaseScript.instance.Get_String_Mergemon_Sprite_Name(This_Index, 1);
				this.Sprite_Mergemon[1].spriteName =DataBaseScript.instance.Get_String_Mergemon_Sprite_Name(This_Index, 2);
				this.Sprite_Mergemon[2].spriteName =DataBaseScript.instance.Get_String_Mergemon_Sprite_Name(This_Index, 3);
				this.Sprite_Mergemon[3].spriteName =DataBaseScript.instance.Get_String_Mergemon_Sprite_Name(This_Index, 4);
				this.Sprite_Mergemon[4].spriteName =DataBaseScript.instance.Get_String_Mergemon_Sprite_Name(This_Index, 5);
			this.Sprite_Mergemon_Soulstone.spriteName = DataBaseScript.instance.Get_String_Mergemon_Sprite_Name(This_Index, 1);
			this.Sprite_Mergemon_Mat_Mon.spriteName =DataBaseScript.instance.Get_String_Mergemon_Sprite_Name(This_Index, 1);
		//UI name text
		this.Label_No.text = "No."+This_Index;
		this.Label_T_Name.text = string.Empty +DataTableManager.Instance.GetData_Name(DataTableManager.Instance.refMergemon[this.This_Index].MM_NAME_INT);
		this.Label_T_Name.color =DataBaseScript.instance.Get_Color_Elemental_By_Monster_Index(this.This_Index);
		for(int i= 0;i<this.Flame_Mergemon_All.Length;i++){
			this.Flame_Mergemon_All[i].color =DataBaseScript.instance.Get_Color_Elemental_By_Monster_Index(this.This_Index);
		}
		//UI's star 
			string This_Send_star = DataBaseScript.instance.Get_String_Star_Send(This_rare);
			// The message name depends on rarity. Each star object gets its position, 1 to 5, as
			// the argument.
			OB_STAR[0].SendMessage(This_Send_star,(1),SendMessageOptions.DontRequireReceiver);
			OB_STAR[1].SendMessage(This_Send_star,(2),SendMessageOptions.DontRequireReceiver);
			OB_STAR[2].SendMessage(This_Send_star,(3),SendMessageOptions.DontRequireReceiver);
			OB_STAR[3].SendMessage(This_Send_star,(4),SendMessageOptions.DontRequireReceiver);
			OB_STAR[4].SendMessage(This_Send_star,(5),SendMessageOptions.DontRequireReceiver);
			this.Label_Type.text = string.Empty + DataBaseScript.instance.Get_Name_Type(this.This_Type);
		int This_Skill_Value = DataTableManager.Instance.refMergemon[This_Index].MM_SP1_VALUE;
		int This_Skill_Per = DataTableManager.Instance.refMergemon[This_Index].MM_SP1_PERSENT;
		string Percent = DataTableManager.Instance.GetLanguageData(250);
		// There are three formats. With a zero MM_SP1_PERSENT only the skill name is shown. With
		// value 20 and per 15 it shows "name (20%) / 15" plus language entry 250. With a zero
		// value it shows "name / 15" plus that entry.
		if(This_Skill_Per==0){
			this.Label_Skill.text = string.Empty + DataBaseScript.instance.Get_Skill_Name_With_Star(This_Skill, This_Selected_Star);
			
		}else if(This_Skill_Value != 0){
			this.Label_Skill.text = string.Empty + DataBaseScript.instance.Get_Skill_Name_With_Star(This_Skill, This_Selected_Star)+" (" + This_Skill_Value+"%) / " +This_Skill_Per +" " +Percent;
		}else{
			this.Label_Skill.text = string.Empty + DataBaseScript.instance.Get_Skill_Name_With_Star(This_Skill, This_Selected_Star)+" / " +This_Skill_Per +" "+Percent;
		}


		//Passive Effect
		if(this.This_PE_Index == 0){
			// A passive index of 0 means no passive effect, and the label shows language entry 41
			// in gray.
			this.Label_Passive_Effect.text = string.Empty + DataTableManager.Instance.GetLanguageData(41);
			this.Label_Passive_Effect.color = Color.gray;
		}else{
			string[] This_Skin_Sp_String = DataBaseScript.instance.Get_String_Skin_Sp(this.This_PE_Index);
			// The value scales with the displayed star: MM_Passive_Effect_Value 5 at star 3 shows
			// "+15%" after the first string and the bracketed second string.
			this.Label_Passive_Effect.text = string.Empty + This_Skin_Sp_String[0]+"("+This_Skin_Sp_String[1]+") +"+ (this.This_PE_Value*This_Selected_Star)+"%";
			this.Label_Passive_Effect.color = DataBaseScript.instance.Get_Color_by_Sp(this.This_PE_Index);
		}
		//set UI Name and Color
		this.Label_Rare.text = string.Empty + DataBaseScript.instance.Get_Name_Rare(This_rare);
		this.Label_Rare.color = DataBaseScript.instance.Get_Color_By_Star(this.This_rare);
		// Each stat is the star multiplier times the base table value, cut down by the int cast. A
		// multiplier of 1.5 on damage 101 shows 151.
		this.Label_Damage.text =  string.Empty+(int)(DataBaseScript.instance.Star_Plus_Damage(this.This_Selected_Star) * this.This_Damage);
		this.Label_Hp.text =  string.Empty+(int)(DataBaseScript.instance.Star_Plus_Hp(this.This_Selected_Star) * this.This_Hp);
		this.Label_Defense.text =  string.Empty+(int)(DataBaseScript.instance.Star_Plus_Defense(this.This_Selected_Star) * this.This_Defense);

		//Sprite Op
		OB_UI_SOULSTONE.SetActive(true);
		if(Singleton<DataManager>.Instance.gameData.MergeMon_Bool[this.This_Index]){
			// Owned non-material monster: first reset every form and the soulstone to unlocked,
			// then let grade re-lock the higher forms.
			if(this.This_Index >DataBaseScript.instance.MAX_MERGEMON_MATERIAL()){
				Sprite_Mergemon[0].color = Color.white;
				Sprite_Mergemon[1].color = Color.white;
				Sprite_Mergemon[2].color = Color.white;
				Sprite_Mergemon[3].color = Color.white;
				Sprite_Mergemon[4].color = Color.white;
				OB_LOCK[0].SetActive(false);
				OB_LOCK[1].SetActive(false);
				OB_LOCK[2].SetActive(false);
				OB_LOCK[3].SetActive(false);
				OB_LOCK[4].SetActive(false);
				Sprite_Mergemon_Soulstone.color = Color.white;
				OB_LOCK_Soulstone.SetActive(false);
				// Grade decides which forms are open. MergeMon_Grade 3 keeps slots 0 to 2 white
				// and turns 3 and 4 black with their locks on. OB_LOCK must be at least as long as
				// Sprite_Mergemon.
				for(int i=0;i<Sprite_Mergemon.Length; i++){
					if(Singleton<DataManager>.Instance.gameData.MergeMon_Grade[this.This_Index] < (i+1)){
						Sprite_Mergemon[i].color = Color.black;
						OB_LOCK[i].SetActive(true);
					}
				} 
			}else{
				// An owned material monster shows every form unlocked and has no soulstone panel.
				Sprite_Mergemon[0].color = Color.white;
				Sprite_Mergemon[1].color = Color.white;
				Sprite_Mergemon[2].color = Color.white;
				Sprite_Mergemon[3].color = Color.white;
				Sprite_Mergemon[4].color = Color.white;
				OB_LOCK[0].SetActive(false);
				OB_LOCK[1].SetActive(false);
				OB_LOCK[2].SetActive(false);
				OB_LOCK[3].SetActive(false);
				OB_LOCK[4].SetActive(false);
				OB_UI_SOULSTONE.SetActive(false);
			}
		}else{
			// An unowned monster shows every form black and locked, and the soulstone sprite is
			// locked as well.
			Sprite_Mergemon[0].color = Color.black;
			Sprite_Mergemon[1].color = Color.black;
			Sprite_Mergemon[2].color = Color.black;
			Sprite_Mergemon[3].color = Color.black;
			Sprite_Mergemon[4].color = Color.black;
			OB_LOCK[0].SetActive(true);
			OB_LOCK[1].SetActive(true);
			OB_LOCK[2].SetActive(true);
			OB_LOCK[3].SetActive(true);
			OB_LOCK[4].SetActive(true);
			OB_UI_SOULSTONE.SetActive(false);
			Sprite_Mergemon_Soulstone.color = Color.black;
			OB_LOCK_Soulstone.SetActive(true);
		}


		// Clears every highlight before marking the selected slot, because the same panel is
		// reused on each enable.
		for(int i=0;i<OB_SELECT.Length;i++){
			OB_SELECT[i].SetActive(false);
		}
		OB_SELECT[GameScript_Lobby_MMS.instance.Selected_Mergemon_Book_Index_Star].SetActive(true);
		//Check Right Left
		Check_RightLeft_Btn();
		// The soul gain is worked out again from rarity. The held count is the MergeMon_Have value
		// read at the top.
		Label_Get_Soul.text= string.Empty+ DataBaseScript.instance.Get_Soul_By_Rare(This_rare);
		Label_Have_Soul.text= string.Empty+This_Mergemon_Numb;
		
		// Only the look changes here: with a zero count the conversion button is dimmed to 0.3.
		if(This_Mergemon_Numb > 0){
			Btn_Sprite_Conversion.alpha = 1f;
		}else{
			Btn_Sprite_Conversion.alpha = 0.3f;
		}
		// A set MergeMon_Lock flag shows the OFF state of the conversion switch. A clear flag
		// shows the ON state.
		if(Singleton<DataManager>.Instance.gameData.MergeMon_Lock[This_Index]){
			UI_CONVERSION_ON.SetActive(false);
			UI_CONVERSION_OFF.SetActive(true);
		}else{
			UI_CONVERSION_ON.SetActive(true);
			UI_CONVERSION_OFF.SetActive(false);
		}
	}
}
