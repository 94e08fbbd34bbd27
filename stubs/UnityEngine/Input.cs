// Stand-in for the Unity engine: touch and key input, set by the host for one frame.
namespace UnityEngine
{
	/// <summary>
	/// Unity also has a Stationary phase (2); this stub leaves it out.
	/// </summary>
	public enum TouchPhase
	{
		Began = 0,
		Moved = 1,
		Ended = 3,
		Canceled = 4,
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27,
	}

	public struct Touch
	{
		public TouchPhase phase { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
	}

	public static class Input
	{
		private static Touch[] frameTouches = new Touch[0];
		private static KeyCode frameKey;

		public static Touch[] touches
		{
			get { return (Touch[])frameTouches.Clone(); }
		}

		public static int touchCount
		{
			get { return frameTouches.Length; }
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return key != KeyCode.None && key == frameKey;
		}

		internal static void Set(Touch[] touches, KeyCode key)
		{
			frameTouches = touches ?? new Touch[0];
			frameKey = key;
		}
	}
}
