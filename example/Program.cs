// The start: plays the host's part that Unity plays with the game's scenes. It builds the Main
// Menu's objects, runs frames until the truck arrives, presses play, builds the loading screen when
// it loads, and runs frames until "Scene 1" is asked for, printing what happens.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives the frame loop by hand to replay the main menu's opening: it registers Build so that each
/// scene load creates that scene's objects, loads "Main Menu", runs frames until the truck reaches
/// x 0.62, and checks that the tyres have stopped. It then sends OnMouseUp to the play button and
/// logs the loading screen's progress until the scene is no longer "LoadingScene". Build fills the
/// static fields music and percent, and Main reads them later, so each read needs its scene to have
/// been built first.
/// </summary>
static class Program
{
	static GameObject music;
	static Text percent;

	static void Main ()
	{
		// This must be set before the load below takes effect, because the end of the first frame
		// calls it with "Main Menu".
		Engine.sceneBuilder = Build;
		UnityEngine.SceneManagement.SceneManager.LoadScene ("Main Menu");
		// A load applies only at the end of a frame, so no truck exists to find before this frame.
		Engine.Frame ();
		Transform truck = GameObject.Find ("truck").transform;
		// Each pass advances 1/60 s; the loop ends only on exactly 0.62, the x the tests also
		// expect the truck to stop at.
		while (truck.position.x != 0.62f) {
			Engine.Frame ();
		}
		Debug.Log ("Truck arrived at " + truck.position + " after " + Time.time.ToString ("f1") + " s");
		float spin = GameObject.Find ("tyre_1").transform.localEulerAngles.z;
		// If a tween still turned the tyre, its z angle after one more second would differ from
		// the sample.
		Engine.Run (1);
		Debug.Log ("Tyres stopped: " + (spin == GameObject.Find ("tyre_1").transform.localEulerAngles.z));
		Debug.Log ("Pressing play");
		// The button's OnMouseUp forwards its message "play" to the Menu object.
		GameObject.Find ("play").SendMessage ("OnMouseUp");
		// The load that play asked for applies at the end of this frame, and Build then creates
		// the loading screen and sets percent.
		Engine.Frame ();
		string shown = null;
		while (Engine.sceneName == "LoadingScene") {
			// Logs each new percentage that is a multiple of 20 once; for example "40" logs, then
			// shown holds "40" until the text changes. Empty text is skipped because int.Parse
			// throws on it.
			if (percent.text != shown && percent.text != "" && int.Parse (percent.text) % 20 == 0) {
				Debug.Log ("Loading " + percent.text + " %");
			}
			shown = percent.text;
			Engine.Frame ();
		}
		Debug.Log ("Interstitials asked for: " + TeldetixAli.interstitialsShown + ", banners: " + TeldetixAli.bannersShown);
		// This compares against the object built in "Main Menu", so true means it outlived the
		// load.
		Debug.Log ("Music object still there: " + (GameObject.Find ("Music") == music));
	}

	/// <summary>
	/// The engine calls this after a load has removed every object not kept; other scene names
	/// build nothing.
	/// </summary>
	static void Build (string scene)
	{
		if (scene == "Main Menu") {
			new GameObject ("Main Camera", typeof (Camera));
			foreach (string name in new[] { "cook", "girl", "truck", "tyre_1", "tyre_2" }) {
				new GameObject (name).transform.position = new Vector3 (8, 8);
			}
			GameObject menu = new GameObject ("Menu");
			Menu script = menu.AddComponent<Menu> ();
			script.buttonSound = menu.AddComponent<AudioSource> ();
			script.play_Particle = menu.AddComponent<ParticleSystem> ();
			tk2dButton play = new GameObject ("play").AddComponent<tk2dButton> ();
			play.targetObject = menu;
			play.messageName = "play";
			music = new GameObject ("Music", typeof (AudioSource), typeof (BgSoundScript));
		} else if (scene == "LoadingScene") {
			new GameObject ("Main Camera", typeof (Camera));
			LoadingScene loading = new GameObject ("Loading").AddComponent<LoadingScene> ();
			loading.LoadingBar = new GameObject ("Bar").AddComponent<Image> ();
			loading.percentageText = percent = new GameObject ("Percent").AddComponent<Text> ();
		}
	}
}
