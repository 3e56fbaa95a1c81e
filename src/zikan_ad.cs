/*
 * Shows a Unity Ads rewarded video once per scene load after time_watch_ad passes time_watch, then
 * acts on the result. A finished ad reloads the current scene while the static kirikae_onaji
 * counter is below kirikae_onaji_pu. Once the counter reaches that limit, it waits 1.2 seconds and
 * calls the CallN that kirikae_scene picks, which resets the counter to 1 and loads a fixed scene.
 * A skipped or failed ad quits the application.
 */
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

	public class zikan_ad : MonoBehaviour
	{
	public float time_ad;
	public float time_idou = 2.0f;
	public bool frag1;
	public bool frag2;
	public bool frag3;
	public float time_watch = 1.0f;
	public float time_watch_ad = 1.0f;

	public int kirikae_scene = 1;
	/// <summary>
	/// This is static so the count survives the scene reloads below. With the default limit of 5, a
	/// finished ad reloads at counts 1 through 4, and the next finished ad moves on.
	/// </summary>
	public static int kirikae_onaji = 1;
	public int kirikae_onaji_pu = 5;
	void Start ()
	{
		frag1 = true;
		time_watch_ad = 1.0f;
	
	}
	void Call1(){
		kirikae_onaji = 1;
		SceneManager.LoadScene ("title_h");
	}
	void Call2(){
		kirikae_onaji = 1;
		SceneManager.LoadScene ("1-1");
	}
	void Call3(){
		kirikae_onaji = 1;
		SceneManager.LoadScene ("scenario2");
	}
	void Call4(){
		kirikae_onaji = 1;
		SceneManager.LoadScene ("stage_hajime");
	}
	void Call5(){
		kirikae_onaji = 1;
		SceneManager.LoadScene ("title");
	}
	void Update ()
	{
		time_ad += 1.0f * Time.deltaTime;
		time_watch_ad += 1.0f * Time.deltaTime;
		time_idou = 10.0f;
		
		
		if (time_ad > time_idou && Input.GetMouseButton (0)) {
		}
		
		// frag1 is cleared only once an ad actually starts, so while IsReady is false the check
		// retries every frame.
		if (frag1 && time_watch_ad > time_watch) {
			Debug.Log ("Button Push !!");
			if (Advertisement.IsReady ("rewardedVideo")) {
				var options = new ShowOptions { resultCallback = HandleShowResult };
				Advertisement.Show ("rewardedVideo", options);
				frag1 = false;
				time_watch_ad = 1.0f;
			}
		}
	}
	private void HandleShowResult (ShowResult result)
	{
		switch (result) {
		case ShowResult.Finished:
		Debug.Log ("The ad was successfully shown.");
		if (kirikae_scene == 1) {
			// Both tests read the counter before it is incremented, so exactly one of the two
			// branches runs.
			if (kirikae_onaji >= kirikae_onaji_pu) {
				Invoke ("Call1", 1.2f);
			}
			if (kirikae_onaji < kirikae_onaji_pu) {
				kirikae_onaji++;
				SceneManager.LoadScene (SceneManager.GetActiveScene ().name);
			}
		}
		if (kirikae_scene == 2) {
			if (kirikae_onaji >= kirikae_onaji_pu) {
				Invoke ("Call2", 1.2f);
			}
			if (kirikae_onaji < kirikae_onaji_pu) {
				kirikae_onaji++;
				SceneManager.LoadScene (SceneManager.GetActiveScene ().name);
			}
		}
		if (kirikae_scene == 3) {
			if (kirikae_onaji >= kirikae_onaji_pu) {
				Invoke ("Call3", 1.2f);
			}
			if (kirikae_onaji < kirikae_onaji_pu) {
				kirikae_onaji++;
				SceneManager.LoadScene (SceneManager.GetActiveScene ().name);
			}
		}
		if (kirikae_scene == 4) {
			if (kirikae_onaji >= kirikae_onaji_pu) {
				Invoke ("Call4", 1.2f);
			}
			if (kirikae_onaji < kirikae_onaji_pu) {
				kirikae_onaji++;
				SceneManager.LoadScene (SceneManager.GetActiveScene ().name);
			}
		}
		if (kirikae_scene == 5) {
			if (kirikae_onaji >= kirikae_onaji_pu) {
				Invoke ("Call5", 1.2f);
			}
			if (kirikae_onaji < kirikae_onaji_pu) {
				kirikae_onaji++;
				SceneManager.LoadScene (SceneManager.GetActiveScene ().name);
			}
		}
		// Scene 6 reloads the current scene without counting and never moves on.
		if (kirikae_scene == 6) {
			SceneManager.LoadScene (SceneManager.GetActiveScene ().name);
		}
			
			
			break;
		// Skipping or failing quits the application rather than retrying the ad.
		case ShowResult.Skipped:
		Application.Quit();
			Debug.Log ("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
		Application.Quit();
		Debug.LogError ("The ad failed to be shown.");
			break;
		}
	}
	
}
