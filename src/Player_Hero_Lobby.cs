/*
 * Drives the lobby hero: attacks roll for critical and double hits and spawn slash projectiles
 * carrying damage data, and each finished attack adds one to an ultimate gauge. Start registers
 * the static instance, sets fixed stats and draws the HP and gauge bars by scaling their
 * transforms. Attacks run attack_shot, WaitSlash, toslash and Stream_ULT, while the ultimate runs
 * toskill_ult and WaitSkill. Damage reaches projectiles through SendMessage as an int array of
 * damage, pass count and critical flag.
 */
using UnityEngine;
using System.Collections;

public class Player_Hero_Lobby : MonoBehaviour {
	
	public static Player_Hero_Lobby 	instance;
	
	public	Animator 				Player_Animator;
	public	GameObject[]		Skill_Ob = new GameObject[4];
	public	GameObject 				EF_Slash;
	public	GameObject 				EF_Ping;
	
	public	Transform				Pos_Skill_Ping;
	public	Transform				Pos_Slash;
	public	GameObject 				Bim_Ob;
	
	public	GameObject				DAMAGETEXT;
	public	GameObject				DAMAGETEXT_CRI;

	public	int HP;
	[HideInInspector]	public	int HP_MAX;
	public	int DAMAGE;
	public	int CRI_PERSENT;
	public	int CRI_DAMAGE;
	public	int PASS_NUM;
	public	int DOUBLESHOT_PERSENT;
	public	float ULT_MAX;
	public	float ULT_Stream;
	
	private	int Rand_numb_Cri;
	private	int Rand_numb_Double;
	private	int Send_Damage;
	private int Critical_Bool;





	public	GameObject				ULT_Bar;
	public	GameObject				HP_Bar;
	private float				ULT_X_SIZE;
	private float				HP_X_SIZE;
	
	void Start () {
		instance = this;
		SetPlayerData();
	}
	
	void SetPlayerData()
	{
		HP = 100;
		DAMAGE = 100;
		CRI_PERSENT = 1;
		CRI_DAMAGE = 50;
		PASS_NUM = 0;
		DOUBLESHOT_PERSENT = 10;
		ULT_MAX = 50f;
		ULT_Stream = 0;
		
		// HP_MAX must be set before SetBar, which divides by it.
		HP_MAX = HP;
		
		SetBar();	
	}

	// Update is called once per frame
	void Update () {
	}
	
	
	public void toskill_ult()
	{
		
		// Fires only with a full gauge; it resets the gauge to 0 and clears Ult_On until
		// Stream_ULT fills it again.
		if(ULT_MAX <= ULT_Stream)
		{
			Ult_On = false;
			Player_Animator.SetTrigger("attack");
			ULT_Stream = 0;
			StartCoroutine("WaitSkill");
		}
		
	}

	IEnumerator WaitSkill()
	{
		Instantiate(EF_Ping,Pos_Skill_Ping.position,transform.rotation);
		yield return new WaitForSeconds(.2f);
		
		
		// The ultimate sends fixed values: 1000 damage, pass count 5 and no critical.
		int[] Send_Damage_Vari = new int[3];
		Send_Damage_Vari[0] = 1000;
		Send_Damage_Vari[1] = 5;
		Send_Damage_Vari[2] = 0;
		GameObject Ult_Shot = Instantiate(Skill_Ob[0],Pos_Slash.position,transform.rotation) as GameObject;
		Ult_Shot.SendMessage("SET_DAMAGE",Send_Damage_Vari, SendMessageOptions.DontRequireReceiver);

		// Runs after the reset, so the gauge restarts at 1.
		Stream_ULT();
	}
	void toattack()
	{
		attack_shot();
		
	}
	public bool Ult_On;
	
	
	void attack_shot()
	{
		Player_Animator.SetTrigger("attack");
		StartCoroutine("WaitSlash");
	}
	
	IEnumerator WaitSlash()
	{
		yield return new WaitForSeconds(.2f);
		toslash();
		Stream_ULT();
	}
	
	void Stream_ULT()
	{
		// With ULT_MAX 50 it takes 50 calls to go from empty to full; once full, a call only sets
		// Ult_On.
		if(ULT_MAX > ULT_Stream)
			ULT_Stream++;
		else
		{
			ULT_MAX = ULT_MAX;
			if(Ult_On == false)
				Ult_On = true;
		}
		
		SetBar();
	}
	
	void SetBar()
	{
		ULT_X_SIZE = ULT_Stream/ ULT_MAX;
		ULT_Bar.transform.localScale = new Vector3(ULT_X_SIZE, 1, 1);
		// Cast to float so partial HP scales the bar: 50 of 100 gives 0.5 instead of the integer
		// result 0.
		HP_X_SIZE = (float)HP / (float) HP_MAX;
		HP_Bar.transform.localScale = new Vector3(HP_X_SIZE, 1, 1);
	}
	
	void toslash()
	{
		// Random.Range with ints returns 0 to 99, and the >= test means CRI_PERSENT 1 crits on
		// rolls 0 or 1.
		Rand_numb_Cri = Random.Range(0,100); 
		Rand_numb_Double = Random.Range(0,100); 
		
		Send_Damage = DAMAGE;
		if(CRI_PERSENT >= Rand_numb_Cri)
		{
			Critical_Bool = 1;
			// Integer math: DAMAGE 100 with CRI_DAMAGE 50 gives 100 + 100*50/100 = 150.
			Send_Damage = DAMAGE + (DAMAGE * CRI_DAMAGE / 100);
			
		}
		else
		{
			Critical_Bool = 0;
		}
		
		int[] Send_Damage_Vari = new int[3];
		Send_Damage_Vari[0] = Send_Damage;
		Send_Damage_Vari[1] = PASS_NUM;
		Send_Damage_Vari[2] = Critical_Bool;
		
		Vector3 Add_Position = new Vector3(Random.Range(-0.2f,0.2f), Random.Range(-0.4f,0.4f),0);
		
		Instantiate(EF_Slash,Pos_Slash.position + Add_Position,transform.rotation);
		GameObject Slash_Shot = Instantiate(Bim_Ob,Pos_Slash.position+Add_Position,transform.rotation) as GameObject;
		Slash_Shot.SendMessage("SET_DAMAGE",Send_Damage_Vari, SendMessageOptions.DontRequireReceiver);
		
		if(Critical_Bool == 1)
			Slash_Shot.transform.localScale = new Vector3(2,2,2);
		
		
		
		// The extra shot reuses the same damage array and critical flag, with a narrower vertical
		// jitter of ±0.2.
		if(DOUBLESHOT_PERSENT >= Rand_numb_Double)
		{
			Add_Position = new Vector3(Random.Range(-0.2f,0.2f), Random.Range(-0.2f,0.2f),0);
			Instantiate(EF_Slash,Pos_Slash.position + Add_Position,transform.rotation);
			Slash_Shot = Instantiate(Bim_Ob,Pos_Slash.position + Add_Position,transform.rotation) as GameObject;
			Slash_Shot.SendMessage("SET_DAMAGE",Send_Damage_Vari, SendMessageOptions.DontRequireReceiver);
			if(Critical_Bool == 1)
				Slash_Shot.transform.localScale = new Vector3(2,2,2);
		}
	}
	
}
