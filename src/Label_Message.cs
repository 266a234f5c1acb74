/*
 * Receives SetLabelMessage from EffectManager and shows the string on the assigned label.
 */
using UnityEngine;

public class Label_Message : MonoBehaviour {

	public UILabel Label_This;

	public void SetLabelMessage(string GetStringData)
	{
		// Prefixing string.Empty turns a null argument into empty label text.
		Label_This.text = string.Empty + GetStringData;
	}

}
