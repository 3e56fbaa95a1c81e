using UnityEngine;

/// <summary>
/// Full-screen fade: FadeIn starts the overlay opaque and clears it over the given time, then runs
/// onDone once. Later calls are ignored.
/// </summary>
public class ScreenFadeManager : MonoBehaviour {

	public static ScreenFadeManager Instance {
		get {
			ScreenFadeManager fade = FindObjectOfType<ScreenFadeManager> ();
			if (fade == null) {
				fade = new GameObject ("ScreenFadeManager").AddComponent<ScreenFadeManager> ();
			}
			return fade;
		}
	}

	private bool started;
	private float fadeTime;
	private Color fadeColor;
	private float alpha;
	private System.Action onFadeDone;

	public void FadeIn (float time, Color color, System.Action onDone) {
		if (started) {
			return;
		}
		started = true;
		fadeTime = time;
		fadeColor = color;
		alpha = 1;
		onFadeDone = onDone;
	}

	void Update () {
		if (alpha > 0) {
			alpha -= Time.deltaTime / fadeTime;
			if (alpha <= 0) {
				alpha = 0;
				onFadeDone ();
			}
		}
	}

	void OnGUI () {
		if (alpha > 0) {
			GUI.color = new Color (fadeColor.r, fadeColor.g, fadeColor.b, alpha);
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), Texture2D.whiteTexture);
		}
	}
}
