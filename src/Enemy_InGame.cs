/*
 * Enemy that takes damage through GetDamage and flashes red on hits it survives. When HP reaches
 * zero or below, it scatters coins and a death effect, then destroys itself. Start records the
 * spawn HP as the maximum and keeps the collider off for half a second. Update then resizes two
 * bars every frame: one matches HP and one eases toward it.
 */
using UnityEngine;
using System.Collections;

public class Enemy_InGame : MonoBehaviour {
	public Collider2D ThisCollider;
    public int HP;

	private int MAX_HP;
    
    public Animator AniThis;
	public SpriteRenderer[] Sprite_This;

	public GameObject Hp_Bar;
	public GameObject Hp_Bar_Slow;
	public GameObject HPBAR_ACTIVE;
	private float Hp_Slow;
	private float X_SIZE;
	private float X_SIZE_SLOW;

	private float Bar_Speed;

	private int Gold;

	public GameObject FX_DIE;
	
	public bool Alive = true;

	void Start () 
	{
		Crate_This();        
		StartCoroutine ("Visible");
	}

	IEnumerator Visible ()
	{
        ThisCollider.enabled = false;

        yield return new WaitForSeconds(0.5f);

        ThisCollider.enabled = true;
    }

	void Crate_This ()
	{
        
        MAX_HP = HP;

		Hp_Slow = HP;

		// The slow bar moves a fifth of max HP per second, so it crosses the whole bar in five
		// seconds.
		Bar_Speed = HP * 0.2f;

		// Integer division: 1250 HP gives 12 gold, and under 100 HP gives none.
		Gold = HP/100;
	}

	void Death_This ()
	{
		int Coin_Count = Random.Range(1,6);

		// Gold is split evenly over 1 to 5 coins; with 12 gold and 5 coins, each coin gets 2 and
		// the remaining 2 are not paid out.
		int Gold_Per_Coin = Gold / Coin_Count;

		for (int i = 0; i < Coin_Count; i++) 
		{
			GameObject CoinObb = Instantiate(ItemManager.instance.Item[0],transform.position,transform.rotation) as GameObject; 
			CoinObb.SendMessage("Set_Gold", Gold_Per_Coin ,SendMessageOptions.DontRequireReceiver);
		}

		Instantiate(FX_DIE,transform.position,transform.rotation);
		Destroy(gameObject);
	}
	
	void Update () 
	{
		SetHpBar();
	}

	public void GetDamage ( int Damge_Get_)
	{
        // Alive is cleared on death before Death_This destroys the object, which ends further hits.
        if (Alive)
        {
            AniThis.SetTrigger("hit");
            
            HP = HP - Damge_Get_;
            
            if (HP <= 0)
            {
                Alive = false;
                Death_This();
            }
            else
            {
                StartCoroutine("Sprite_Alpha");
            }
        }
        
	}

	IEnumerator Sprite_Alpha()
	{
		for (int i = 0; i < Sprite_This.Length; i++) 
		{
			Sprite_This [i].color  = Color.red;
		}

		yield return new WaitForSeconds(0.1f);

		for (int i = 0; i < Sprite_This.Length; i++) 
		{
			Sprite_This [i].color  = Color.white;
		}
	}

	private void SetHpBar()
	{
		if (Hp_Slow < HP) 
		{
			Hp_Slow += Time.deltaTime * Bar_Speed;

		}
		else if (Hp_Slow > HP) 
		{
			Hp_Slow -= Time.deltaTime * Bar_Speed;
		}

		// Scale x is the fraction of max HP left, e.g. 300 of 500 HP gives a bar 0.6 wide.
		X_SIZE = (float)HP / (float)MAX_HP;
		X_SIZE_SLOW = Hp_Slow/(float)MAX_HP;

		Hp_Bar.transform.localScale = new Vector3(X_SIZE,1,1);
		Hp_Bar_Slow.transform.localScale = new Vector3(X_SIZE_SLOW,1,1);
	}

	


}
