/*
 * Once a second, hides the AdMob banner while Controller reports play allowed, fuel left and no
 * crash; otherwise the banner is left alone.
 */
using UnityEngine;
using System.Collections;

public class Admob_Banner_Hide : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        StartCoroutine(BannerHide());
    }

    public IEnumerator BannerHide()
    {
        while (true)
        {
            yield return new WaitForSeconds(1);

            if (Controller.canPlay && Controller.fuel && !Controller.crashed)
                AdmobAd.Instance().HideBannerAd();
        }
    }
}
