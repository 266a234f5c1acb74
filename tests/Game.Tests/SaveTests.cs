using System.IO;
using System.Security.Cryptography;
using Newtonsoft.Json;
using UnityEngine;
using Xunit;

public class SaveTests
{
	[Fact]
	public void GameDataReadsBackAsWrittenAndOnlyWithItsKey()
	{
		using (Play play = new Play())
		{
			DataManager.GameData data = new DataManager.GameData { playerName = "12345Player", Gold = 1234.5, Now_Egg = 7 };
			data.MergeMon_Bool[12] = true;
			PlayerPrefsPro2.Init("SECRET_KEY_PLACEHOLDER");
			PlayerPrefsPro2.SetClass("gameData", data);

			DataManager.GameData read = PlayerPrefsPro2.GetClass<DataManager.GameData>("gameData");
			Assert.Equal(JsonConvert.SerializeObject(data), JsonConvert.SerializeObject(read));

			PlayerPrefsPro2.Init("another key");
			Assert.ThrowsAny<CryptographicException>(() => PlayerPrefsPro2.GetClass<DataManager.GameData>("gameData"));
			PlayerPrefsPro2.Init("SECRET_KEY_PLACEHOLDER");
		}
	}
}
