// Stand-in for the ad networks, compiled into the game: each call only writes which advert was
// asked for and returns. No advert is shown and nothing goes over the network.
using UnityEngine;

public class AdsManager
{
	public static readonly AdsManager Instance = new AdsManager();

	public void ShowInterstitial() => Debug.Log("Ad: interstitial");
	public void ShowUnityAdd() => Debug.Log("Ad: Unity");
	public void ShowHeyzappadd() => Debug.Log("Ad: Heyzap");
	public void ShowStartApp() => Debug.Log("Ad: StartApp");
}
