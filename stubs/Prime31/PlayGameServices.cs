// Stand-in for Prime31's Play Game Services plugin, a sign-in service: never signed in, so the
// game's not-signed-in branch runs and no snapshot is stored.
using UnityEngine;

namespace Prime31
{
	public enum GPGSnapshotConflictPolicy { MostRecentlyModified }

	public class PlayGameServices
	{
		public static bool isSignedIn() { return false; }
		public static void saveSnapshot(string snapshotName, bool createIfMissing, byte[] data, string description, GPGSnapshotConflictPolicy conflictPolicy)
		{
			Debug.Log("Cloud save " + snapshotName + " refused: not signed in");
		}
	}
}
