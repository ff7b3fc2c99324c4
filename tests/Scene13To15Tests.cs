/*
 * Runs Scenes 13, 14 and 15 from start to the go button. BuildLine lays out a belt scene: 21
 * wheels, the extra named objects, the script, a nine-slot indicatorPos and the wired buttons.
 * Press waits for a button to be enabled before clicking it, so a test's press list must follow
 * the order the scene enables buttons. Go waits for the go button to reach the expected x, then
 * passes it to Host.Go with the scene number. Scene 15 builds its objects directly.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Scene13To15Tests
{
	/// <summary>
	/// A belt scene: its wheels, its tk2d buttons wired to the script's handlers, and the script.
	/// </summary>
	static T BuildLine<T> (string scene, string[] buttons, string[] messages, params string[] objects) where T : MonoBehaviour
	{
		Host.Scene (scene);
		// i <= 20 makes wheel (0) through wheel (20), 21 objects.
		for (int i = 0; i <= 20; i++) {
			Host.Make ("wheel (" + i + ")");
		}
		foreach (string name in objects) {
			Host.Make (name);
		}
		T script = Host.Behaviour<T> ("Scene");
		// Set by reflection because T is generic. GetField only finds a public field, so a T
		// without a public indicatorPos gets null here and SetValue throws.
		typeof (T).GetField ("indicatorPos").SetValue (script, new Vector3[9]);
		for (int i = 0; i < buttons.Length; i++) {
			Host.Button (buttons[i], script.gameObject, messages[i]);
		}
		return script;
	}

	/// <summary>
	/// Waits for the scene to enable the button, then clicks it.
	/// </summary>
	static void Press (string name)
	{
		// The button is looked up once; only its enabled flag is polled.
		tk2dButton button = GameObject.Find (name).GetComponent<tk2dButton> ();
		Host.RunUntil (() => button.enabled);
		Host.Click (button.gameObject);
	}

	static void Go (float x, int sceneNumber)
	{
		GameObject go = GameObject.Find ("go");
		Host.RunUntil (() => go.transform.position.x == x);
		Host.Go (go, sceneNumber);
	}

	[Fact]
	public void Scene13StampsAndPacksSixShapesThenGoes ()
	{
		string[] shapes = { "rabit_1", "fish", "crocodile", "baby", "butterfly", "heart" };
		string[] buttons = { "belt_up_button", "belt_down_button", "on_button_1", "off_button_1", "on_button_2", "off_button_2", "go" };
		BuildLine<Scene13> ("Scene 13", buttons, new[] { "beltUpButton", "beltOffButton", "throwMachineOnButton",
			"throwMachineOffButton", "packingMachineOnButton", "packingMachineOffButton", "goButton" },
			new[] { "fan", "Handle", "skip", "Lines_Parent" }.Concat (shapes.SelectMany (s => new[] { s + " (0)", s + " (1)", s + " (2)" })).ToArray ());
		for (int n = 1; n <= 6; n++) {
			Host.Make ("pack_" + n);
			// Covers start with x scale 0; a pack counts as closed when its cover's x scale
			// reaches 1.
			Host.Make ("cover_" + n).transform.localScale = new Vector3 (0, 1, 1);
		}
		Engine.Frame ();
		// Right after the belt-down press, the first machine's on button must still be disabled.
		Host.Click (GameObject.Find ("belt_down_button"));
		Assert.False (GameObject.Find ("on_button_1").GetComponent<tk2dButton> ().enabled);
		for (int n = 1; n <= 6; n++) {
			// Indices into buttons: belt up, belt down, machine 1 on and off, belt up, belt down,
			// machine 2 on and off, once per shape.
			foreach (int b in new[] { 0, 1, 2, 3, 0, 1, 4, 5 }) {
				Press (buttons[b]);
			}
			// All three copies of shape n - 1 must end up parented under pack_n.
			Assert.All (Enumerable.Range (0, 3), i => Assert.Equal ("pack_" + n, GameObject.Find (shapes[n - 1] + " (" + i + ")").transform.parent.name));
			Host.RunUntil (() => GameObject.Find ("cover_" + n).transform.localScale.x == 1);
		}
		Press ("belt_up_button");
		Go (3.41f, 15);
	}

	[Fact]
	public void Scene14StampsSixAndFillsEveryPackThenGoes ()
	{
		string[] buttons = { "belt_up_button", "belt_down_button", "on_button_1", "on_button_2", "on_button_3", "off_button_1", "off_button_2", "off_button_3", "go" };
		string[] messages = { "beltUpButton", "beltOffButton", "stamp_Machine_1_OnButton", "stamp_Machine_2_OnButton", "stamp_Machine_3_OnButton",
			"stamp_Machine_1_OffButton", "stamp_Machine_2_OffButton", "stamp_Machine_3_OffButton", "goButton" };
		Scene14 scene = BuildLine<Scene14> ("Scene 14", buttons, messages, "Lines_Parent", "pipe_1", "pipe_2", "pipe_3", "machine_1", "machine_2", "machine_3");
		GameObject[] stamps = new GameObject[6];
		Image[] packs = new Image[6];
		for (int i = 0; i < 6; i++) {
			stamps[i] = Host.Make ("stamp_" + (i + 1));
			// Assigns stamp objects to the scene's public fields stp1 to stp6 by name.
			typeof (Scene14).GetField ("stp" + (i + 1)).SetValue (scene, stamps[i]);
			packs[i] = Host.Make ("pack_c" + (i + 1)).AddComponent<Image> ();
			packs[i].fillAmount = 0;
		}
		Engine.Frame ();
		// Each round presses the first eight buttons, leaving out go.
		for (int round = 0; round < 2; round++) {
			foreach (string button in buttons.Take (8)) {
				Press (button);
			}
			Host.RunUntil (() => GameObject.Find ("belt_up_button").GetComponent<tk2dButton> ().enabled);
			// i / 3 <= round covers stamps 0 to 2 in round 0 and all six in round 1. Those stamps
			// are hidden and their packs filled to 1, compared to two decimals; the rest stay
			// visible and empty.
			for (int i = 0; i < 6; i++) {
				Assert.Equal (i / 3 <= round, !stamps[i].activeSelf);
				Assert.Equal (i / 3 <= round ? 1 : 0, packs[i].fillAmount, 2);
			}
		}
		Press ("belt_up_button");
		Go (3.41f, 16);
	}

	[Fact]
	public void Scene15DropsFourPacksWavesTheBoyAndGoesBackToTheMenu ()
	{
		Host.Scene ("Scene 15");
		// Packs are children of the helicopter and the arms children of the root, so a pack's
		// arrival shows as a change of parent.
		GameObject root = Host.Make ("Scene_15", 0, 1);
		GameObject helicopter = Host.Make ("helicopter", 9, 4);
		string[] packs = { "pack_1", "pack_boy", "pack_2", "pack_3" };
		float[] xs = { 3.61f, 1.232f, -0.248f, -3.84f };
		float[] ys = { -1.02f, -1.813f, -1.18f, -2.58f };
		foreach (string name in packs.Concat (new[] { "arm1", "arm2" })) {
			Host.Make (name, 0, -0.5f, name.StartsWith ("pack") ? helicopter : root);
		}
		Host.Button ("go", Host.Behaviour<Scene15> ("Scene").gameObject, "goButton", 9);
		Engine.Frame ();
		// One banner is shown by the end of the first frame.
		Assert.Equal (1, TeldetixAli.bannersShown);
		Animator[] arms = { GameObject.Find ("arm1").GetComponent<Animator> (), GameObject.Find ("arm2").GetComponent<Animator> () };
		Transform boy = GameObject.Find ("pack_boy").transform;
		Host.RunUntil (() => boy.parent == root.transform);
		// The arms are still disabled 0.95 s after the boy's pack lands and enabled by 1.05 s.
		Engine.Run (0.95f);
		Assert.All (arms, a => Assert.False (a.enabled));
		Engine.Run (0.1f);
		Assert.All (arms, a => Assert.True (a.enabled));
		Host.RunUntil (() => GameObject.Find ("go").transform.position.x == 3.55f);
		// Each pack ends under the root at its own local position; for example, pack_boy ends at
		// (1.232, -1.813).
		for (int i = 0; i < 4; i++) {
			Transform pack = GameObject.Find (packs[i]).transform;
			Assert.Same (root.transform, pack.parent);
			Assert.Equal (new Vector3 (xs[i], ys[i]), pack.localPosition);
		}
		// No Unity ad before go; exactly one after go leads to scene 0.
		Assert.Equal (0, TeldetixAli.unityAdsShown);
		Go (3.55f, 0);
		Assert.Equal (1, TeldetixAli.unityAdsShown);
	}
}
