// A plain stand-in of the ad service: no ad is shown here. stateAd turns true once a rewarded ad has
// been watched to its end; the host sets it.
using UnityEngine;

public class UnityAds : MonoBehaviour {
	public bool stateAd;
}
