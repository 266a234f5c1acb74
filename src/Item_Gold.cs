/*
 * Dropped currency that Start pushes up and to the left. After timer seconds it either flies to
 * GoldFormPos or, when the goldef preference is nonzero, credits its amount at once and
 * disappears. Touching an Itembox credits GETGOLD to the lobby manager as gold, ruby, soulstone or
 * gem according to ITEM_TYPE, then destroys the pickup.
 */
using UnityEngine;
using System.Collections;

public class Item_Gold : MonoBehaviour {

	[HideInInspector]
	public bool magnet;

	private GameObject playerob;

	public float timer = 1;
	public int GETGOLD = 10;

	Vector3 pos = new Vector3(0,0,0);

	public enum Type_Item {GOLD, GEM, RUBY, SOULSTONE};
	public Type_Item ITEM_TYPE;
	

	void Start () 
	{
		playerob = GameObject.Find("GoldFormPos");
		Vector2 plus =new Vector2(Random.Range(-200, -100), Random.Range(0, 250));
		GetComponent<Rigidbody2D>().AddForce(plus);
		StartCoroutine("WaitGetGold");
	}

	IEnumerator WaitGetGold ()
	{
		yield return new WaitForSeconds(timer);

		// A missing goldef key reads as 0, which selects the flying pickup.
		if(PlayerPrefs.GetInt("goldef") == 0 ) 
		{
			MagActive();
		}else{
			GetItems();
			Destroy(gameObject);

		}	
	}

	public void MagActive()
	{
		GetComponent<Rigidbody2D>().isKinematic = true;
		magnet = true;		
	}

	void Update () 
	{
		if (magnet) 
		{
			pos = playerob.transform.position;
			timer += Time.deltaTime;	
			// Moves a fifth of the remaining distance each frame, e.g. from 10 units away to 8.
			transform.position = Vector3.Lerp(gameObject.transform.position, pos, 0.2f);

		}
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Itembox") 
		{
			GetItems();
			Destroy(gameObject);
		}
	}

  

    void GetItems()
    {
        switch (ITEM_TYPE)
        {
            case Type_Item.GOLD:
                GameScript_Lobby_MMS.instance.GetGold(GETGOLD);
                break;
            case Type_Item.RUBY:
                GameScript_Lobby_MMS.instance.GetRuby_NotSave(GETGOLD);
                break;
            case Type_Item.SOULSTONE:
                GameScript_Lobby_MMS.instance.GetSoulstone_NotSave(GETGOLD);
                break;
            case Type_Item.GEM:
                GameScript_Lobby_MMS.instance.GetGem_NotSave(GETGOLD);
                break;
        }
    }    

	/// <summary>
	/// Called by SendMessage from droppers; it replaces the default 10 before the pickup is
	/// credited.
	/// </summary>
	public void Set_Gold ( int gold_int ) 
	{
		GETGOLD = gold_int;
	}
}
