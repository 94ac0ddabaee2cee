// Plain stand-in for the bridge to the game's Android side, which shows an interstitial ad
// ("chaping") and the not-enough-coins notice ("JinBiBuZu"). There is no Android here: the call is
// logged so a run shows it was made.
using UnityEngine;

public class CallAndroidUtil
{
	public static CallAndroidUtil GetInstance { get; } = new CallAndroidUtil();

	public void CallAndroid(string method) => Debug.Log("CallAndroid(" + method + ")");
}
