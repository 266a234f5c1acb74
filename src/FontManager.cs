/*
 * Holds the per-language UI fonts, set in Awake so Language_* scripts can read them in Start.
 */
using UnityEngine;

public class FontManager : MonoBehaviour {
	
	public static FontManager Instance;
	
	public Font[] Font_UI;
	
	void Awake()
	{
		Instance = this;
	}
}
