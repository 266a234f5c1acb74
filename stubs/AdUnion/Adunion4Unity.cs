// Stand-in for the AdUnion ad-mediation and billing SDK (Adunion4Unity, AdVedioCallBack).
// Banner and full-screen ads only log. A rewarded video is always ready and, once shown, runs the
// callback the game set on the next frame, as a finished video does. Billing always answers
// unpaid: Pay logs the refusal and grants nothing.
using System;
using UnityEngine;

namespace AdUnion
{
	/// <summary>The SDK's namespace, imported by the game; its types are global.</summary>
	internal static class Namespace { }
}

public class Adunion4Unity
{
	public static Adunion4Unity Instance { get; } = new Adunion4Unity();

	public void AndroidFullAd(string placementId) { Debug.Log("Ad (full screen) " + placementId + ": not shown by the stand-in"); }
	public void CloseBanner() { Debug.Log("Ad banner closed"); }
	public bool IsVideoReadyPlay() { return true; }
	public void ShowVideoAd(string placementId)
	{
		Debug.Log("Rewarded video " + placementId + " played to the end");
		Host.NextFrame(AdVedioCallBack.Instance.Finish);
	}
	public void Pay(int productIndex, string productId)
	{
		Debug.Log("Payment for product " + productId + " refused: billing is not available here");
	}
}

public class AdVedioCallBack
{
	public static AdVedioCallBack Instance { get; } = new AdVedioCallBack();
	Action callback;

	public void SetCallback(Action callback) { this.callback = callback; }

	internal void Finish()
	{
		Action done = callback;
		callback = null;
		done?.Invoke();
	}
}
