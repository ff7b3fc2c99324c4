/*
 * Drives Scene 11 and Scene 12 through their whole belt sequences. Each test makes the objects its
 * scene looks up by name and wires tk2d buttons to the script's handler messages. It then presses
 * buttons only once the scene has enabled them, checking belt, machine and shape positions along
 * the way. It ends by checking which scene number the go (and, in Scene 11, skip) handler sets.
 * Every object is made before the first Engine.Frame call.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Scene11To12Tests
{
	/// <summary>
	/// Throws instead of returning false if the object or its tk2dButton is missing.
	/// </summary>
	static bool On (string name)
	{
		return GameObject.Find (name).GetComponent<tk2dButton> ().enabled;
	}

	static Transform Find (string name)
	{
		return GameObject.Find (name).transform;
	}

	/// <summary>
	/// Pairs names[i] with messages[i], so messages needs at least as many entries as names; an
	/// empty message is passed on unchanged.
	/// </summary>
	static void Buttons (MonoBehaviour scene, string[] names, string[] messages)
	{
		for (int i = 0; i < names.Length; i++) {
			Host.Button (names[i], scene.gameObject, messages[i]);
		}
	}

	[Fact]
	public void Scene11SeparatesSixShapesThenSkipAndGoLoadScene13 ()
	{
		Host.Scene ("Scene 11");
		Scene_11 scene = Host.Behaviour<Scene_11> ("Scene");
		scene.indicatorPos = new Vector3[4];
		Buttons (scene, new[] { "upButton", "downButton", "on_button", "off_button" }, new[] { "beltUnButton", "beltDownButton", "onButton", "" });
		GameObject lines = Host.Make ("lines_parent");
		string[] shapes = { "rabit", "fish", "crocodile", "baby", "butterfly", "heart" };
		// Shape i starts at x = -6 * i under lines_parent, and the loop below expects lines_parent
		// at x = 6 * i when shape i is worked; for example, shape 2 starts at -12 and the belt is
		// at 12.
		for (int i = 0; i < 6; i++) {
			Host.Make (shapes[i], -6 * i, -1.4f, lines);
		}
		foreach (string name in new[] { "seperate_machine", "skip_button", "go" }) {
			Host.Make (name, 8);
		}
		Host.Make ("pipe", 0, 2.03f);
		// wheel (0) through wheel (22), which is 23 wheels, then the two round cutters.
		foreach (string name in Enumerable.Range (0, 23).Select (i => "wheel (" + i + ")").Concat (new[] { "round_cutter_1", "round_cutter_2" })) {
			Host.Make (name);
		}
		Transform machine = Find ("seperate_machine"), pipe = Find ("pipe"), skip = Find ("skip_button");
		Engine.Frame ();
		Assert.Equal (TeldetixAli.TeldetixAdPostion.TopRight, TeldetixAli.bannerPosition);

		// One pass per shape: up then on, down then on, then wait for the machine to reach x 2,
		// where shape i must be within 0.1 of x 2 and 0.2 of y -0.5. Skip sits at x 8 for the
		// first three shapes and at 3.8 from the fourth on.
		for (int i = 0; i < 6; i++) {
			Host.RunUntil (() => On ("upButton"));
			Assert.Equal (new Vector3 (0, 0), machine.position);
			Assert.Equal (i < 3 ? 8 : 3.8f, skip.position.x);
			Assert.Null (skip.GetComponent<iTween> ());
			Host.Click (GameObject.Find ("upButton"));
			Host.Click (GameObject.Find ("on_button"));
			Host.RunUntil (() => On ("downButton"));
			Assert.Equal (6 * i, lines.transform.position.x);
			Assert.Equal (2.03f, pipe.position.y);
			Host.Click (GameObject.Find ("downButton"));
			Host.Click (GameObject.Find ("on_button"));
			Host.RunUntil (() => machine.position.x == 2);
			Assert.InRange (Find (shapes[i]).position.x, 1.9f, 2.1f);
			Assert.InRange (Find (shapes[i]).position.y, -0.7f, -0.3f);
		}
		// After the sixth shape the machine returns to 0 and shapeNo reads 7, one past the six
		// shapes.
		Host.RunUntil (() => machine.position.x == 0);
		Assert.Equal (7, scene.shapeNo);
		Assert.False (scene.indicator.activeSelf);
		Assert.Equal (3.81f, Find ("go").position.x);
		// SceneNumber is reset to 0 between the two calls, so the second check shows skipButton
		// sets 13 by itself.
		scene.goButton ();
		Assert.Equal (13, LoadingScene.SceneNumber);
		LoadingScene.SceneNumber = 0;
		scene.skipButton ();
		Assert.Equal (13, LoadingScene.SceneNumber);
		Engine.Frame ();
		Assert.Equal ("LoadingScene", Engine.sceneName);
	}

	[Fact]
	public void Scene12ToppingsOpenOneButtonAtATimeForTwoRoundsThenGoLoadsScene14 ()
	{
		Host.Scene ("Scene 12");
		// Added straight onto a made object, unlike Scene 11's Host.Behaviour.
		Scene12 scene = Host.Make ("Scene").AddComponent<Scene12> ();
		// Start points of the three falling toppings; each round must end with them back at these
		// local positions.
		Vector3[] starts = { new Vector3 (0.01999998f, -0.61f), new Vector3 (0.02f, -0.54f), new Vector3 (0.03f, -0.33f) };
		string[] toppings = { "pista", "cashew", "almond" };
		GameObject[] falling = Enumerable.Range (0, 3).Select (i => Host.Make (toppings[i] + "_falling", starts[i].x, starts[i].y)).ToArray ();
		scene.pistaFalling = falling[0];
		scene.cashewFalling = falling[1];
		scene.almondFalling = falling[2];
		scene.indicatorPos = new Vector3[6];
		Host.Fill (scene);
		string[] buttons = { "upButton", "dwonButton", "on_button_1", "off_button_1", "on_button_2", "off_button_2", "on_button_3", "off_button_3" };
		Buttons (scene, buttons, new[] { "BeltUpButton", "beltDownButton", "pistaMachineOnButton", "pistaOffButton", "cashewMachineOnButton", "cashewOffButton", "almondMachineOnButton", "almondOffButton" });
		GameObject go = Host.Button ("go", scene.gameObject, "goButton", 8);
		string[] topped = { "rabit", "fish", "crocodile", "baby", "butterfly", "heart" };
		// Six topped shapes, round_cutter_1 to round_cutter_6, six numbered copies of each topping
		// (18 objects), and lines_parent.
		foreach (string name in topped.Select (s => s + "_topped").Concat (Enumerable.Range (1, 6).Select (i => "round_cutter_" + i))
			.Concat (Enumerable.Range (0, 6).SelectMany (i => toppings.Select (t => t + " (" + i + ")"))).Append ("lines_parent")) {
			Host.Make (name);
		}
		Engine.Frame ();

		// Two rounds of eight presses in array order.
		for (int round = 0; round < 2; round++) {
			for (int k = 0; k < 8; k++) {
				// Before pressing buttons[k], every other button is clicked and only buttons[k]
				// may be enabled, so out-of-turn presses must not change which button is live.
				Host.RunUntil (() => On (buttons[k]));
				foreach (string other in buttons.Where (b => b != buttons[k])) {
					Host.Click (GameObject.Find (other));
				}
				Assert.Equal (new[] { buttons[k] }, buttons.Where (On));
				if (k == 1) {
					// The belt stands at 0 in round 0 and at 8.05 in round 1 when dwonButton comes
					// up.
					Assert.Equal (8.05f * round, Find ("lines_parent").position.x);
				}
				if (k == 7) {
					Assert.All (falling, f => Assert.Equal (-1.46f, f.transform.position.y));
				}
				Host.Click (GameObject.Find (buttons[k]));
				// k / 2 - 1 maps each on/off pair to a topped shape: k 2 and 3 give round * 3, 4
				// and 5 give +1, 6 and 7 give +2. On presses (even k) leave its Animator enabled
				// and off presses disable it; for example, round 1 with k 5 is butterfly,
				// disabled.
				if (k > 1) {
					Assert.Equal (k % 2 == 0, GameObject.Find (topped[round * 3 + k / 2 - 1] + "_topped").GetComponent<Animator> ().enabled);
				}
			}
			for (int i = 0; i < 3; i++) {
				Assert.Equal (starts[i], falling[i].transform.localPosition);
			}
		}
		// After both rounds, a last up press sends the belt to 16, disables all eight buttons and
		// brings go to 3.61, leading to scene 14.
		Host.Click (GameObject.Find ("upButton"));
		Host.RunUntil (() => go.transform.position.x == 3.61f);
		Assert.Equal (16, Find ("lines_parent").position.x);
		Assert.DoesNotContain (buttons, On);
		Host.Go (go, 14);
	}
}
