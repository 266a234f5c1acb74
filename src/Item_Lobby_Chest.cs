/*
 * Lobby chest that shows one of its OB_CHEST variants at a random x offset. A click drops items
 * once, until SetChest or ResetOb arms it again. The drop count and per-item value come from the
 * database entry for the chest type, which also selects the ItemManager prefab.
 */
using UnityEngine;

public class Item_Lobby_Chest : MonoBehaviour 
{
	public GameObject[] OB_CHEST;
	public int Type_This;
	public GameObject FX_DUST;
	
	bool canget = true;

	
	
	/// <summary>
	/// Sets the chest.
	/// </summary>
	/// <param name="numb_">Numb.</param>
	public void SetChest (int numb_)
	{
		Type_This = numb_;
		SetOb(Type_This);
		canget = true;
	}
	
	void SetOb (int numbe_) 
	{
		for(int i = 0; i < OB_CHEST.Length; i++)
		{
			OB_CHEST[i].SetActive(false);
		}
		
		// numbe_ must be a valid OB_CHEST index; every other variant is hidden first.
		OB_CHEST[numbe_].SetActive(true);
		transform.localPosition = new Vector3 (Random.Range(0f,10f),0,0);
	}
	
	void ResetOb () 
	{
		int chesttype = DataBaseScript.instance.Get_Chest_Type();		
		SetChest(chesttype);
	}
	
		
	void Click_Chest ()
	{
		if(canget)
		{
			canget = false;
			DropItmes();
			Shop_Script.instance.Clicked_Chest();
		}		
	}
	
	void DropItmes ()
	{
        Instantiate(FX_DUST,transform.position,transform.rotation);

		int type_chest_num = Type_This;
		int[] chest_data = DataBaseScript.instance.Get_Drop_Chest(type_chest_num);
		
		int Type_Item = chest_data[0];
		int chest_drop_min = chest_data[1];
		int chest_drop_max = chest_data[2];
		
		// Integer Range excludes its max, so the +1 makes chest_drop_max reachable: min 2 and max
		// 4 give 2 to 4 items.
		int chest_drop_numb = Random.Range(chest_drop_min, (chest_drop_max + 1) );
        for (int i = 0; i < chest_drop_numb; i++) 
		{
			GameObject goldob = Instantiate (ItemManager.instance.Item [type_chest_num], transform.position, transform.rotation) as GameObject;
			goldob.SendMessage("Set_Gold", Type_Item ,SendMessageOptions.DontRequireReceiver);
		}		
	}
}
