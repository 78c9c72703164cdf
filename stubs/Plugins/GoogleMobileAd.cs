// Stand-in for the Google mobile ads plug-in (GoogleMobileAd, GoogleMobileAdBanner): a banner never loads, an interstitial does nothing.
using UnityEngine;

public static class GoogleMobileAd
{
	public static bool IsInited { get; private set; }

	public static void Init()
	{
		IsInited = true;
	}

	// Never null.
	public static GoogleMobileAdBanner CreateAdBanner(TextAnchor anchor, GADBannerSize size)
	{
		return new GoogleMobileAdBanner();
	}

	public static void StartInterstitialAd()
	{
	}
}

public class GoogleMobileAdBanner
{
	// Whether the banner should appear once loaded.
	public bool ShowOnLoad { get; set; } = true;

	// Never becomes true: there is no ad network.
	public bool IsLoaded
	{
		get { return false; }
	}

	public bool IsOnScreen { get; private set; }

	// A banner that is not loaded cannot appear; it is asked to appear once loaded instead.
	public void Show()
	{
		if (IsLoaded) IsOnScreen = true;
		else ShowOnLoad = true;
	}

	public void Hide()
	{
		IsOnScreen = false;
	}
}
