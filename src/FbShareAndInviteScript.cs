/*
 * Button handlers set static request flags on FbScript, and Update polls its completion flags
 * every frame, adding 50 saved coins and triggering the dialog animation, then clearing each flag
 * so one completion pays once.
 */
using UnityEngine;

public class FbShareAndInviteScript : MonoBehaviour
{

    public GameObject coinWonDailogObj;

    public void onShareClick() {
        FbScript.fbShare = true;
    }

    public void onInviteClick() {
        FbScript.fbInvite = true;
    }

    void Update()
    {
        if (FbScript.isFbShared)
        {
            // GetInt returns 0 for a missing key, so the first reward stores 50.
            PlayerPrefs.SetInt("TotalCoin", PlayerPrefs.GetInt("TotalCoin") + 50);
            coinWonDailogObj.GetComponent<Animator>().SetTrigger("UpTrigger");
            FbScript.isFbShared = false;
        }

        if (FbScript.isFbInvited)
        {
            PlayerPrefs.SetInt("TotalCoin", PlayerPrefs.GetInt("TotalCoin") + 50);
            coinWonDailogObj.GetComponent<Animator>().SetTrigger("UpTrigger");
            FbScript.isFbInvited = false;
        }
    }
}
