/*
 * Refreshes the AdMob banner every 30 seconds, in an endless loop, for as long as this component
 * runs its coroutine.
 */
using UnityEngine;
using System.Collections;

public class Admob_Banner_Refresh : MonoBehaviour {

    // Use this for initialization
    void Start () {
        StartCoroutine(Refresh());

    }

    public IEnumerator Refresh(){
        while (true){
            yield return new WaitForSeconds(30);
            AdmobAd.Instance().RefreshBannerAd();
        }
    }
}
