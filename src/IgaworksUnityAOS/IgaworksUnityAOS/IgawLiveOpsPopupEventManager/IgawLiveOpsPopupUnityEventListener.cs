/*
 * Declares the same two popup callbacks, click and cancel, under a longer namespace.
 */
namespace IgaworksUnityAOS.IgaworksUnityAOS.IgawLiveOpsPopupEventManager
{
	internal interface IgawLiveOpsPopupUnityEventListener {
		void onPopupClick();
		
		void onCancelPopupBtnClick();
	}
}
