// Stand-in for the Facebook share and invite dialogs: there is no network; a request raised
// through fbShare or fbInvite completes on the next frame as isFbShared or isFbInvited.
using UnityEngine;

public class FbScript : MonoBehaviour {
	public static bool fbShare, fbInvite, isFbShared, isFbInvited;

	void Update () {
		if (fbShare) {
			fbShare = false;
			isFbShared = true;
		}
		if (fbInvite) {
			fbInvite = false;
			isFbInvited = true;
		}
	}
}
