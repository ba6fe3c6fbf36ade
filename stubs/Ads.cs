// Stand-in for the ad service (not a real one), on the object tagged "ads": it shows and charges nothing.
using UnityEngine;

public class Ads : MonoBehaviour
{
	void ad ()
	{
		Debug.Log ("ad: an ad was asked for (stand-in: none is shown)");
	}
}
