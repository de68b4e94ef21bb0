// Stand-in for the AdMob banner: the ad service is not rebuilt here. Show only reports the banner as shown.
namespace GoogleMobileAds.Api
{
	public class BannerView
	{
		public bool shown;

		public void Show()
		{
			shown = true;
			UnityEngine.Debug.Log("Banner shown");
		}
	}
}
