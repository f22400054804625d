// Stand-in for the GoogleMobileAds interstitial API (an ad service, not rebuilt): no network, a
// load completes on the next frame and a shown ad is counted.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class InterstitialAd
	{
		/// <summary>Interstitials shown since the host's last reset.</summary>
		public static int ShownCount;

		public event EventHandler<EventArgs> OnAdLoaded;

		public InterstitialAd(string adUnitId)
		{
		}

		public void LoadAd(AdRequest request)
		{
			EngineHost.nextFrame.Add(() =>
			{
				if (OnAdLoaded != null)
					OnAdLoaded(this, EventArgs.Empty);
			});
		}

		public void Show()
		{
			ShownCount++;
		}
	}
}
