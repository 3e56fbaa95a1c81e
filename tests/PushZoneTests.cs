/*
 * Tests of push zones that move a block with a CharacterController. Zone places a turned trigger
 * box on the player and binds whichever push-target field the script has to the block. Plain zones
 * push as soon as the player stands in them. Magic zones push only after magic11 is cast. The
 * checks compare the block's end position with its start at (20, 1, 20).
 */
using System;
using UnityEngine;
using Xunit;

// Push zones.
public class PushZoneTests
{
	readonly Playermove player = FreshStage.Load().GetComponent<Playermove>();
	readonly GameObject block = new GameObject("block");

	public PushZoneTests()
	{
		block.transform.position = new Vector3(20, 1, 20);
		// The block starts well away from the player, so only a zone can move it.
		block.AddComponent<CharacterController>();
	}

	// A zone by the player, turned 90 degrees (its forward is the world's +x), pushing the block.
	void Zone(Type script)
	{
		GameObject zone = Stage.Box(script.Name, player.transform.position, new Vector3(2, 2, 2), true);
		zone.transform.rotation = Quaternion.Euler(0, 90, 0);
		var push = (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent", Type.EmptyTypes).MakeGenericMethod(script).Invoke(zone, null);
		(script.GetField("ob") ?? script.GetField("PushTarget")).SetValue(push, block);
	}

	[Fact]
	public void StandingInThePushZoneShovesTheBlockForward()
	{
		Zone(typeof(mae_osu));
		// Within 61 frames the block moves 3 units along the zone's forward, +x, and the player's
		// Osu flag is set.
		Engine.Frames(61);
		FreshStage.Near(new Vector3(23, 1, 20), block.transform.position);
		Assert.True(player.GetComponent<Animator>().GetBool("Osu"));
	}

	[Theory]
	[InlineData(typeof(migi_osu), 0, -3)]
	[InlineData(typeof(hidari_osu), 0, 3)]
	[InlineData(typeof(usiro_osu), -3, 0)]
	[InlineData(typeof(m_migi_osu), 0, -3)]
	[InlineData(typeof(m_hidari_osu), 0, 3)]
	[InlineData(typeof(m_usiro_osu), -3, 0)]
	[InlineData(typeof(MagicForwardPushZone), 3, 0)]
	public void EachZonePushesItsWay(Type script, float x, float z)
	{
		// Scripts named with m_, plus MagicForwardPushZone, are the magic zones. They must leave
		// the block untouched for 61 frames before magic11 is cast.
		bool magic = script.Name.StartsWith("m_") || script == typeof(MagicForwardPushZone);
		Zone(script);
		if (magic)
		{
			Engine.Frames(61);
			Assert.Equal(new Vector3(20, 1, 20), block.transform.position);
			Playermove.magic11 = 1;
			player.SendMessage("Magic_Start");
			Engine.Frame();
		}
		Engine.Frames(60);
		// The offsets are relative to the zone's forward of +x: the migi types go -z, the hidari
		// types +z, the usiro types -x.
		FreshStage.Near(new Vector3(20 + x, 1, 20 + z), block.transform.position, 0.1f);
	}
}
