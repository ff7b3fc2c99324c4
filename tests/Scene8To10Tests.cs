/*
 * Tests Scene8, Scene9 with freezerTrigger, and Scene10 by building only the objects each script
 * looks up, stepping the engine, and checking where things end up. The Scene 8 test runs two
 * rounds of belt and machine buttons, each round filling three moulds. The Scene 9 test drags six
 * figures into the freezer one at a time. The Scene 10 test waits on a timed truck and ice
 * sequence. Each test ends by pressing go through Host.Go.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Scene8To10Tests
{
	/// <summary>
	/// MakeAll picks from this list by index modulo 6, so the seventh object reuses rabit, and so
	/// on.
	/// </summary>
	static readonly string[] shapes = { "rabit", "fish", "crocodile", "baby", "butterfly", "heart" };

	/// <summary>
	/// Passes the index as {0} and a shape as {1}, and a format that names only one of them ignores
	/// the other; for example, "{1}_filled" with count 6 gives rabit_filled through heart_filled.
	/// </summary>
	static GameObject[] MakeAll (string format, int count, float x = 0, float y = 0)
	{
		return Enumerable.Range (0, count).Select (i => Host.Make (string.Format (format, i, shapes[i % 6]), x, y)).ToArray ();
	}

	static tk2dButton Button (string name)
	{
		return GameObject.Find (name).GetComponent<tk2dButton> ();
	}

	[Fact]
	public void TwoRoundsFillTheirMouldsInTurnAndTheThirdBeltRunBringsGo ()
	{
		Host.Scene ("Scene 8");
		Scene8 scene = Host.Behaviour<Scene8> ("Scene");
		scene.indicatorPos = new Vector3[6];
		string[] order = { "belt_up_button", "belt_down_button", "right_machine_on_button", "mid_machine_on_button", "left_machine_on_button", "right_machine_off_button", "mid_machine_off_button", "left_machine_off_button" };
		string[] messages = { "beltUpButton", "beltOffButton", "rightMachineOnButton", "midMachineOnButton", "leftMachineOnButton", "rightMachineOffButton", "midMachineOffButton", "leftMachineOffButton" };
		for (int i = 0; i < order.Length; i++) {
			Host.Button (order[i], scene.gameObject, messages[i]);
		}
		foreach (string side in new[] { "right", "mid", "left" }) {
			Host.Make (side + "_chocolate_droper", 0, 1.01f);
			Host.Make (side + "_droping_chocolate", 0, 0.96f);
		}
		Transform lines = Host.Make ("Lines_Parent", -8).transform;
		// Only the first of the 21 wheels is watched; its Animator being enabled is taken as the
		// belt running.
		Animator wheel = MakeAll ("wheel ({0})", 21)[0].GetComponent<Animator> ();
		GameObject[] moulds = MakeAll ("{1}_filled", 6);
		foreach (GameObject mould in moulds) {
			// Moulds start at zero scale, and a mould counts as filled below once its x scale
			// passes 0.2.
			mould.transform.localScale = new Vector3 (0, 0, 0);
		}
		GameObject go = Host.Button ("go", scene.gameObject, "goButton", 9);

		// Out of turn: only the belt-on button answers at first, and its press starts round 1.
		Engine.Frame ();
		// Clicks belt_down_button through left_machine_off_button and then belt_up_button; each
		// button must be disabled after its click, and only the belt-up click starts anything.
		foreach (string name in order.Skip (1).Append ("belt_up_button")) {
			Host.Click (GameObject.Find (name));
			Assert.False (Button (name).enabled);
		}
		Engine.Run (0.1f);
		// 0.1 s after the belt-up click, the wheel runs and the lines have moved right of their
		// start at -8.
		Assert.True (wheel.enabled && lines.position.x > -8);

		float[] beltStops = { -0.03f, 9.37f };
		for (int round = 1; round <= 2; round++) {
			// Round 1 skips belt_up_button, which was already pressed above; round 2 starts with
			// it.
			foreach (string name in order.Skip (round == 1 ? 1 : 0)) {
				Host.RunUntil (() => Button (name).enabled);
				if (name == "belt_down_button") {
					// The belt stops at -0.03 in round 1 and at 9.37 in round 2, checked to four
					// decimals, with the wheel off.
					Assert.Equal (beltStops[round - 1], lines.localPosition.x, 4);
					Assert.False (wheel.enabled);
				}
				Host.Click (GameObject.Find (name));
			}
			Host.RunUntil (() => Button ("belt_up_button").enabled);
			for (int i = 0; i < 6; i++) {
				// After round 1, moulds 0 to 2 are filled (i < 3); after round 2, all six are
				// filled (i < 6).
				Assert.Equal (i < 3 * round, moulds[i].transform.localScale.x > 0.2f);
			}
			Assert.Equal (1.01f, GameObject.Find ("left_chocolate_droper").transform.position.y, 4);
		}
		// The third belt run carries the lines to 17.43 and brings go in, with belt_down_button
		// left disabled.
		Host.Click (GameObject.Find ("belt_up_button"));
		Host.RunUntil (() => go.transform.position.x == 3.41f);
		Assert.Equal (17.43f, lines.localPosition.x, 4);
		Assert.False (Button ("belt_down_button").enabled);
		Host.Go (go, 10);
	}

	[Fact]
	public void SixShapesInTheFreezerSnapInPlaceThenTheVanLeavesAndGoComesIn ()
	{
		Host.Scene ("Scene 9");
		Scene9 scene = Host.Behaviour<Scene9> ("Scene");
		freezerTrigger freezer = Host.Behaviour<freezerTrigger> ("freezer");
		foreach (string name in new[] { "freezer_not_working", "vehicle", "left_tyre", "right_tyre" }) {
			Host.Make (name, 5);
		}
		GameObject[] figures = MakeAll ("{1}", 6, 0, -3);
		foreach (GameObject figure in figures) {
			figure.AddComponent<Drag> ();
		}
		GameObject go = Host.Button ("go", scene.gameObject, "goButton", 9);
		// These are the expected local positions, in drop order, where each figure snaps once it
		// has entered the freezer.
		Vector3[] slots = { new Vector3 (-1.1f, 0.06999978f), new Vector3 (-2.31f, 0.02999991f), new Vector3 (-1.08f, 0.59f),
			new Vector3 (-2.28f, 0.5300001f), new Vector3 (-1.11f, 0.9999998f), new Vector3 (-2.29f, 1.07f) };

		// The intro text is down at y 1.4 while its sound plays, and it is back up at 5 after 2.2
		// s more.
		Host.RunUntil (() => scene.textSound.isPlaying);
		Assert.Equal (1.4f, scene.TextImage.transform.position.y, 4);
		Engine.Run (2.2f);
		Assert.Equal (5f, scene.TextImage.transform.position.y, 4);

		for (int i = 0; i < 6; i++) {
			// The freezer indicator is shown only before the first figure is placed.
			Assert.Equal (i == 0, freezer.indicator.activeSelf);
			if (i == 5) {
				// Five figures and a stray collider do not close the freezer.
				Host.Trigger (freezer.gameObject, Host.Make ("lid"));
				Engine.Run (2);
				Assert.Equal (5f, GameObject.Find ("freezer_not_working").transform.position.x);
			}
			// Each figure is dragged over the freezer and triggers it; a second drag to 4, 4 must
			// then leave it in its slot, because its Drag component has been removed.
			Host.Drag (figures[i], -1.5f, 0.5f);
			Host.Trigger (freezer.gameObject, figures[i]);
			Engine.Frame ();
			Host.Drag (figures[i], 4, 4);
			Assert.Equal (slots[i], figures[i].transform.localPosition);
			Assert.Null (figures[i].GetComponent<Drag> ());
		}
		// After the sixth figure, go arrives at 2.87, with the freezer moved in to -0.09 and the
		// vehicle gone to 8.96.
		Host.RunUntil (() => go.transform.position.x == 2.87f);
		Assert.Equal (-0.09f, GameObject.Find ("freezer_not_working").transform.position.x, 4);
		Assert.Equal (8.96f, GameObject.Find ("vehicle").transform.position.x, 4);
		Host.Go (go, 11);
	}

	[Fact]
	public void TruckBringsTheFreezePanelIceGrowsAndTheTruckLeavesAfterNineSeconds ()
	{
		Host.Scene ("Scene 10");
		Scene10 scene = Host.Behaviour<Scene10> ("Scene");
		foreach (string name in new[] { "top_ice", "truck", "tyre_1", "tyre_2", "time_to_freeze" }) {
			Host.Make (name, -9);
		}
		GameObject[] ice = MakeAll ("ice_falling ({0})", 5);
		foreach (GameObject piece in ice) {
			piece.transform.localScale = new Vector3 (1, 0, 1);
		}
		GameObject go = Host.Button ("go", scene.gameObject, "goButton", 9);
		Transform truck = GameObject.Find ("truck").transform, tyre = GameObject.Find ("tyre_1").transform, panel = GameObject.Find ("time_to_freeze").transform;
		Animator topIce = GameObject.Find ("top_ice").GetComponent<Animator> ();

		Engine.Frame ();
		// The clock and ice animators stay off until the truck stops at -1.29.
		Assert.False (scene.clockAnim.enabled || topIce.enabled);
		Host.RunUntil (() => truck.position.x == -1.29f);
		Assert.True (scene.clockAnim.enabled && topIce.enabled && tyre.localEulerAngles.z != 0);
		// Records the tyre angle when the truck stops, since the angle must not change while the
		// truck waits.
		float stopped = tyre.localEulerAngles.z;
		Host.RunUntil (() => panel.position.x == 2.62f);
		// The truck waits about nine seconds after the panel arrives: it is still parked at 8.9 s
		// and moving by 9.1 s, with the ice partly grown to between 0.5 and 0.7 in between.
		Engine.Run (8.9f);
		Assert.Equal (-1.29f, truck.position.x, 4);
		Assert.Equal (stopped, tyre.localEulerAngles.z);
		Assert.All (ice, p => Assert.InRange (p.transform.localScale.y, 0.5f, 0.7f));
		Engine.Run (0.2f);
		Assert.True (truck.position.x > -1.29f);
		Host.RunUntil (() => go.transform.position.x == 3.49f);
		Assert.Equal (8.15f, truck.position.x, 4);
		Assert.Equal (7.8f, panel.position.x, 4);
		Engine.Run (0.1f);
		// Once go is in, each ice piece reaches full height 1 within 0.1 s.
		Assert.All (ice, p => Assert.Equal (1f, p.transform.localScale.y));
		Host.Go (go, 12);
	}
}
