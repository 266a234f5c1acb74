// Stand-in for IGAWorks' LiveOps popup bridge (a Java proxy on Android). Compiled into the
// game's assembly, because the listener interface it wraps is internal to the game.
namespace IgaworksUnityAOS
{
	internal class AJPLiveOpsPopupUnityEventListener
	{
		public AJPLiveOpsPopupUnityEventListener(IgawLiveOpsPopupUnityEventListener listener) { }
	}
}
