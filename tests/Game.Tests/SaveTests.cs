using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The save: what the player did is there at the next start, and the file is not plain text.</summary>
public class SaveTests
{
	[Fact]
	public void WhatThePlayerDidIsThereAtTheNextStartInASaveThatIsNotPlainText()
	{
		using (Play play = Play.InLobby())
		{
			// The count of hatches is saved with the next save, at the next stage of the battle.
			play.Do("send GameScript_Lobby_MMS Btn_Make_Merge_Mon", "wait 10");
			string name = play.Data.playerName;
			int[] board = (int[])play.Data.Index_MM_Normal.Clone();

			play.Restart();
			play.Do("wait 5");
			Assert.Equal("Gameplay", Application.loadedLevelName);
			Assert.Equal(name, play.Data.playerName);
			Assert.Equal(board, play.Data.Index_MM_Normal);
			Assert.Equal(1, play.Data.Total_EggBreak);
			Assert.Single(GameObject.FindGameObjectsWithTag("DRAG"));

			string prefs = File.ReadAllText(Path.Combine(play.Folder, "prefs.json"));
			Assert.DoesNotContain("gameData", prefs);
			Assert.DoesNotContain("Index_MM_Normal", prefs);
			Assert.Empty(Host.Errors);
		}
	}
}
