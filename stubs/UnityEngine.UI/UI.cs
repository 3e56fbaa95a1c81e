// Stand-in for the Unity engine's UI package (UnityEngine.UI): Text, Image and Slider hold their
// values; nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public Color color = Color.black;
	}

	public class Image : Behaviour
	{
		public Color color = Color.white;
	}

	public class Slider : Behaviour
	{
		float v;
		public float minValue = 0;
		public float maxValue = 1;
		// Clamped to minValue..maxValue.
		public float value { get => v; set => v = Mathf.Clamp(value, minValue, maxValue); }
	}
}
