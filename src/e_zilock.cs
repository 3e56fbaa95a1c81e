using UnityEngine;
using UnityEngine.UI;

public class e_zilock : MonoBehaviour {

	public Text scoreText;

	void Start () {
	
	}

	/// <summary>
	/// Turns the marker yellow when TargetIndex is 1 and black when it is 0; any other value leaves the
	/// colour as it was.
	/// </summary>
	void Update () {
		if(FollowCamera.TargetIndex == 0){
			
			scoreText.text = "o";
			scoreText.color = Color.black;
		}
		if(FollowCamera.TargetIndex == 1){
			
			scoreText.text = "o";
			scoreText.color = Color.yellow;
		}
	
	}
}
