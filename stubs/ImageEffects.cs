// Stand-ins for the standard assets' camera image effects (UnityStandardAssets.ImageEffects):
// components that hold their settings; the renderer's part is not here.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	public class ScreenOverlay : MonoBehaviour
	{
		public Texture texture;
		public float intensity = 1;
	}

	public class Grayscale : MonoBehaviour { }
	public class NoiseAndGrain : MonoBehaviour { }
	public class NoiseAndScratches : MonoBehaviour { }
	public class CameraMotionBlur : MonoBehaviour { }

	public class MotionBlur : MonoBehaviour
	{
		public float blurAmount = 0.8f;
	}

	public class Vortex : MonoBehaviour
	{
		public float angle;
	}
}
