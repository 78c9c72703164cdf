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

		public static bool GetMouseButton(int button) { return button == 0 && mouseButton; }

		public static float GetAxis(string axisName)
		{
			return axisName == "Mouse ScrollWheel" ? mouseScrollWheel : 0f;
		}
	}
}
