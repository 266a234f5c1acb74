/// <summary>
/// Slots of DataStreamManager.TimeBuff / BuffBool (and gameData.LastTime_Buff), 20 in all. The
/// free-buy slots carry the number that Shop_Script.tofree_end uses; slots 0 and 2 are the ones
/// Lobby_UI_Script reads by number for the shop badges. A new save starts the chest slot at 240 s.
/// </summary>
public enum BuffMark
{
	Free_Buy_0 = 0,
	SkinVideo = 1,
	SkinGold = 2,
	Free_Buy_3 = 3,
	Free_Buy_4 = 4,
	SkinGold_11x = 5,
	Magic_Shop_Reset = 6,
	Free_Chest = 10,
}

/// <summary>
/// Crystal kinds, used as indices into the crystal arrays; they match monster rarity 3 to 5.
/// </summary>
public enum InfoCristal
{
	Common = 3,
	Rare = 4,
	Epic = 5,
}

/// <summary>
/// Rare egg kinds, used as indices into the rare egg arrays (see towarehouse_get_rare).
/// </summary>
public enum InfoItems
{
	RareEgg_Common = 0,
	RareEgg_Rare = 1,
	RareEgg_Hero = 2,
	RareEgg_Epic = 3,
	RareEgg_Unique = 4,
	RareEgg_Legend = 5,
}

/// <summary>
/// Pages of the explore stage list (State_UI_BATTLE_1_MIDDLE), ten stages a page.
/// </summary>
public enum AdventureMiddle
{
	MISSION1 = 0,
	MISSION2 = 1,
	MISSION3 = 2,
	MISSION4 = 3,
	MISSION5 = 4,
}

/// <summary>
/// Top tabs of the monster inventory (State_Mergemon_T_Top): 0 the bag, 1 the team view; 2 to 4
/// are the selected monster's pages.
/// </summary>
public enum MergemonTeamMiddle
{
	MM_GACHA = 0,
	MM_VIEW = 1,
}

/// <summary>
/// Lobby layouts (State_All): 0 main, 1 inventory, 2 exit, 3 review, 4 and 5 cloud save/load, 6 fast
/// move.
/// </summary>
public enum UI_TYPE
{
	IG_UI = 1,
	DODGE_UI = 3,
}

/// <summary>
/// Middle tabs of the special quests (State_UI_QUEST_1_MIDDLE): 0 level, 1 discovery.
/// </summary>
public enum QUEST_MIDDLE
{
	MISSION = 0,
}

/// <summary>
/// Bottom tabs of the inventory (State_UI).
/// </summary>
public enum INVEN_TYPE
{
	IG_MERGEMON = 0,
}

/// <summary>
/// Adventure modes, as saved in the "MODE" pref and indexed in Max_Mode_Clear: 0 is explore.
/// </summary>
public enum GAME_MODE_TYPE
{
	News = 0,
}
