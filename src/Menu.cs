/*
 * Runs the main menu. Start resets the shared GameManager progress flags so the care sequence
 * begins again at step 1 with no tool active, shows a bottom banner ad and starts the intro tweens
 * for the cook, girl and truck. The tyres spin in a loop until the truck's 15-second move
 * completes and calls stopTyreRotaton.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Menu : MonoBehaviour {
	public ParticleSystem play_Particle;
	public AudioSource buttonSound;

	// Use this for initialization
	void Start () {
		
		GameManager.Instance.soapMoveBack = false;
		GameManager.Instance.showerMoveBack = false;
		GameManager.Instance.tawlMoveBack = false;
		GameManager.Instance.cutterMoveBack = false;
		GameManager.Instance.injectionMoveBack = false;
		GameManager.Instance.sequnceNumber=1;
		GameManager.Instance.MousePresed=false;
		GameManager.Instance.FruitNumber = 1;
		GameManager.Instance.soapTime =false;
		GameManager.Instance.showerTime  = false;
		GameManager.Instance.towelTime = false;
		TeldetixAli.ShowAddBanner(TeldetixAli.TeldetixAdPostion.BottomCenter);
		iTween.MoveTo (GameObject.Find ("cook"), iTween.Hash ("x", -3.7f,"time",3f, "easetype", iTween.EaseType.linear)); 
		iTween.MoveTo (GameObject.Find ("girl"), iTween.Hash ("y", -1.78f,"time",15f, "easetype", iTween.EaseType.linear)); 
		iTween.MoveTo (GameObject.Find ("truck"), iTween.Hash ("x", 0.62f,"time",15f, "easetype", iTween.EaseType.linear,"onComplete","stopTyreRotaton","onCompleteTarget",this.gameObject)); 
		// Turns -360 degrees every 10 seconds and loops forever; only the truck tween's onComplete
		// callback stops it.
		iTween.RotateBy (GameObject.Find ("tyre_1"), iTween.Hash ("z", -360,"time",10f, "looptype", iTween.LoopType.loop,"easetype", iTween.EaseType.linear)); 
		iTween.RotateBy (GameObject.Find ("tyre_2"), iTween.Hash ("z", -360,"time",10f, "looptype", iTween.LoopType.loop,"easetype", iTween.EaseType.linear)); 
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			// Loads the scene whose build index is one below the current one.
			Application.LoadLevel (Application.loadedLevel - 1);
		}
	}

	void stopTyreRotaton(){
		iTween.Stop (GameObject.Find ("tyre_1")); 
		iTween.Stop (GameObject.Find ("tyre_2")); 
	}
	/// <summary>
	/// SceneNumber must be set before the loading scene starts, because that scene reads it when
	/// its bar fills; 1 makes it open Scene 1.
	/// </summary>
	void play(){
		
		buttonSound.Play();
		LoadingScene.SceneNumber=1;
		SceneManager.LoadScene("LoadingScene",LoadSceneMode.Single);
	}

	/// <summary>
	/// Opens the game's store page link with the platform's URL handler.
	/// </summary>
	void rateus(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.norridor.Hot.Chocolate.FactoryChef");

	}
	void more(){
		Application.OpenURL("https://play.google.com/store/apps/developer?id=norridor");

	}
}
