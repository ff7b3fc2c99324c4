/*
 * Tests the main menu and the loading screen through the engine's frame loop. Each test starts
 * with Host.Scene, which resets the world, the ad counters and LoadingScene.SceneNumber. It then
 * builds only the objects the script uses and checks positions, scene names, ad counts or console
 * output after running frames. GameManager.Instance and LoadingScene.loadNumber survive between
 * tests, so tests either set them first or compare against their starting value.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Places the five objects at (8, 8) so that the menu's moves show; Host.Behaviour fills Menu's
	/// unset public fields.
	/// </summary>
	static Menu BuildMenu ()
	{
		Host.Scene ("Main Menu");
		foreach (string name in new[] { "cook", "girl", "truck", "tyre_1", "tyre_2" }) {
			Host.Make (name, 8, 8);
		}
		return Host.Behaviour<Menu> ("Menu");
	}

	[Fact]
	public void MenuResetsFlagsTweensInAndPlayLoadsTheLoadingScreen ()
	{
		// These values are set away from their starts so that the asserts after the first frame
		// prove the menu resets them.
		GameManager.Instance.sequnceNumber = 4;
		GameManager.Instance.soapMoveBack = GameManager.Instance.MousePresed = true;
		GameManager.Instance.FruitNumber = 3;
		Menu menu = BuildMenu ();
		GameObject play = Host.Button ("play", menu.gameObject, "play");
		// The first frame runs Menu's Start.
		Engine.Frame ();
		Assert.Equal (1, GameManager.Instance.sequnceNumber);
		Assert.Equal (1, GameManager.Instance.FruitNumber);
		Assert.False (GameManager.Instance.soapMoveBack || GameManager.Instance.MousePresed);
		Assert.Equal (1, TeldetixAli.bannersShown);

		Transform tyre = GameObject.Find ("tyre_1").transform;
		// Spread evenly, -360 turns of 360 degrees over ten seconds give -12960 degrees after one
		// second; one frame is 216 degrees, within the 250 allowed.
		Engine.Run (1);
		// RotateBy's -360 is in whole turns: 360 turns back in ten seconds.
		Assert.InRange (tyre.localEulerAngles.z, -12960 - 250, -12960 + 250);
		Engine.Run (9);
		Assert.True (GameObject.Find ("truck").transform.position.x > 0.62f);
		// This brings the total to about 15.1 s, past the end of the moves.
		Engine.Run (5.1f);
		Assert.Equal (new Vector3 (0.62f, 8), GameObject.Find ("truck").transform.position);
		Assert.Equal (new Vector3 (-3.7f, 8), GameObject.Find ("cook").transform.position);
		Assert.Equal (new Vector3 (8, -1.78f), GameObject.Find ("girl").transform.position);
		float stopped = tyre.localEulerAngles.z;
		Engine.Run (1);
		Assert.Equal (stopped, tyre.localEulerAngles.z);

		// Click sends OnMouseDown and then OnMouseUp, and the button forwards "play" on mouse-up.
		Host.Click (play);
		Assert.Equal (1, LoadingScene.SceneNumber);
		Assert.True (menu.buttonSound.isPlaying);
		// The load removes every object that is not kept, so the truck is gone.
		Engine.Frame ();
		Assert.Equal ("LoadingScene", Engine.sceneName);
		Assert.Null (GameObject.Find ("truck"));
	}

	[Fact]
	public void RateAndMoreOpenTheirStorePages ()
	{
		Menu menu = BuildMenu ();
		StringWriter output = new StringWriter ();
		TextWriter console = Console.Out;
		// OpenURL only writes to the console, so the test captures it; finally restores the
		// console even if a click throws.
		Console.SetOut (output);
		try {
			Host.Click (Host.Button ("rate", menu.gameObject, "rateus"));
			Host.Click (Host.Button ("more", menu.gameObject, "more"));
		} finally {
			Console.SetOut (console);
		}
		Assert.Contains ("OpenURL: https://play.google.com/store/apps/details?id=", output.ToString ());
		Assert.Contains ("OpenURL: https://play.google.com/store/apps/developer?id=", output.ToString ());
	}

	[Fact]
	public void EscapeLoadsThePreviousBuildIndex ()
	{
		BuildMenu ();
		Engine.Frame ();
		Assert.Equal ("Main Menu", Host.Escape ());
		// Host.Scene resets the world, so the second scene starts with only these objects.
		Host.Scene ("Scene 4_2_part");
		Host.Behaviour<Scene_4_2> ("Scene");
		Host.Make ("Milk Jar");
		Engine.Frame ();
		Assert.Equal ("Scene 4", Host.Escape ());
	}

	[Fact]
	public void MusicSurvivesSceneLoads ()
	{
		BuildMenu ();
		// This is created after the menu, as Program builds it.
		GameObject music = new GameObject ("Music", typeof (AudioSource), typeof (BgSoundScript));
		Engine.Frame ();
		UnityEngine.SceneManagement.SceneManager.LoadScene ("LoadingScene");
		Engine.Frame ();
		Assert.Same (music, GameObject.Find ("Music"));
		Assert.Null (GameObject.Find ("cook"));
	}
}

public class LoadingSceneTests
{
	static LoadingScene Build (int sceneNumber)
	{
		Host.Scene ("LoadingScene");
		// This must follow Host.Scene, which sets the number back to 0.
		LoadingScene.SceneNumber = sceneNumber;
		LoadingScene loading = new GameObject ("Loading").AddComponent<LoadingScene> ();
		loading.LoadingBar = new GameObject ("Bar").AddComponent<Image> ();
		loading.percentageText = new GameObject ("Percent").AddComponent<Text> ();
		return loading;
	}

	[Fact]
	public void BarFillsInFiveSecondsThenLoadsTheSceneWithAnAdForSomeStages ()
	{
		// Read first because no reset clears it.
		int loads = LoadingScene.loadNumber;
		LoadingScene loading = Build (2);
		Engine.Run (2.5f);
		// Halfway through a five-second fill, 2.5 s shows "50".
		Assert.Equal ("50", loading.percentageText.text);
		Assert.Equal (0, TeldetixAli.interstitialsShown);
		// At about 4.1 s the ad has been shown but the scene has not changed; one more second
		// loads "Scene 2" without a second ad.
		Engine.Run (1.6f);
		Assert.Equal (1, TeldetixAli.interstitialsShown);
		Assert.Equal ("LoadingScene", Engine.sceneName);
		Engine.Run (1f);
		Assert.Equal ("Scene 2", Engine.sceneName);
		Assert.Equal (1, TeldetixAli.interstitialsShown);
		Assert.Equal (loads + 1, LoadingScene.loadNumber);
	}

	[Theory]
	[InlineData (0, "Main Menu", 0)]
	[InlineData (5, "Scene 4_2_part", 1)]
	[InlineData (6, "Scene 5", 0)]
	public void SceneNumberPicksTheSceneAndOnlyAdStagesShowAnAd (int sceneNumber, string scene, int ads)
	{
		Build (sceneNumber);
		Engine.Run (5.2f);
		Assert.Equal (scene, Engine.sceneName);
		Assert.Equal (ads, TeldetixAli.interstitialsShown);
	}

	[Fact]
	public void NumberOutsideTheListLoadsNothing ()
	{
		// 17 is past the build list, so the screen stays with its text at "100".
		LoadingScene loading = Build (17);
		Engine.Run (6);
		Assert.Equal ("LoadingScene", Engine.sceneName);
		Assert.Equal ("100", loading.percentageText.text);
	}
}
