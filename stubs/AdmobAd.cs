// Stand-in for the AdMob plug-in: shows no ad, keeps how often each call was made and prints it.
using UnityEngine;

public class AdmobAd
{
    static readonly AdmobAd instance = new AdmobAd();
    public int hidden, refreshed;

    public static AdmobAd Instance() => instance;

    public void HideBannerAd() => Time.Log($"banner hidden ({++hidden})");

    public void RefreshBannerAd() => Time.Log($"banner refreshed ({++refreshed})");
}
