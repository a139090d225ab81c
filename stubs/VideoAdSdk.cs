// Stand-in for the video-ad SDK, an ad service that can't be had here. Its switch comes from the
// VIDEO_AD_SWITCH setting (on, "1", by default); a video "plays" at once and reports "true".
using System;
using UnityEngine;

public static class VideoAdSdk
{
	public static string Switch
	{
		get { return Environment.GetEnvironmentVariable("VIDEO_AD_SWITCH") ?? "1"; }
	}

	public static void Play(string place, Action<string> onResult)
	{
		Debug.Log("[video] played at " + place);
		onResult("true");
	}
}
