/*
 * Acts as a registry of item, number-sprite, effect and monster prefabs assigned in the inspector.
 * It is reached through a static instance that Awake sets, so other scripts can read it from their
 * Start; it spawns nothing itself.
 */
using UnityEngine;

public class ItemManager : MonoBehaviour {
	
	public static ItemManager instance;
	
	public GameObject [] Item;
	public GameObject [] Item_Rune;
	public GameObject [] Item_Cristal;
	public GameObject [] Item_Eggs;
	public GameObject Item_Box;
	
	public GameObject[] Sprite_Number;

	public GameObject[] Sprite_Number_Damage;
	public GameObject[] Sprite_Number_Condition;

	public GameObject[] OB_Merge_Mon;

	public GameObject[] OB_TRAINER_SKILL;

	public GameObject[] EF_PING;

	public GameObject[] EF_Passive;

	public GameObject[] OB_PLAYER_MERGEMON;

	public GameObject[] OB_ENEMY_MERGEMON;

	public GameObject[] OB_BOSS_ENEMY_MERGEMON;
    public GameObject[] OB_BOSS_ENEMY_GOLEM;
    public GameObject[] OB_BOSS_ENEMY_GOLEM_Small;
    public GameObject[] OB_BOSS_ENEMY_ANCIENT;
    public GameObject[] OB_BOSS_ENEMY_ANCIENT_Small;

	void Awake()
	{
		instance = this;
	}
}
