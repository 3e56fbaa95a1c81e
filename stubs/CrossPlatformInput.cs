// Replacement for the standard assets' CrossPlatformInput package, as it works on a desktop: axes
// read the engine's Input axes; the named virtual buttons (the touch buttons) are pressed and
// released by the host.
namespace UnityStandardAssets.CrossPlatformInput
{
	public static class CrossPlatformInputManager
	{
		public static float GetAxisRaw(string name) => UnityEngine.Input.GetAxisRaw(name);
		public static bool GetButton(string name) => UnityEngine.Input.Held("button " + name);
		public static bool GetButtonDown(string name) => UnityEngine.Input.Down("button " + name);

		// Host: a touch button pressed or released.
		public static void SetButtonDown(string name) => UnityEngine.Input.Set("button " + name, true);
		public static void SetButtonUp(string name) => UnityEngine.Input.Set("button " + name, false);
	}
}
