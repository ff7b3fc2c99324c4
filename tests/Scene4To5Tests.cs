/*
 * Tests Scene 4's five-tool washing sequence, Scene 4_2's milk pipe and Scene 5's belt, picker and
 * cutters. Build makes Scene 4's buttons, tools, tool components and 165 faded soap bubbles on
 * fresh GameManager flags. Play runs one tool's turn and checks GameManager.Instance.sequnceNumber
 * moves from i + 1 to i + 2 only after the last target is hit. The other tests wire their scene's
 * buttons and then advance time by fixed amounts, checking positions and flags after each wait.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class Scene4Tests
{
	static readonly string[] buttons = { "soap", "shower", "tawl", "nail cutter", "injection" };

	/// <summary>
	/// Relies on the made object having a SpriteRenderer; its alpha is set to 0 so later checks can
	/// see it reach 1.
	/// </summary>
	static GameObject Faded (string name, string tag)
	{
		GameObject go = Host.Make (name);
		go.tag = tag;
		go.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		return go;
	}

	static Scene4Script Build ()
	{
		Host.Scene ("Scene 4");
		// These flags live on the shared GameManager.Instance, so they are cleared before each
		// build.
		GameManager.Instance.soapTime = GameManager.Instance.showerTime = GameManager.Instance.towelTime = false;
		Scene4Script s = Host.Make ("Scene").AddComponent<Scene4Script> ();
		string[] tools = { "Soap", "Shower", "tawal", "Nail Cutter", "Injection" };
		float[] ys = { 1.47f, 0.506f, -0.53f, -1.539f, -2.5f };
		GameObject[] t = new GameObject[5];
		for (int i = 0; i < 5; i++) {
			// The message is derived from the button name: "nail cutter" becomes "nailCutterFunc"
			// and the others just gain "Func", such as "soapFunc". Each tool shares its button's
			// y.
			Host.Button (buttons[i], s.gameObject, buttons[i].Replace (" c", "C") + "Func", 8, ys[i]);
			t[i] = Host.Make (tools[i], 6, ys[i]);
			t[i].AddComponent<Drag> ();
		}
		(s.soap, s.shower, s.tawl, s.nail_Cutter, s.injection) = (t[0], t[1], t[2], t[3], t[4]);
		Host.Fill (t[0].AddComponent<soapScript> ());
		s.waterParticleSystem = t[1].AddComponent<ParticleSystem> ();
		Host.Fill (t[1].AddComponent<particle_trigger> ());
		Host.Fill (t[2].AddComponent<tawlTrigger> ());
		Host.Fill (t[3].AddComponent<nailCutterCollider> ());
		Host.Fill (t[4].AddComponent<injectionTrigger> ());
		// Children of the injection whose plunger and liquid are checked after the injection runs.
		Host.Make ("push", 0, 0, t[4]);
		Host.Make ("liquid", 0, 0, t[4]);
		s.indicator = Host.Make ("indication");
		s.injectionIndicator = Host.Make ("Injection Indicator");
		Host.Fill (s);
		for (int i = 1; i <= 165; i++) {
			Faded ("buble" + i, "soap buble");
		}
		return s;
	}

	/// <summary>
	/// Plays tool i's step: its button, then (holding the mouse for soap, shower and towel) every hit
	/// on the targets; the step must not end before the last target is done.
	/// </summary>
	static void Play (Scene4Script s, int i, GameObject[] targets, int touches, Action<GameObject> hit)
	{
		// Four tools and three sounds: i must be below 4, and only the first three tools are
		// dragged and heard.
		GameObject[] tools = { s.soap, s.shower, s.tawl, s.nail_Cutter };
		AudioSource[] sounds = { s.soapSound, s.showerSound, s.towelSound };
		Host.Click (GameObject.Find (buttons[i]));
		Engine.Run (1.1f);
		if (i < 3) {
			Host.Drag (tools[i], 0, 0);
			Engine.Frame ();
			for (int j = 0; j < 3; j++) {
				Assert.Equal (j == i, sounds[j].isPlaying);
			}
			// Water runs only for the shower, not while the towel dries.
			Assert.Equal (i == 1, s.waterParticleSystem.isPlaying);
		}
		// targets[^1] is compared by reference, so a list whose last object also appears earlier
		// would run this check early too.
		foreach (GameObject target in targets) {
			if (target == targets[^1]) {
				Engine.Frame ();
				// The step must still be on turn i + 1 just before the last target is hit.
				Assert.Equal (i + 1, GameManager.Instance.sequnceNumber);
			}
			for (int k = 0; k < touches; k++) {
				hit (target);
			}
		}
		if (i < 3) {
			Input.mouseButtonsUp.Add (0);
			tools[i].SendMessage ("OnMouseUp");
		}
		Engine.Frame ();
		Assert.Equal (i + 2, GameManager.Instance.sequnceNumber);
		// && binds tighter than ||, so this checks that neither the tool's own sound (for i < 3)
		// nor the water is still playing.
		Assert.False (i < 3 && sounds[i].isPlaying || s.waterParticleSystem.isPlaying);
		Engine.Run (1.1f);
		// 1.1 s after the step ends, the tool is off to x 10.
		Assert.Equal (10, tools[i].transform.position.x);
	}

	[Fact]
	public void SoapShowerTowelNailsAndInjectionInTurnBringInGo ()
	{
		Scene4Script s = Build ();
		GameObject[] bubbles = Enumerable.Range (1, 165).Select (i => GameObject.Find ("buble" + i)).ToArray ();
		GameObject[] drops = Enumerable.Range (0, 246).Select (i => Faded ("drop", "water_drop")).ToArray ();
		GameObject dust = Host.Make ("dust");
		dust.tag = "dust";
		GameObject[] nails = Enumerable.Range (0, 4).Select (i => Host.Make ("nail")).ToArray ();
		foreach (GameObject nail in nails) {
			nail.tag = "nail";
			nail.AddComponent<Rigidbody> ().useGravity = false;
		}
		GameObject go = Host.Button ("go", s.gameObject, "goButton", 8);
		GameObject place = Host.Make ("button place", 4.13f);
		Engine.Frame ();

		Play (s, 0, bubbles, 4, b => Host.Trigger (s.soap, b));
		Assert.All (bubbles, b => Assert.False (b.GetComponent<BoxCollider> ().isTrigger));
		// 165 bubbles, the dust 11 times and 246 drops, each hit by one particle collision, 422
		// hits in all.
		GameObject[] wet = bubbles.Concat (Enumerable.Repeat (dust, 11)).Concat (drops).ToArray ();
		Play (s, 1, wet, 1, d => s.shower.SendMessage ("OnParticleCollision", d));
		Assert.Equal (new Vector3 (0, 0, 0), bubbles[0].transform.localScale);
		Assert.False (dust.GetComponent<BoxCollider> ().enabled);
		Assert.All (drops, d => Assert.Equal (1, d.GetComponent<SpriteRenderer> ().color.a));
		Play (s, 2, drops, 4, d => Host.Trigger (s.tawl, d));
		Assert.All (drops, d => Assert.False (d.GetComponent<BoxCollider> ().enabled));
		Play (s, 3, nails, 1, n => Host.Trigger (s.nail_Cutter, n));
		Assert.False (s.indicator.activeSelf);
		Assert.All (nails, n => Assert.True (n.GetComponent<Rigidbody> ().useGravity));

		// The injection has no Play step: its indicator shows 1.1 s after the button and hides
		// when it touches an object tagged injectionTrigger.
		Host.Click (GameObject.Find ("injection"));
		Engine.Run (1.1f);
		Assert.True (s.injectionIndicator.activeSelf);
		GameObject spot = Host.Make ("spot");
		spot.tag = "injectionTrigger";
		Host.Trigger (s.injection, spot);
		Assert.False (s.injectionIndicator.activeSelf);
		// Go is still at 8 after 2.4 s; 1.3 s later the plunger and liquid are done, the injection
		// and button place are at 10 and go is at 3.61.
		Engine.Run (2.4f);
		Assert.Equal (8, go.transform.position.x);
		Engine.Run (1.3f);
		Assert.Equal (-1.39f, GameObject.Find ("push").transform.localPosition.y);
		Assert.Equal (0, GameObject.Find ("liquid").transform.localScale.y);
		Assert.Equal (10, s.injection.transform.position.x);
		Assert.Equal (10, place.transform.position.x);
		Assert.Equal (3.61f, go.transform.position.x);
		Host.Go (go, 5);
	}

	[Fact]
	public void EachToolButtonWorksOnlyAtItsTurn ()
	{
		Scene4Script s = Build ();
		GameObject[] tools = { s.soap, s.shower, s.tawl, s.nail_Cutter, s.injection };
		Engine.Frame ();
		// Forcing sequnceNumber to each turn and clicking all five buttons leaves tools 0 to turn
		// - 1 active and only buttons turn and above enabled. For example, at turn 3 the nail
		// cutter and injection buttons stay enabled.
		for (int turn = 1; turn <= 5; turn++) {
			GameManager.Instance.sequnceNumber = turn;
			foreach (string button in buttons) {
				Host.Click (GameObject.Find (button));
			}
			for (int i = 0; i < 5; i++) {
				Assert.Equal (i < turn, tools[i].activeSelf);
				Assert.Equal (i >= turn, GameObject.Find (buttons[i]).GetComponent<tk2dButton> ().enabled);
			}
		}
	}
}

public class Scene4_2Tests
{
	[Fact]
	public void MilkButtonBringsThePipeWhichFillsTheMilkAtItsSpotThenGo ()
	{
		Host.Scene ("Scene 4_2_part");
		Scene_4_2 s = Host.Make ("Scene").AddComponent<Scene_4_2> ();
		s.Indicator = Host.Make ("indication", -2.8f);
		Host.Fill (s);
		Host.Make ("Milk Jar", 8);
		GameObject pipe = Host.Make ("Pipe", 8, -1);
		pipe.tag = "pipe";
		pipe.AddComponent<Drag> ();
		pipeCollider spot = Host.Fill (Host.Make ("pipe spot", -1.5f, -2).AddComponent<pipeCollider> ());
		GameObject layer = Host.Make ("mil Layer"), filling = Host.Make ("milk_filling");
		layer.transform.localScale = filling.transform.localScale = new Vector3 (1, 0, 1);
		GameObject go = Host.Button ("go", s.gameObject, "goButton", 8);
		GameObject milk = Host.Button ("Milk Button", s.gameObject, "MilkButton");
		Engine.Frame ();
		// The indicator is hidden until the milk button is pressed.
		Assert.False (s.Indicator.activeSelf);

		Host.Click (milk);
		Engine.Run (1.1f);
		Assert.Equal (-2.8f, pipe.transform.position.x);
		Assert.True (s.Indicator.activeSelf);
		float y = s.Indicator.transform.position.y;
		Engine.Frame ();
		// Once shown, the indicator's y changes from one frame to the next.
		Assert.NotEqual (y, s.Indicator.transform.position.y);

		Host.Drag (pipe, -1.5f, -2);
		Host.Trigger (spot.gameObject, pipe);
		// Dropping the pipe on its spot moves it to (-1.514, -1.968).
		Assert.Equal (new Vector3 (-1.514f, -1.968f), pipe.transform.position);
		Assert.False (s.Indicator.activeSelf);
		Engine.Run (2.1f);
		// 2.1 s into filling, the layer's y scale is 2.24 and milking sound plays; the filling
		// reaches 1 when that sound stops.
		Assert.Equal (2.24f, layer.transform.localScale.y);
		Assert.True (spot.MilkingSound.isPlaying);
		Host.RunUntil (() => !spot.MilkingSound.isPlaying);
		Assert.Equal (1, filling.transform.localScale.y);
		Assert.Equal (8, go.transform.position.x);
		Engine.Run (1.1f);
		Assert.Equal (3.77f, go.transform.position.x);
		// The finish plays once, not again when the second fill ends.
		spot.complParticle.Stop ();
		Engine.Run (4);
		Assert.False (spot.complParticle.isPlaying);
		Host.Go (go, 6);
	}
}

public class Scene5Tests
{
	[Fact]
	public void BeltPickerAndCuttersHalveEachFruitAndTheFourthRunBringsGo ()
	{
		Host.Scene ("Scene 5");
		Scene_5 s = Host.Make ("Scene").AddComponent<Scene_5> ();
		// Three indicator slots.
		s.pos = new Vector3[3];
		s.topOnButton = Host.Button ("top on", s.gameObject, "onButtonTop");
		s.topOnButton2 = Host.Button ("top on 2", s.gameObject, "onButtonTop2");
		s.RightOnButton1 = Host.Button ("right on", s.gameObject, "rightOnButton1");
		s.LeftButton1 = Host.Button ("left on", s.gameObject, "leftOnButton1");
		Host.Fill (s);
		string[] fruits = { "apple", "banana", "strawbery" };
		foreach (string name in fruits.Concat (new[] { "left_cutter_r", "right_cutter_r", "left_cutter_back", "right_cutter_back", "Belt Parent", "Top picker" })) {
			Host.Make (name);
		}
		// wheel (0) through wheel (17); wheel (17)'s Animator shows whether the belt is running.
		for (int i = 0; i <= 17; i++) {
			Host.Make ("wheel (" + i + ")");
		}
		GameObject go = Host.Button ("go", s.gameObject, "goButton", 8);
		// Left and right halves in fruit order, so halves[2 * step - 2] and halves[2 * step - 1]
		// belong to fruits[step - 1].
		GameObject[] halves = { s.leftApple, s.rightApple, s.leftBanana, s.rightBanana, s.leftStrawbery, s.rightStrawbery };
		Engine.Frame ();

		// Each step runs the belt once. Steps 1 to 3 also pick and halve a fruit, and step 4 only
		// moves the belt.
		for (int step = 1; step <= 4; step++) {
			s.belButtonUp ();
			s.beltButtonDown ();
			Assert.False (s.upButton.gameObject.activeSelf);
			Assert.True (GameObject.Find ("wheel (17)").GetComponent<Animator> ().enabled);
			Engine.Run (4.6f);
			// The belt moves 5.33 per run, compared to two decimals; for example, 10.66 after step
			// 2.
			Assert.Equal (5.33 * step, GameObject.Find ("Belt Parent").transform.position.x, 2);
			Assert.False (GameObject.Find ("wheel (17)").GetComponent<Animator> ().enabled);
			Assert.Equal (step < 4, s.beltIndicator1.activeSelf);
			// From step 2 on, the previous fruit's right half has moved to 4.42 and its left
			// half's collider is a trigger; at step 2 these are the right and left apple halves.
			if (step > 1) {
				Assert.Equal (4.42f, halves[2 * step - 3].transform.position.x);
				Assert.True (halves[2 * step - 4].GetComponent<BoxCollider> ().isTrigger);
			}
			if (step == 4) {
				break;
			}
			s.beltButtonDown ();
			Host.Click (s.topOnButton);
			Engine.Run (3.1f);
			Host.Click (s.topOnButton2);
			Engine.Run (3.1f);
			// After both top picker presses the fruit sits at y 0.7.
			Assert.Equal (0.7f, GameObject.Find (fruits[step - 1]).transform.position.y);
			Host.Click (s.RightOnButton1);
			Engine.Run (2.1f);
			Host.Click (s.LeftButton1);
			Engine.Run (4.6f);
			// After both cutters the whole fruit is destroyed and both of its halves are active.
			Assert.Null (GameObject.Find (fruits[step - 1]));
			Assert.True (halves[2 * step - 2].activeSelf && halves[2 * step - 1].activeSelf);
		}
		// 1.1 s after the fourth belt run, go reaches 3.62 and leads to scene 7.
		Engine.Run (1.1f);
		Assert.Equal (3.62f, go.transform.position.x);
		Host.Go (go, 7);
	}
}
