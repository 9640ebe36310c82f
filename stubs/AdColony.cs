// Stand-in for the AdColony video-ad SDK: no network and no real ad. It keeps the zones it is configured
// with, as the first commit's ADCVideoZone, and prints the video ad it would show in one of them.
using System.Collections.Generic;
using UnityEngine;

public class AdColony
{
	static Dictionary<string, ADCVideoZone> zones = new Dictionary<string, ADCVideoZone>();

	public static void Configure (string version, string appId, params string[] zoneIds)
	{
		foreach (string zoneId in zoneIds)
		{
			zones[zoneId] = new ADCVideoZone(zoneId, ADCVideoZoneType.Interstitial);
		}
	}

	public static bool ShowVideoAd (string zoneId)
	{
		if (!zones.ContainsKey(zoneId)) return false;
		Engine.Log("AdColony: video ad in zone " + zones[zoneId].zoneId);
		return true;
	}
}
