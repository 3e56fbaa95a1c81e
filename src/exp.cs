/*
 * Holds the static experience values that other HUD scripts read, and draws an immediate-mode HUD.
 * Update clamps exp_p to ±100,000,000 each frame. Down_End turns positive exp into a negative
 * fifth of itself, or grows a negative total by 10%, and zeroes exp_no_dame in either case. OnGUI
 * scales a layout written for 854×480 to the screen and, when hyouji_ex is 0, draws HP, exp,
 * chain, heal counts and the scene name, each coloured by its value.
 */
using UnityEngine;
using UnityEngine.UI;

public class exp : MonoBehaviour {

	public static float exp_level = 1f;
	public static float exp_p;
	/// <summary>
	/// A positive value turns the exp label yellow and shows exp_chain; Down_End sets it to 0.
	/// </summary>
	public static float exp_no_dame;
	public static float exp_chain;	
	/// <summary>
	/// At 0 the OnGUI HUD is drawn; any other value skips every label.
	/// </summary>
	public int hyouji_ex;

	public GUIStyle nameLabelStyle;
	public GUIStyle mLabelStyle;
	public GUIStyle nLabelStyle;
	public GUIStyle oLabelStyle;
	public GUIStyle pLabelStyle;
	public GUIStyle qLabelStyle;
	public GUIStyle rLabelStyle;
	
	
	/// <summary>
	/// Reference resolution that the OnGUI coordinates below are written for.
	/// </summary>
	private float baseWidth = 854.0f;
	private float baseHeight = 480.0f;
	
