/*
 * Drops a text image in with a sound on entry and returns to the previous build scene on Escape.
 * goButton plays a click and opens LoadingScene with SceneNumber set to 11.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class Scene9 : MonoBehaviour {
	public AudioSource buttonSOUND;
	public GameObject TextImage;
	public AudioSource textSound;

	void Start () {
		StartCoroutine (moveBacKText ());
		TeldetixAli.ShowAddBanner (TeldetixAli.TeldetixAdPostion.BottomCenter);
	}
	/// <summary>
	/// Same timing as in Scene8: a 0.5 s drop to y 1.4, sound on landing, then a rise to y 5 two
	/// seconds after the start.
	/// </summary>
	IEnumerator moveBacKText() {
		iTween.MoveTo (TextImage, iTween.Hash ("y", 1.4f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "onComplete", "playTextSound", "onCompleteTarget",gameObject));
		yield return new WaitForSeconds(2f);
		iTween.MoveTo (TextImage, iTween.Hash ("y", 5f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce));
	}
	void playTextSound() {
		textSound.Play ();
	}
	void Update () 
	{
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			Application.LoadLevel(Application.loadedLevel - 1);
		}
	}

	void goButton() {
		buttonSOUND.Play ();
		LoadingScene.SceneNumber = 11;
		SceneManager.LoadScene ("LoadingScene");
	}
}
