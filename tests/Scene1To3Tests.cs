/*
 * Tests Scenes 1 to 3 and the small components they use: the drifting cloud, Drag, the Scene 1
 * walk, dig and grow flow, fruit cutting and basket loading in Scene 2, hold-to-drive in Scene 3,
 * and destroyer. Scene tests make the objects a script finds by name, wire tk2d buttons to its
 * handlers, then follow the scene by polling enabled or active flags before each press. Near
 * allows less than 0.05 difference, and On reads a tk2dButton's enabled flag.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class Scene1To3Tests
{
	static bool Near (float a, float b)
	{
		// The comparison is strict, so a difference of exactly 0.05 does not count as near.
		return Math.Abs (a - b) < 0.05f;
	}

	static bool On (GameObject button)
	{
		return button.GetComponent<tk2dButton> ().enabled;
	}

	[Fact]
	public void CloudDriftsToItsMarkInTwentySeconds ()
	{
		Host.Scene ("Scene 1");
		GameObject cloud = Host.Make ("cloud", -7, 3);
		cloud.AddComponent<CloudScript> ();
		// -0.16 is the midpoint of -7 and 6.68, so after 10 of 20 seconds the cloud must be
		// halfway, and exactly on its mark shortly after 20.
		Engine.Run (10);
		Assert.True (Near (cloud.transform.position.x, -0.16f));
		Engine.Run (10.1f);
		Assert.Equal (new Vector3 (6.68f, 3), cloud.transform.position);
	}

	[Fact]
	public void DragKeepsTheGrabOffsetAndOnlyThePipeStaysWhereDropped ()
	{
		// Each name gets a fresh scene so the two runs share no state.
		foreach (string name in new[] { "box", "Pipe" }) {
			Host.Scene ("Scene 1");
			GameObject go = Host.Make (name, 1, 1);
			Drag drag = go.AddComponent<Drag> ();
			string events = "";
			drag.ActionDownEvent += () => events += "down ";
			drag.ActionMoveEvent += () => events += "move ";
			drag.ActionUpEvent += () => events += "up";
			// The press is 0.5 right of the object at (1, 1); dragging the mouse to (3.5, 2) puts
			// the object at (3, 2), keeping that offset.
			Input.mousePosition = new Vector3 (1.5f, 1);
			go.SendMessage ("OnMouseDown");
			Assert.True (GameManager.Instance.MousePresed);
			Input.mousePosition = new Vector3 (3.5f, 2);
			go.SendMessage ("OnMouseDrag");
			Assert.Equal (new Vector3 (3, 2), go.transform.position);
			go.SendMessage ("OnMouseUp");
			Assert.False (GameManager.Instance.MousePresed);
			// On release the box returns to where it started, while the pipe stays where it was
			// dropped.
			Assert.Equal (name == "Pipe" ? new Vector3 (3, 2) : new Vector3 (1, 1), go.transform.position);
			// Each Drag event fires once, in down, move, up order.
			Assert.Equal ("down move up", events);
		}
	}

	[Fact]
	public void Scene1WalksDigsSeedsAndGrowsThreeFieldsOnToScene2 ()
	{
		Host.Scene ("Scene 1");
		FristSceneScript s = Host.Make ("First Scene").AddComponent<FristSceneScript> ();
		s.indicatorPos = new Vector3[3];
		// Each pair is "field message". The button is named after the public field it is stored
		// in, sits at x 8 and sends that message.
		foreach (string pair in new[] { "GoButtonobj GoButton", "Go2Button Go2ButtonFunc", "Go3Button Go3ButtonFunc", "Go4Button nextScene",
			"onButtonObj MotorOnButton", "offButton MotorOffButton", "onButton2 MotorOnButton2", "offButton2 MotorOffButton2", "onButton3 MotorOnButton3", "offButton3 MotorOffButton3" }) {
			string[] field = pair.Split (' ');
			typeof (FristSceneScript).GetField (field[0]).SetValue (s, Host.Button (field[0], s.gameObject, field[1], 8));
		}
		s.Seed = Host.Make ("Seed", 8, -2);
		s.Seed.AddComponent<Drag> ();
		Host.Fill (s.Seed.AddComponent<seedScript> ());
		Host.Fill (s);
		GameObject bg = Host.Make ("BG", -4.8f);
		Host.Make ("indication");
		GameObject[] fruits = { Host.Make ("apple13"), Host.Make ("banana2"), Host.Make ("strawberry8") };
		foreach (string name in Enumerable.Range (1, 12).Select (i => "apple" + i).Concat (new[] { "banana1" }).Concat (Enumerable.Range (1, 7).Select (i => "strawberry" + i))) {
			Host.Make (name);
		}
		GameObject[] trees = { s.largeAppleTree, s.BananaTree, s.strawberryTree };
		// Fruits and trees start at zero scale, so any growth can be seen.
		foreach (GameObject go in fruits.Concat (trees)) {
			go.transform.localScale = default (Vector3);
		}
		Engine.Frame ();

		// Holding moves the background and releasing stops it; it must not move during the second
		// after release.
		s.NextButtonPressed ();
		Engine.Run (2);
		s.NextButtonLeft ();
		float x = bg.transform.position.x;
		Engine.Run (1);
		Assert.Equal (x, bg.transform.position.x);
		// Holding again until DigBoy appears leaves the background between 4.7 and 4.73, the
		// walking boy hidden and the digging sound playing.
		s.NextButtonPressed ();
		Host.RunUntil (() => s.DigBoy.activeSelf);
		s.NextButtonLeft ();
		Assert.InRange (bg.transform.position.x, 4.7f, 4.73f);
		Assert.False (s.DigBoyWalking.activeSelf);
		Assert.True (s.digingSound.isPlaying);
		// The seed appears at x -1.77 before the first field's go button is active. Dropping it on
		// Dig brings that button to -3.32 within 1.1 s and hides the UI next button.
		Host.RunUntil (() => s.Seed.activeSelf && s.Seed.transform.position.x == -1.77f);
		Assert.False (s.GoButtonobj.activeSelf);
		Host.Drag (s.Seed, 0, -2);
		Host.Collide (s.Seed, s.Dig);
		Engine.Run (1.1f);
		Assert.Equal (-3.32f, s.GoButtonobj.transform.position.x);
		Assert.False (s.UiNextButton.gameObject.activeSelf);

		// Row i holds field i's go button, motor on, motor off and the next go button, so each
		// row's last entry is the next row's first.
		GameObject[][] fields = {
			new[] { s.GoButtonobj, s.onButtonObj, s.offButton, s.Go2Button },
			new[] { s.Go2Button, s.onButton2, s.offButton2, s.Go3Button },
			new[] { s.Go3Button, s.onButton3, s.offButton3, s.Go4Button }
		};
		for (int i = 0; i < 3; i++) {
			GameObject[] f = fields[i];
			Host.Click (f[0]);
			Host.RunUntil (() => On (f[1]) && f[1].activeInHierarchy);
			Host.Click (f[1]);
			// The off button stays dead until the tree has grown, so this early press does nothing.
			Host.Click (f[2]);
			// When the off button comes alive, the tree has reached at least 0.3 scale. Its fruit
			// is still at 0 and the next go button is hidden until off is pressed.
			Host.RunUntil (() => On (f[2]));
			Assert.True (trees[i].transform.localScale.x >= 0.3f);
			Assert.Equal (0, fruits[i].transform.localScale.x);
			Assert.False (f[3].activeSelf);
			Host.Click (f[2]);
			Host.RunUntil (() => f[3].activeSelf);
			Assert.True (fruits[i].transform.localScale.x > 0);
			Engine.Run (1.1f);
			Assert.Equal (-3.32f, f[3].transform.position.x);
		}
		Host.Go (s.Go4Button, 2);
	}

	static Scene2 BuildScene2 ()
	{
		Scene2 s = Host.Make ("Scene").AddComponent<Scene2> ();
		// Boy at (6, -2) and Girls at (5, -2); the checks below read Boy's position after each
		// cut.
		Host.Make ("Boy", 6, -2);
		Host.Make ("Girls", 5, -2);
		Host.Make ("BG");
		Host.Button ("go", s.gameObject, "goButton", 9, -3);
		Host.Button ("go_2", s.gameObject, "go2Button", 9);
		// Four fruit slots at x -2, -1, 0 and 1, y -3; the nth fruit cut goes to slot n.
		s.fruitPos = Enumerable.Range (0, 4).Select (i => Host.Make ("slot", i - 2, -3)).ToArray ();
		s.indicatorPos = new[] { new Vector3 (-2, 0), new Vector3 (1.3f, 0) };
		GameObject[] sets = { s.appleSet = Host.Make ("appleSet"), s.bananaSet = Host.Make ("bananaSet"), s.strawberySet = Host.Make ("strawberySet") };
		// Fifteen apples and strawberries, five bananas, each a button that sends its own index.
		GameObject[][] fruits = sets.Select (set => Enumerable.Range (0, set == s.bananaSet ? 5 : 15).Select (i => Host.Make ("fruit", i * 0.4f - 3, 1, set)).ToArray ()).ToArray ();
		foreach (GameObject[] kind in fruits) {
			for (int i = 0; i < kind.Length; i++) {
				tk2dButton button = kind[i].AddComponent<tk2dButton> ();
				button.targetObject = s.gameObject;
				// Every kind sends "appleClick" with the fruit's index as its parameter.
				button.messageName = "appleClick";
				button.messageParameter = i;
			}
		}
		s.apples = fruits[0];
		s.banana = fruits[1];
		s.strawberry = fruits[2];
		Host.Fill (s);
		foreach (GameObject go in sets.Concat (new[] { s.appleTree, s.bananaTree, s.strawberryTree })) {
			go.SetActive (false);
		}
		return s;
	}

	[Fact]
	public void Scene2CutsFourFruitsOfEachKindThenHeadsForTheBaskets ()
	{
		GameManager.Instance.FruitNumber = 1;
		Host.Scene ("Scene 2");
		Scene2 s = BuildScene2 ();
		// Later scene builds call BuildScene2 again and replace s, so each pass of the loop reads
		// the current scene's objects.
		Engine.sceneBuilder = name => s = BuildScene2 ();
		for (int kind = 0; kind < 3; kind++) {
			Engine.Frame ();
			// Only the current kind's set is active: apples, then bananas, then strawberries.
			Assert.Equal (new[] { kind == 0, kind == 1, kind == 2 }, new[] { s.appleSet, s.bananaSet, s.strawberySet }.Select (g => g.activeSelf));
			GameObject[] fruits = new[] { s.apples, s.banana, s.strawberry }[kind];
			GameObject boy = GameObject.Find ("Boy"), go = GameObject.Find ("go");
			// Fruits 3, 1, 4 and 2 are tapped, filling slots 0 to 3 in that order.
			int[] taps = { 3, 1, 4, 2 };
			for (int n = 0; n < 4; n++) {
				GameObject fruit = fruits[taps[n]];
				Host.Click (fruit);
				Assert.False (On (fruits[0]));
				// A tap while the pair walks and cuts does nothing.
				Host.Click (fruits[0]);
				Host.RunUntil (() => s.CuttingSound.isPlaying);
				// When the cutting sound starts, Boy stands at the fruit's position plus (1.24,
				// -3.69).
				Assert.True (boy.transform.position == fruit.transform.position + new Vector3 (1.24f, -3.69f));
				Host.RunUntil (() => fruit.transform.parent == GameObject.Find ("Girls").transform);
				Assert.True (fruit.transform.position == s.fruitPos[n].transform.position);
				Assert.Equal (new Vector3 (-3, 1), fruits[0].transform.position);
				Assert.True (On (fruits[0]));
				// A fruit already collected can't be tapped again.
				Assert.False (On (fruit));
				Assert.Equal (9, go.transform.position.x);
			}
			// A fifth tap is ignored.
			Host.Click (fruits[0]);
			Assert.True (On (fruits[0]));
			Engine.Frame ();
			Assert.Equal (new Vector3 (-3, 1), fruits[0].transform.position);
			Engine.Run (1.1f);
			// After the fourth cut, go moves from 9 to 2.3 within 1.1 s.
			Assert.Equal (2.3f, go.transform.position.x);
			Host.Click (go);
			Engine.Frame ();
		}
		// After all three kinds, the indicator goes to 1.3, the second indicatorPos entry. Boy is
		// gone, BG is at -4.27 and go_2 leads to scene 3.
		Host.RunUntil (() => s.indicator.transform.position.x == 1.3f);
		Assert.Null (GameObject.Find ("Boy"));
		Assert.Equal (-4.27f, GameObject.Find ("BG").transform.position.x);
		Host.Go (GameObject.Find ("go_2"), 3);
	}

	[Fact]
	public void ThreeBasketsFreeTheFrontAndFittingItDrivesTheTruckOffWithThem ()
	{
		Host.Scene ("Scene 2");
		GameObject truck = Host.Make ("truck");
		Host.Make ("tyre_1", -1, -1, truck);
		Host.Make ("tyre_2", 1, -1, truck);
		GameObject front = Host.Make ("front", -6, 1, truck);
		Host.Fill (front.AddComponent<truckFront> ());
		basketTrigger back = Host.Fill (Host.Make ("back", 5, -1, truck).AddComponent<basketTrigger> ());
		Host.Make ("indication");
		GameObject go2 = Host.Make ("go_2", 9), fit = Host.Make ("fit", -1);
		fit.tag = "colliderTag";
		Engine.Frame ();
		// Each entry gives the basket's name, the tag it needs and the x it snaps to at y -1.056
		// after being dropped on the back.
		var baskets = new[] { ("appleBasket", "appleBasket", 5.159f), ("bananaBasket", "bananaBasket", 3.802f), ("stawberryBasket", "strawBasket", 6.5f) }
			.Select (b => (go: Host.Make (b.Item1, -5, -3), tag: b.Item2, x: b.Item3)).ToArray ();
		foreach (var b in baskets) {
			// The front has no Drag until all three baskets are placed.
			Assert.Null (front.GetComponent<Drag> ());
			b.go.tag = b.tag;
			b.go.AddComponent<Drag> ();
			Host.Drag (b.go, 5, -1);
			Host.Trigger (back.gameObject, b.go);
			Engine.Frame ();
			b.go.SendMessage ("OnMouseUp");
			Assert.Equal (new Vector3 (b.x, -1.056f), b.go.transform.position);
		}
		Assert.NotNull (front.GetComponent<Drag> ());
		Assert.Null (GameObject.Find ("indication"));
		Assert.True (back.indicator_2.activeSelf);

		// Fitting the front hides indicator_2 and sends the truck to 13.57 with go_2 ending at
		// 3.56.
		Host.Drag (front, -1, 0);
		Host.Trigger (front, fit);
		Engine.Frame ();
		front.SendMessage ("OnMouseUp");
		Assert.False (back.indicator_2.activeSelf);
		Host.RunUntil (() => go2.transform.position.x == 3.56f);
		Assert.Equal (13.57f, truck.transform.position.x);
		Assert.True (front.transform.position == new Vector3 (12.44f, 0.57f));
		foreach (var b in baskets) {
			Assert.Same (truck.transform, b.go.transform.parent);
			// Baskets ride with the truck; for example, the apple basket goes from 5.159 to 5.159
			// + 13.57 = 18.729.
			Assert.True (b.go.transform.position == new Vector3 (b.x + 13.57f, -1.056f));
		}
	}

	[Fact]
	public void Scene3DrivesOnlyWhileHeldThenTheNextButtonLeadsToScene4 ()
	{
		Host.Scene ("Scene 3");
		// The script class here is scene_2 although the scene is Scene 3.
		scene_2 s = Host.Behaviour<scene_2> ("Scene");
		GameObject bg = Host.Make ("bg", 7.5f), truck = Host.Make ("truck", -2), next = Host.Make ("nxt_btn", 9), button = Host.Make ("Button");
		Host.Make ("tyre_1", -3, -1, truck);
		Host.Make ("tyre_2", -1, -1, truck);
		Engine.Frame ();
		s.button_press ();
		Engine.Run (1);
		s.button_release ();
		float x = bg.transform.position.x;
		// One second of holding moves bg from 7.5 to about 3.5, 4 units a second, while the truck
		// stays at -2.
		Assert.True (Near (x, 3.5f));
		Engine.Run (1);
		Assert.Equal (x, bg.transform.position.x);
		Assert.Equal (-2, truck.transform.position.x);
		s.button_press ();
		Host.RunUntil (() => bg.transform.position.x == -4.5f);
		Assert.False (button.activeSelf);
		Host.RunUntil (() => truck.transform.position.x == 10 && next.transform.position.x == 4);
		// SceneNumber is still 0 after 1.4 s and 4 by 1.6 s, when LoadingScene is loaded.
		s.scene_2_next ();
		Engine.Run (1.4f);
		Assert.Equal (0, LoadingScene.SceneNumber);
		Engine.Run (0.2f);
		Assert.Equal (4, LoadingScene.SceneNumber);
		Assert.Equal ("LoadingScene", Engine.sceneName);
	}

	[Fact]
	public void OnlyADestroyerTagDestroysAtTheEndOfTheFrame ()
	{
		// A fresh scene for each tag. Only "destroyer" removes drop, and not before the next
		// frame.
		foreach (string tag in new[] { "Untagged", "destroyer" }) {
			Host.Scene ("Scene 1");
			GameObject go = Host.Make ("drop"), other = Host.Make ("floor");
			go.AddComponent<destroyer> ();
			other.tag = tag;
			Engine.Frame ();
			Host.Collide (go, other);
			Assert.Same (go, GameObject.Find ("drop"));
			Engine.Frame ();
			Assert.Equal (tag != "destroyer", GameObject.Find ("drop") != null);
		}
	}
}
