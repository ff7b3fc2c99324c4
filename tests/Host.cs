using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world, so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// The host's part in the tests, as Unity plays it with a scene: builds objects, wires buttons,
/// presses, drags and reports collisions, and runs frames.
/// </summary>
static class Host
{
	/// <summary>
	/// Forgets the last test's world and loads the named scene empty, with its camera.
	/// </summary>
	public static void Scene (string name)
	{
		Engine.Reset ();
		Engine.sceneBuilder = null;
		TeldetixAli.bannersShown = TeldetixAli.bannersHidden = TeldetixAli.interstitialsShown = TeldetixAli.unityAdsShown = 0;
		LoadingScene.SceneNumber = 0;
		UnityEngine.SceneManagement.SceneManager.LoadScene (name);
		Engine.Frame ();
		new GameObject ("Main Camera", typeof (Camera));
	}

	/// <summary>
	/// A scene object as the scripts use them: a sprite with an animator and a box collider.
	/// </summary>
	public static GameObject Make (string name, float x = 0, float y = 0, GameObject parent = null)
	{
		GameObject go = new GameObject (name, typeof (SpriteRenderer), typeof (Animator), typeof (BoxCollider));
		go.transform.parent = parent?.transform;
		go.transform.localPosition = new Vector3 (x, y);
		return go;
	}

	/// <summary>
	/// A tk2d button that sends message to target when clicked.
	/// </summary>
	public static GameObject Button (string name, GameObject target, string message, float x = 0, float y = 0)
	{
		GameObject go = Make (name, x, y);
		tk2dButton button = go.AddComponent<tk2dButton> ();
		button.targetObject = target;
		button.messageName = message;
		return go;
	}

	/// <summary>
	/// The behaviour on a new object, with each public field that the scene did not set filled by a
	/// new object of its own name.
	/// </summary>
	public static T Behaviour<T> (string name) where T : MonoBehaviour
	{
		return Fill (Make (name).AddComponent<T> ());
	}

	public static T Fill<T> (T behaviour) where T : MonoBehaviour
	{
		foreach (FieldInfo field in typeof (T).GetFields (BindingFlags.Public | BindingFlags.Instance).Where (f => f.GetValue (behaviour) == null)) {
			if (field.FieldType == typeof (GameObject)) {
				field.SetValue (behaviour, Make (field.Name));
			} else if (typeof (Component).IsAssignableFrom (field.FieldType)) {
				field.SetValue (behaviour, new GameObject (field.Name).AddComponent (field.FieldType));
			}
		}
		return behaviour;
	}

	public static void Click (GameObject button)
	{
		button.SendMessage ("OnMouseDown");
		button.SendMessage ("OnMouseUp");
	}

	/// <summary>
	/// Presses on the object and drags the pointer to the point, without releasing.
	/// </summary>
	public static void Drag (GameObject go, float x, float y)
	{
		Input.mousePosition = go.transform.position;
		Input.mouseButtonsDown.Add (0);
		go.SendMessage ("OnMouseDown");
		Input.mousePosition = new Vector3 (x, y);
		go.SendMessage ("OnMouseDrag");
	}

	/// <summary>
	/// Clicks the go button, which must set the scene number and load the loading screen.
	/// </summary>
	public static void Go (GameObject go, int sceneNumber)
	{
		Click (go);
		Assert.Equal (sceneNumber, LoadingScene.SceneNumber);
		Engine.Frame ();
		Assert.Equal ("LoadingScene", Engine.sceneName);
	}

	public static void Trigger (GameObject receiver, GameObject other)
	{
		receiver.SendMessage ("OnTriggerEnter", other.GetComponent<Collider> () ?? other.AddComponent<BoxCollider> ());
	}

	public static void Collide (GameObject receiver, GameObject other)
	{
		receiver.SendMessage ("OnCollisionEnter", new Collision (other));
	}

	/// <summary>
	/// Runs frames until the condition holds, failing after that many seconds.
	/// </summary>
	public static void RunUntil (Func<bool> condition, float seconds = 30)
	{
		for (float t = 0; !condition (); t += 1f / 60) {
			Assert.True (t < seconds, "timed out");
			Engine.Frame ();
		}
	}

	/// <summary>
	/// Presses Escape for one frame and returns the scene it loaded.
	/// </summary>
	public static string Escape ()
	{
		Input.keysDown.Add (KeyCode.Escape);
		Engine.Frame ();
		return Engine.sceneName;
	}
}