	private Rect nameRect = new Rect(0.0f, 0.0f, 120.0f, 24.0f);

void Start () {



}

void Update () {

		// The clamp runs only here, so after a Down_End call exp_p can sit past -100,000,000 until
		// the next Update pulls it back.
		if(exp_p>=100000000){

			exp_p = 100000000;
			
		}
		if(exp_p<=-100000000){
			
			exp_p = -100000000;
			
		}

}
void Down_End(){
		// The positive check runs first; a value it has just made negative is not multiplied by 1.1
		// again in the same call.
		if(exp_p > 0 ){
			// Example: 500 becomes -100, and a second call makes it -110.
			exp_p *= -0.2f ;
			exp_no_dame = 0;
		}
		else if(exp_p < 0 ){
			exp_p *= 1.1f ;
			exp_no_dame = 0;
		}
}
void OnGUI(){

		
		// Scales every later GUI coordinate by screen size over 854×480; on a 1708×960 screen, the
		// label at (100, 30) lands at (200, 60).
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / baseWidth, Screen.height / baseHeight, 1.0f));
		
		if(hyouji_ex == 0){
		if(PlayerHPBar2.player_hp_2sou>59){
		GUI.Label(new Rect(100f, 30f, nameRect.width, nameRect.height), new GUIContent(" HP    / " + PlayerHPBar2.player_hp_2sou.ToString("0")), nameLabelStyle);
		// The colour is set after the Label call, so it applies from the next OnGUI call rather
		// than to the label just drawn.
		nameLabelStyle.normal.textColor = Color.blue;
			}
		if(PlayerHPBar2.player_hp_2sou>=20 && PlayerHPBar2.player_hp_2sou <=59){
			GUI.Label(new Rect(100f, 30f, nameRect.width, nameRect.height), new GUIContent(" HP    / " + PlayerHPBar2.player_hp_2sou.ToString("0")), nameLabelStyle);
			nameLabelStyle.normal.textColor = Color.cyan;
		}
		if(PlayerHPBar2.player_hp_2sou<20 && PlayerHPBar2.player_hp_2sou>0.5){
			GUI.Label(new Rect(100f, 30f, nameRect.width, nameRect.height), new GUIContent(" HP    / " + PlayerHPBar2.player_hp_2sou.ToString("0")), nameLabelStyle);
			nameLabelStyle.normal.textColor = Color.red;
		}



		if(PlayerHPBar.player_hp>59.5){
		// Uses the same rect as the HP2 label above, so both texts are drawn over each other.
		GUI.Label(new Rect(100f, 30f, nameRect.width, nameRect.height), new GUIContent("      " + PlayerHPBar.player_hp.ToString("0")+"     "), nLabelStyle);
		nLabelStyle.normal.textColor = Color.blue;
			}
		if(PlayerHPBar.player_hp>=20 & PlayerHPBar.player_hp<=59.5){
			GUI.Label(new Rect(100f, 30f, nameRect.width, nameRect.height), new GUIContent("      " + PlayerHPBar.player_hp.ToString("0")+"     "), nLabelStyle);
			nLabelStyle.normal.textColor = Color.cyan;
		}
		if(PlayerHPBar.player_hp<20 && PlayerHPBar.player_hp>0.5){
			GUI.Label(new Rect(100f, 30f, nameRect.width, nameRect.height), new GUIContent("      " + PlayerHPBar.player_hp.ToString("0")+"    "), nLabelStyle);
			nLabelStyle.normal.textColor = Color.red;
		}




		

		
	
		// These three exp labels differ only in colour: blue at zero or above, red below zero, and
		// yellow whenever exp_no_dame is positive, which takes the place of both.
		if(exp_p >= 0&&exp_no_dame<=0){
				GUI.Label(new Rect(100f, 60f, nameRect.width, nameRect.height), new GUIContent("exp  " + exp_p.ToString("0")), mLabelStyle);
				mLabelStyle.normal.textColor = Color.blue;
		}
		if(exp_p < 0&&exp_no_dame<=0){
			GUI.Label(new Rect(100f, 60f, nameRect.width, nameRect.height), new GUIContent("exp  " + exp_p.ToString("0")), mLabelStyle);
			mLabelStyle.normal.textColor = Color.red;
		}
		if(exp_no_dame>0){
				GUI.Label(new Rect(100f, 60f, nameRect.width, nameRect.height), new GUIContent("exp  " + exp_p.ToString("0")), mLabelStyle);
				mLabelStyle.normal.textColor = Color.yellow;
		}


		

		if(exp_no_dame>0){
				GUI.Label(new Rect(100f, 80f, nameRect.width, nameRect.height), new GUIContent("exp chain " + exp_chain.ToString("0")), oLabelStyle);
				oLabelStyle.normal.textColor = Color.red;
		}

		// heal_1 equal to heal_2 draws blue, between 0 and heal_2 draws green, and at or below 0
		// draws red. A heal_1 above heal_2 matches none of these, so no count is drawn.
		if(Playermove.heal_1 == Playermove.heal_2){
			GUI.Label(new Rect(100f, 100f, nameRect.width, nameRect.height), new GUIContent(" " + Playermove.heal_1.ToString("0")), pLabelStyle);
				pLabelStyle.normal.textColor = Color.blue;
		}
		if(Playermove.heal_1 >0 && Playermove.heal_1 < Playermove.heal_2){
			GUI.Label(new Rect(100f, 100f, nameRect.width, nameRect.height), new GUIContent(" " + Playermove.heal_1.ToString("0")), pLabelStyle);
			pLabelStyle.normal.textColor = Color.green;
		}
		if(Playermove.heal_1 <=0 ){
			GUI.Label(new Rect(100f, 100f, nameRect.width, nameRect.height), new GUIContent(" " + Playermove.heal_1.ToString("0")), pLabelStyle);
			pLabelStyle.normal.textColor = Color.red;
		}
		// Drawn whenever hyouji_ex is 0, in the same rect as the count; the leading spaces push "/
		// heal_2" to the right of it.
		GUI.Label(new Rect(100f, 100f, nameRect.width, nameRect.height), new GUIContent("     /  " + Playermove.heal_2.ToString("0")), qLabelStyle);
		qLabelStyle.normal.textColor = Color.blue;
			
			
		// Shows the name of the currently loaded scene.
		GUI.Label(new Rect( 100f, 120f, nameRect.width, nameRect.height), new GUIContent("     " + Application.loadedLevelName), rLabelStyle);
		rLabelStyle.normal.textColor = Color.blue;

		}

	}
}
