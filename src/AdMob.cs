/*
 * Wraps the Google Mobile Ad plugin in one persistent GameObject that creates a bottom-centred
 * smart banner and offers static show/hide calls plus interstitial start. Player.mAdvertisementOff
 * gates creation and the show/hide calls. Off hides the banner even when that flag is set.
 */
using UnityEngine;

public class AdMob : MonoBehaviour
{
	public static GoogleMobileAdBanner mBannerSmall = null;
	
	/// <summary>
	/// Creates the host object only when ads are on; Awake then builds the banner, so mBannerSmall
	/// stays null otherwise and the static calls return early.
	/// </summary>
	public static void Init ()
	{
		if(Player.mAdvertisementOff) return;
		
		GameObject admob = new GameObject("AdMob");
		admob.AddComponent(typeof(AdMob));
	}
	void Awake ()
	{
		DontDestroyOnLoad(gameObject);
		
		Set();
	}
	static void Set ()
	{
		if(!GoogleMobileAd.IsInited)
			GoogleMobileAd.Init();
		
		mBannerSmall = GoogleMobileAd.CreateAdBanner(TextAnchor.LowerCenter, GADBannerSize.SMART_BANNER);
		// The banner is not shown automatically when it finishes loading; it stays hidden until
		// ShowSmall is called.
		mBannerSmall.ShowOnLoad = false;
	}
	void OnDestroy ()
	{
		HideSmall();
	}
	public static void ShowSmall ()
	{
		if(Player.mAdvertisementOff || mBannerSmall == null) return;
		
		// Showing is skipped if the banner has not loaded yet or is already visible.
		if(mBannerSmall.IsLoaded && !mBannerSmall.IsOnScreen)
		{
			mBannerSmall.Show();
		}
	}
	public static void HideSmall ()
	{
		if(Player.mAdvertisementOff || mBannerSmall == null) return;
		
		if(mBannerSmall.IsOnScreen)
		{
			mBannerSmall.Hide();
		}
		else
		{
			// w przypadku wywołania hide przed załadowaniem banera
			mBannerSmall.ShowOnLoad = false;
		}
	}
	public static void ShowFull ()
	{
		if(Player.mAdvertisementOff) return;
		
		GoogleMobileAd.StartInterstitialAd();
	}
	/// <summary>
	/// Unlike HideSmall, this does not check mAdvertisementOff, so the banner can still be hidden
	/// after ads have been turned off.
	/// </summary>
	public static void Off ()
	{
		if(mBannerSmall != null)
		{
			if(mBannerSmall.IsOnScreen)
			{
				mBannerSmall.Hide();
			}
			else
			{
				// w przypadku wywołania hide przed załadowaniem banera
				mBannerSmall.ShowOnLoad = false;
			}
		}
	}
}
