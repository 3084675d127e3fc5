using UnityEngine;
using System.Collections;

public class RefreshAds : MonoBehaviour {

    public int RefreshTime;
   
    public RefreshAds()
    {
        // Default of 60 seconds, which a value set in the Inspector replaces.
        RefreshTime = 60;
    }

    // Use this for initialization
    void Start ()
    {
        // Kept across scene loads so the refresh loop outlives the startup scene.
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
