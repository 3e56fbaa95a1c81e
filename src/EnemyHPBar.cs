using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class EnemyHPBar : MonoBehaviour {
	private Slider _slider;
	/// <summary>
	/// Static, so every instance shares one value. Start needs an object named "enemyHP".
	/// </summary>
	public static float enemy_hp = 100f;
	// Use this for initialization
	void Start () {
		_slider = GameObject.Find("enemyHP").GetComponent<Slider>();
	}
	
	// Update is called once per frame
	void Update () {
		if (enemy_hp > _slider.maxValue) {
			enemy_hp = _slider.maxValue;
		}
		_slider.value = enemy_hp;
	}
}
