using UnityEngine;

/// <summary>
/// Applies the "fps" option that Game_Option.Btn_Fps stores: 0 (also the unset default) runs at
/// 60 frames a second, any other choice at 30. vSync is turned off first, as FPS60 does, because
/// it overrides targetFrameRate.
/// </summary>
public class FrameManager
{
	public static FrameManager instance = new FrameManager();

	public void SetFrame()
	{
		QualitySettings.vSyncCount = 0;
		if (PlayerPrefs.GetInt("fps") == 0)
			Application.targetFrameRate = 60;
		else
			Application.targetFrameRate = 30;
	}
}
