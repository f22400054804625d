// Stand-in for the ad networks' banner, video and interstitial layer (ad services, not rebuilt):
// it keeps whether the banner is shown and how many videos were shown.
public class AdsManager
{
	internal static AdsManager shared;

	public bool bannerShown;
	public int videosShown;

	public static AdsManager SharedObject()
	{
		if (shared == null)
			shared = new AdsManager();
		return shared;
	}

	public void ShowBanner()
	{
		bannerShown = true;
	}

	public void HideBanner()
	{
		bannerShown = false;
	}

	public void ShowUnityADS()
	{
		videosShown++;
	}

	public void HideHeyzapInterstitial()
	{
	}

	public void HideAdmobInterstitial()
	{
	}
}
