using UnityEngine;

/// <summary>
/// The player's status: came picks the camera's follow target, cam lets a vertical swipe tilt the
/// camera, and GetItem gives a picked-up item's effect.
/// </summary>
public class CharacterStatus : MonoBehaviour {

	public static int came;
	public static int cam;

	public void GetItem (DropItem.ItemKind kind) {
		switch (kind) {
		case DropItem.ItemKind.Attack:
			Playermove.attack_power++;
			break;
		case DropItem.ItemKind.Heal:
			PlayerHPBar.player_hp = PlayerHPBar.player_hp2;
			break;
		case DropItem.ItemKind.money:
			exp.exp_p += 40;
			break;
		case DropItem.ItemKind.level:
			Playermove.heal_2++;
			Playermove.heal_1 = Playermove.heal_2;
			break;
		}
	}
}
