using UnityEngine;

/// <summary>
/// A more convenient wrapper for responding to Touch.
/// </summary>
public struct tk2dUITouch {
	/// <summary>
	/// Constant fingerId representing the mouse pointer.
	/// </summary>
	public const int MOUSE_POINTER_FINGER_ID = 9999;
	
	/// <summary>
	/// Builds a touch from separate values instead of a Unity Touch.
	/// </summary>
	public tk2dUITouch( TouchPhase _phase, int _fingerId, Vector2 _position, Vector2 _deltaPosition, float _deltaTime) : this() {
		phase = _phase;
		fingerId = _fingerId;
		position = _position;
		deltaPosition = _deltaPosition;
		deltaTime = _deltaTime;
	}
	
	/// <summary>
	/// Copies every field of a Unity Touch; the setters are private, so the value cannot change
	/// afterwards.
	/// </summary>
	public tk2dUITouch( Touch touch ) : this() {
		phase = touch.phase;
		fingerId = touch.fingerId;
		position = touch.position;
		deltaPosition = touch.deltaPosition;
		deltaTime = touch.deltaTime;
	}
	
	/// <summary>
	/// Describes the phase of the touch.
	/// </summary>
	public TouchPhase phase { get; private set; }
	
	/// <summary>
	/// An unique index for every finger currently in contact with the screen.
	/// </summary>
	public int fingerId { get; private set; }
	
	/// <summary>
	/// The 2D position of the touch in screen coordinates.
	/// </summary>
	public Vector2 position { get; private set; }
	
	/// <summary>
	/// The 2D position delta of the touch relative to last frame.
	/// </summary>
	public Vector2 deltaPosition { get; private set; }
	
	/// <summary>
	/// The timestamp of the touch.
	/// </summary>
	public float deltaTime { get; private set; }
	
	/// <summary>
	/// Comma-separated phase, finger id, position, position delta and delta time, in that order.
	/// </summary>
	public override string ToString() {
		return phase.ToString() + "," + fingerId + "," + position + "," + deltaPosition + "," + deltaTime;
	}
}
