/*
 * Refreshes the AdMob banner every RefreshTime seconds, 60 by default. The object persists across
 * scene loads, so the loop keeps running after scene changes.
 */
using UnityEngine;
using System.Collections;

public class RefreshAds : MonoBehaviour {

    public int RefreshTime = 60;

    // Use this for initialization
    void Start ()
    {
        DontDestroyOnLoad(transform.gameObject);
        StartCoroutine(Refresh());
    }

    public IEnumerator Refresh()
    {
        while (true)
        {
            yield return new WaitForSeconds(RefreshTime);
            AdmobAd.Instance().RefreshBannerAd();
        }
    }
}
