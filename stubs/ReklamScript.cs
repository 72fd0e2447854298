// A plain stand-in for the ad service: shows no advert, only logs the request.
public static class ReklamScript
{
	public static void InsterstitialGoster() => UnityEngine.Debug.Log("Interstitial ad asked for");
}
