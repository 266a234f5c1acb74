/*
 * Creates the Android-side popup event manager through JNI, passing the current Unity activity and
 * a wrapper around the given Unity listener. The resulting Java object is kept in a field.
 */
using UnityEngine;

namespace IgaworksUnityAOS
{
    internal class LiveOpsPopupEventManagerPlugin {

        private AndroidJavaObject popupEventMgrAndroidObject;

        public LiveOpsPopupEventManagerPlugin(IgawLiveOpsPopupUnityEventListener listener) {
            AndroidJavaClass unityPlayerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject curActivityObj = unityPlayerClass.GetStatic<AndroidJavaObject>("currentActivity");
            popupEventMgrAndroidObject = new AndroidJavaObject("com.igaworks.unity.plugin.IgawLiveOpsPopupEventManager", new object[] { curActivityObj, new AJPLiveOpsPopupUnityEventListener(listener) });
        }
    }
}
