/*
 * Wraps a Java-side popup event manager on Android. The constructor fetches Unity's current
 * activity and creates the Java object from it and an adapter wrapping the given listener.
 */
using UnityEngine;

namespace IgaworksUnityAOS.IgaworksUnityAOS.IgawLiveOpsPopupEventManager
{
    class LiveOpsPopupEventManagerPlugin
    {
        AndroidJavaObject popupEventMgrAndroidObject;

        public LiveOpsPopupEventManagerPlugin(IgawLiveOpsPopupUnityEventListener listener)
        {
            AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            popupEventMgrAndroidObject = new AndroidJavaObject("com.igaworks.unity.plugin.IgawLiveOpsPopupEventManager", currentActivity, new AJPLiveOpsPopupUnityEventListener(listener));
        }
    }
}
