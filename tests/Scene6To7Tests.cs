/*
 * Drives Scene6 and scene7 through their button sequences in a test scene built from scratch.
 * Build6 and Build7 create the scene behaviour, register each tk2d button against the message at
 * the same index, and make every named object the scripts look up. Each test then steps the
 * engine, pressing a button with Press and waiting until the next button becomes usable. After
 * each step it asserts the positions and scales left behind. Open treats a button as ready only
 * when both its tk2dButton and its Animator are enabled, while Running checks the Animator alone.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class Scene6To7Tests
{
	// Each scene's tk2d buttons, in the order its job presses them, and the message each one sends.
	static readonly string[] buttons6 = { "Fruit_Button", "fruit_on_button", "fruit_on_button_2", "Milk_Button", "milk_on_button", "milk_off_button", "Grinder_Button", "grinder_on_button", "grinder_on_button_2", "chocolate_move_on_button", "go" };
	/// <summary>
	/// Build pairs this array with buttons6 by index, so the two must stay aligned: a missing entry
	/// throws, and an extra one silently shifts every later button onto the wrong message.
	/// </summary>
	static readonly string[] messages6 = { "fruitButton", "fruitMachineOnButton1", "fruitMachineOnButton2", "milkButton", "milkOnButton", "milkOffButton", "GrinderFunc", "grinderOnButton", "grinderOnButton2", "chocolateMoveOnButton", "goButton" };
	static readonly string[] buttons7 = { "chocolate_move_on_button", "topping_machine_button", "on_button_1", "on_button_2", "on_button_3", "off_button_1", "off_button_2", "off_button_3", "gas_on_button", "gas_off_button", "go" };
	static readonly string[] messages7 = { "chocolateMoveOnButton", "toppingMachineButton", "cheeseOnButton", "sugarOnButton", "butterOnButton", "cheeseOffButton", "sugarOffButton", "butterOffButton", "GasOnButton", "gasOffButton", "goButton" };
	/// <summary>
	/// Expands to cheese_falling_1 to 4, sugar_falling_1 to 4 and butter_falling_1 to 5, thirteen
	/// names in all; the scene 7 test waits for every one of them to be gone.
	/// </summary>
	static readonly string[] toppings = new[] { ("cheese", 4), ("sugar", 4), ("butter", 5) }
		.SelectMany (t => Enumerable.Range (1, t.Item2).Select (i => t.Item1 + "_falling_" + i)).ToArray ();

	/// <summary>
	/// Loops over buttons.Length, so messages must be at least that long; the names in parts are
	/// made after the buttons, with no position given.
	/// </summary>
	static void Build (MonoBehaviour scene, string[] buttons, string[] messages, params string[] parts)
	{
		for (int i = 0; i < buttons.Length; i++) {
			Host.Button (buttons[i], scene.gameObject, messages[i], 8);
		}
		foreach (string name in parts) {
			Host.Make (name);
		}
	}

	static Scene6 Build6 ()
	{
		Host.Scene ("Scene 6");
		Scene6 scene = Host.Behaviour<Scene6> ("Scene");
		scene.indicatorPosition = new Vector3[5];
		Build (scene, buttons6, messages6, "grinder_fan", "grinder_chocolate", "chocolate_piece", "indicator", "Milk_Pipe", "Pipe_Front",
			"straight_milk", "Milk", "grinder_pipe", "grinder_top", "straight_chocolate_3", "straight_chocolate_4");
		Host.Make ("Milk_Machine", -7.23f);
		Host.Make ("Grinder_Machine", 3);
		// The fruits ride in the machine until they drop.
		scene.fruitParent1.transform.parent = Host.Make ("Fruit_Machine", -8.19f).transform;
		// Makes thirty-four fruits, the same count the first test checks after the drop, each
		// under fruitParent1.
		for (int i = 1; i <= 34; i++) {
			Host.Make ("fruit_" + i, 0, 1, scene.fruitParent1);
		}
		return scene;
	}

	static scene7 Build7 ()
	{
		Host.Scene ("Scene 7");
		scene7 scene = Host.Behaviour<scene7> ("Scene");
		scene.indicatorPos = new Vector3[6];
		Build (scene, buttons7, messages7, new[] { "fired_chocolate", "straight_chocolate_h", "straight_chocolate_v", "chocolate_1", "chocolate_2",
			"cheese_img", "sugar_img", "butter_img" }.Concat (new[] { 1, 11, 2, 22, 3, 33 }.Select (i => "round_cutter_" + i)).Concat (toppings).ToArray ());
		for (int i = 1; i <= 3; i++) {
			Host.Make ("pipe_front_" + i, 0, -1.451f);
		}
		Host.Make ("Topping_Machine", 0, 5.41f);
		return scene;
	}

	/// <summary>
	/// GameObject.Find returns null for a missing or destroyed object, so reading transform then
	/// throws and fails the test instead of returning null.
	/// </summary>
	static Transform T (string name)
	{
		return GameObject.Find (name).transform;
	}

	/// <summary>
	/// Both components must be enabled; a button whose click handler is on but whose Animator is
	/// still off does not count as open.
	/// </summary>
	static bool Open (string name)
	{
		return GameObject.Find (name).GetComponent<tk2dButton> ().enabled && GameObject.Find (name).GetComponent<Animator> ().enabled;
	}

	static bool Running (string name)
	{
		return GameObject.Find (name).GetComponent<Animator> ().enabled;
	}

	/// <summary>
	/// Clicks, then steps the engine until the condition holds, so each press ends at the moment
	/// the following step becomes available.
	/// </summary>
	static void Press (string button, Func<bool> next)
	{
		Host.Click (GameObject.Find (button));
		Host.RunUntil (next);
	}

	[Fact]
	public void Scene6FruitMilkAndGrinderMachinesRunInTurnThenGoLoadsScene8 ()
	{
		Build6 ();
		Engine.Frame ();
		Press ("Fruit_Button", () => Open ("fruit_on_button"));
		// The fruit machine has moved from the x of -8.19 it was built with to -2.6, and it waits
		// there for the first on button.
		Assert.Equal (-2.6f, T ("Fruit_Machine").position.x);
		Press ("fruit_on_button", () => Open ("fruit_on_button_2"));
		Press ("fruit_on_button_2", () => Open ("Milk_Button"));
		Assert.Equal (-8.19f, T ("Fruit_Machine").position.x);
		// The 34 fruits stay where they dropped while the machine leaves.
		Vector3[] fruits = Enumerable.Range (1, 34).Select (i => T ("fruit_" + i).position).ToArray ();
		Assert.All (fruits, p => Assert.True (p.x >= -2 && p.x <= 2 && p.y >= -2.14f && p.y <= -1.95f, p.ToString ()));
		// More than one distinct x shows that the fruits landed spread out rather than all on one
		// point.
		Assert.True (fruits.Select (p => p.x).Distinct ().Count () > 1);

		Press ("Milk_Button", () => Open ("milk_on_button"));
		Assert.Equal (-0.2f, T ("Milk_Machine").position.x);
		Press ("milk_on_button", () => Open ("milk_off_button"));
		Assert.Equal (1.8f, T ("straight_milk").localScale.y);
		Assert.Equal (1f, T ("Milk").localScale.y);
		Press ("milk_off_button", () => Open ("Grinder_Button"));
		Assert.Equal (-7.23f, T ("Milk_Machine").position.x);
		Assert.Equal (new Vector3 (1, 0.41f, 1), T ("Milk_Pipe").localScale);
		Assert.Equal (0f, T ("straight_milk").localScale.y);

		Press ("Grinder_Button", () => Open ("grinder_on_button"));
		Assert.Equal (10.21f, T ("Grinder_Machine").position.x);
		Press ("grinder_on_button", () => Running ("grinder_fan"));
		// The grinder runs about five seconds: the second on button is still closed at 4.9 s and
		// must open within the next 0.2 s, by which time the fan has stopped.
		Engine.Run (4.9f);
		Assert.False (Open ("grinder_on_button_2"));
		Host.RunUntil (() => Open ("grinder_on_button_2"), 0.2f);
		Assert.False (Running ("grinder_fan"));
		Press ("grinder_on_button_2", () => Open ("chocolate_move_on_button"));
		Assert.Equal (3f, T ("Grinder_Machine").position.x);
		Assert.Equal (0f, T ("grinder_pipe").localScale.y);
		// Compares the go button's x to 3.57 exactly, so the wait only ends once the move lands on
		// that final value.
		Press ("chocolate_move_on_button", () => T ("go").position.x == 3.57f);
		Assert.Equal (0.68f, T ("straight_chocolate_3").localScale.x);
		Assert.Equal (0.69f, T ("straight_chocolate_4").localScale.x);
		Host.Go (GameObject.Find ("go"), 8);
	}

	[Fact]
	public void Scene6ButtonsOutOfTurnDoNothing ()
	{
		Build6 ();
		Engine.Frame ();
		Vector3 fruit = T ("fruit_1").position;
		// Later machine buttons wait for their step; the others are disabled.
		foreach (string name in buttons6.Skip (1).SkipLast (1)) {
			Host.Click (GameObject.Find (name));
		}
		Engine.Run (10);
		// After ten seconds, all three machines still sit at the x they were built with.
		Assert.Equal (new[] { -8.19f, -7.23f, 3 }, new[] { "Fruit_Machine", "Milk_Machine", "Grinder_Machine" }.Select (n => T (n).position.x));
		Assert.Equal (fruit, T ("fruit_1").position);
		Assert.Equal (Vector3.one, T ("Milk").localScale);
		Assert.Equal (Vector3.one, T ("straight_chocolate_3").localScale);
		Assert.False (Running ("grinder_fan"));
		// While the fruit machine runs, the milk button still waits.
		Press ("Fruit_Button", () => Open ("fruit_on_button"));
		Host.Click (GameObject.Find ("Milk_Button"));
		Engine.Run (4);
		Assert.Equal (-7.23f, T ("Milk_Machine").position.x);
	}

	[Fact]
	public void Scene7ChocolateToppingsAndGasRunInTurnThenGoLoadsScene9 ()
	{
		scene7 scene = Build7 ();
		Engine.Frame ();
		Assert.False (scene.fire.activeSelf);
		Press ("chocolate_move_on_button", () => T ("topping_machine_button").position.x == 3.5f);
		// These are exact float comparisons, so the scales must land on the animations' final
		// values rather than on a nearby frame.
		Assert.Equal (new[] { 0.9037796f, 0.386022f }, new[] { "straight_chocolate_h", "straight_chocolate_v" }.Select (n => T (n).localScale.x));
		Assert.Equal (0.7333015f, T ("chocolate_1").localScale.y);
		Press ("topping_machine_button", () => Open ("on_button_1"));
		Assert.Equal (2.4f, T ("Topping_Machine").position.y);
		Press ("on_button_1", () => Open ("on_button_2"));
		Press ("on_button_2", () => Open ("on_button_3"));
		// Waits until the last butter piece is fully opaque, with its alpha compared to 1 exactly.
		Press ("on_button_3", () => GameObject.Find ("butter_falling_5").GetComponent<SpriteRenderer> ().color.a == 1);
		// While the toppings pour, all three pipe fronts sit at -1.768, below the -1.451 they were
		// made at; after the off buttons they are back at -1.451.
		Assert.Equal (new[] { -1.768f, -1.768f, -1.768f }, Enumerable.Range (1, 3).Select (i => T ("pipe_front_" + i).localPosition.y));
		// The toppings fall and are gone; the chocolate takes them for three seconds.
		Host.RunUntil (() => toppings.All (n => GameObject.Find (n) == null));
		Assert.True (Running ("chocolate_2"));
		// The first off button opens only after chocolate_2 has stopped running.
		Host.RunUntil (() => Open ("off_button_1"));
		Assert.False (Running ("chocolate_2"));
		Press ("off_button_1", () => Open ("off_button_2"));
		Press ("off_button_2", () => Open ("off_button_3"));
		Press ("off_button_3", () => Open ("gas_on_button"));
		Assert.Equal (new[] { -1.451f, -1.451f, -1.451f }, Enumerable.Range (1, 3).Select (i => T ("pipe_front_" + i).localPosition.y));
		Assert.Equal (5.41f, T ("Topping_Machine").position.y);

		Press ("gas_on_button", () => Running ("fire"));
		Assert.True (Running ("fired_chocolate"));
		// The gas runs about six seconds: the off button is still closed at 5.9 s and must open
		// within the next 0.2 s, by which time fire and fired_chocolate have both stopped.
		Engine.Run (5.9f);
		Assert.False (Open ("gas_off_button"));
		Host.RunUntil (() => Open ("gas_off_button"), 0.2f);
		Assert.False (Running ("fire") || Running ("fired_chocolate"));
		Press ("gas_off_button", () => T ("go").position.x == 3.75f);
		Host.Go (GameObject.Find ("go"), 9);
	}
}
