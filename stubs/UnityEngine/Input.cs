// Part of the engine stand-in: mouse input, set by the host.
namespace UnityEngine
{
	public static class Input
	{
		// Pixels, origin at the bottom left.
		public static Vector3 mousePosition;
		// Button 0 held.
		public static bool mouseButton;
		public static float mouseScrollWheel;

		static bool sHeldLastFrame;
		static bool sDown;
		static bool sUp;

		// Called at the start of each frame: compares the held state with the previous frame.
		internal static void NextFrame()
		{
			sDown = mouseButton && !sHeldLastFrame;
			sUp = !mouseButton && sHeldLastFrame;
			sHeldLastFrame = mouseButton;
		}

		internal static void ResetAll()
		{
			mousePosition = Vector3.zero;
			mouseButton = false;
			mouseScrollWheel = 0f;
			sHeldLastFrame = sDown = sUp = false;
		}

		public static bool GetMouseButton(int button) { return button == 0 && mouseButton; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && sDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && sUp; }

		public static float GetAxis(string axisName)
		{
			return axisName == "Mouse ScrollWheel" ? mouseScrollWheel : 0f;
		}

		public static int touchCount { get { return 0; } }
	}
}
