using System;
using UnityEngine;

/// <summary>The lobby scene "Gameplay": the board, the idle battle and every panel.</summary>
public static class Lobby
{
	public static void Build()
	{
		Scenes.Tables();
		Blank.Add<GameScript_Lobby_MMS>();
	}
}
