using UnityEngine;

/// <summary>
/// Timing utility for 2D Toolkit UI ignores the time scale and provides consistent delta in both device and editor
/// </summary>

public static class tk2dUITime 
{
	static double lastRealTime = 0;
	static float _deltaTime = 1.0f / 60.0f;			// default in the editor
	public static float deltaTime {
		get {
			return _deltaTime;
		}
	}
	
	public static void Init() {
		lastRealTime = Time.realtimeSinceStartup;
		_deltaTime = Time.maximumDeltaTime;
	}
	
	public static void Update() {
		double newRealTime = Time.realtimeSinceStartup;
		// When time is effectively paused, real elapsed time is used, capped at 1/15 s so a long
		// stall gives no jump.
		if (Time.timeScale < 0.001f) {
			_deltaTime = Mathf.Min(1.0f / 15.0f, (float)(newRealTime - lastRealTime));
		}
		else {
			// Undoes scaling: a delta of 0.008 at scale 0.5 gives 0.016.
			_deltaTime = Time.deltaTime / Time.timeScale;
		}
		lastRealTime = newRealTime;
	}
}
