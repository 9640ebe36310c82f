// Stand-in for the Chartboost ad SDK (namespace ChartboostSDK): no network and no real ad. An
// interstitial cached at a location can be shown there; showing prints the line the player would see.
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		/// <summary>
		/// Only Default exists in this stub; the Chartboost SDK defines many named locations.
		/// </summary>
		public static CBLocation Default = new CBLocation("Default");

		string name;

		CBLocation (string name) { this.name = name; }

		public override string ToString () { return name; }
	}

	public class Chartboost
	{
		static List<CBLocation> cached = new List<CBLocation>();

		public static void cacheInterstitial (CBLocation location)
		{
			if (!cached.Contains(location)) cached.Add(location);
		}

		public static void showInterstitial (CBLocation location)
		{
			if (cached.Contains(location)) Engine.Log("Chartboost: interstitial at " + location);
		}
	}
}
