using UnityEngine;
using GoogleMobileAds.Api;

public class AdmobInit : MonoBehaviour {

    public static BannerView banner1;

    void Awake()
    {
        // Made in Awake, so the banner stands before WorldInfo.Start shows it.
        banner1 = new BannerView();
    }
}
