/*
 * Declares two callbacks: one for a popup click and one for a click on its cancel button.
 */
namespace IgaworksUnityAOS
{
	internal interface IgawLiveOpsPopupUnityEventListener {
		void onPopupClick();
		
		void onCancelPopupBtnClick();
	}
}
