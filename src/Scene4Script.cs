/*
 * Runs a five-step care sequence ordered by GameManager.sequnceNumber: soap is step 1, shower 2,
 * towel 3, nail cutter 4 and injection 5. Each tool's handler acts only when the sequence is at
 * its step. It disables that button and its animator, activates the tool and slides it in to x
 * 1.7. Update pauses animators, runs the water and plays tool sounds while the mouse is held. Once
 * a tool's move-back flag is set, Update slides the tool out. soapScript advances the sequence,
 * and goButton leaves through the loading scene with target 5.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class Scene4Script : MonoBehaviour {

	public GameObject soap,shower,tawl,nail_Cutter,injection;
	public GameObject indicator,injectionIndicator;
	public ParticleSystem waterParticleSystem;
	public GameObject TextImage;
	public ParticleSystem buttonParticle1,buttonParticle2,buttonParticle3,buttonParticle4,buttonParticle5;
	public AudioSource buttonSound,textSound,particleSound,soapSound,showerSound,towelSound,nailCutterSound;
	/// <summary>
	/// Rest positions of soap, shower, towel and nail cutter. Update compares them with Vector3 ==,
	/// which is approximate, so a tool leaves only after it has settled at its exact spot.
	/// </summary>
	private Vector3 temp=new Vector3(1.7f,1.47f,0);
	private Vector3 temp2=new Vector3(1.7f,0.506f,0);
	private Vector3 temp3=new Vector3(1.70f,-0.53f,0);
	private Vector3 temp4=new Vector3(1.70f,-1.539f,0);
	// Use this for initialization
	void Start () {
		GameManager.Instance.soapMoveBack = false;
		GameManager.Instance.showerMoveBack = false;
		GameManager.Instance.tawlMoveBack = false;
		GameManager.Instance.cutterMoveBack = false;
		GameManager.Instance.injectionMoveBack = false;
		GameManager.Instance.sequnceNumber=1;
		GameManager.Instance.MousePresed=false;
		TeldetixAli.ShowAddBanner(TeldetixAli.TeldetixAdPostion.BottomLeft);
		StartCoroutine (moveBacKText ());
		// Only the soap button's tween calls back, and soapAnimation restarts its animator after
		// the bounce ends.
		iTween.MoveTo (GameObject.Find ("soap"), iTween.Hash ("x", 4.13f, "onComplete", "soapAnimation","onCompleteTarget",this.gameObject,"easetype", iTween.EaseType.easeOutBounce)); 
		iTween.MoveTo (GameObject.Find ("shower"), iTween.Hash ("x", 4.13f, "easetype", iTween.EaseType.easeOutBounce)); 
		iTween.MoveTo (GameObject.Find ("tawl"), iTween.Hash ("x", 4.13f, "easetype", iTween.EaseType.easeOutBounce)); 
		iTween.MoveTo (GameObject.Find ("nail cutter"), iTween.Hash ("x",4.13f, "easetype", iTween.EaseType.easeOutBounce)); 
		iTween.MoveTo (GameObject.Find ("injection"), iTween.Hash ("x", 4.13f, "easetype", iTween.EaseType.easeOutBounce)); 
		// The tools held in the fields stay hidden until their button handler activates them.
		soap.SetActive (false);
		shower.SetActive (false);
		tawl.SetActive (false);
		nail_Cutter.SetActive (false);
		indicator.SetActive (false);
		injection.SetActive (false);
		injectionIndicator.SetActive (false);
		waterParticleSystem.Stop ();
	}
	/// <summary>
	/// The 2-second wait starts as soon as the 0.5-second slide-in begins, so the text rests about
	/// 1.5 seconds before it slides out.
	/// </summary>
	IEnumerator moveBacKText(){
		iTween.MoveTo (TextImage, iTween.Hash ("y", 1.4f,"time",0.5f, "easetype", iTween.EaseType.easeInBounce,"onComplete","playTextSound","onCompleteTarget",this.gameObject)); 
		yield return new WaitForSeconds (2);
		iTween.MoveTo (TextImage, iTween.Hash ("y", 5f,"time",0.5f, "easetype", iTween.EaseType.easeInBounce)); 
	}
	void playTextSound(){
		textSound.Play ();

	}
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel (Application.loadedLevel - 1);
		}
	
		// The soap animator is paused only while the mouse is held during step 1 and runs at all
		// other times.
		if (GameManager.Instance.sequnceNumber==1 &&GameManager.Instance.MousePresed) 
		{ 	 
			soap.GetComponent<Animator> ().enabled = false;
		}
		else
		{
			soap.GetComponent<Animator>().enabled = true;
		}
		// Water runs during step 2 while the mouse is held, and stops at other times.
		if (GameManager.Instance.sequnceNumber==2 && GameManager.Instance.MousePresed) 
		{ 	
				shower.GetComponent<Animator> ().enabled = false;
				waterParticleSystem.Play ();
		
		}else{
			shower.GetComponent<Animator>().enabled = true;
			waterParticleSystem.Stop ();

		}

		if (GameManager.Instance.sequnceNumber==3 &&GameManager.Instance.MousePresed) 
		{ 
			tawl.GetComponent<Animator>().enabled = false;

		} 
		else
		{
			tawl.GetComponent<Animator>().enabled = true;
		}

		// soapMoveBack is set by soapScript when all bubbles are done; the position check keeps
		// the slide-out from restarting once the soap has left its rest spot.
		if (GameManager.Instance.soapMoveBack&&soap.transform.position== temp) 
		{ 
			iTween.MoveTo (soap, iTween.Hash ("x", 10.0f, "easetype", iTween.EaseType.linear)); 
		} 
		if (GameManager.Instance.showerMoveBack&&shower.transform.position== temp2) 
		{ 
			iTween.MoveTo (shower, iTween.Hash ("x", 10.0f, "easetype", iTween.EaseType.linear)); 
		} 
		if (GameManager.Instance.tawlMoveBack &&tawl.transform.position== temp3) 
		{ 
			iTween.MoveTo (tawl, iTween.Hash ("x", 10.0f, "easetype", iTween.EaseType.linear)); 
		} 
		if (GameManager.Instance.cutterMoveBack &&nail_Cutter.transform.position== temp4) 
		{ 
			iTween.MoveTo (nail_Cutter, iTween.Hash ("x", 10.0f, "easetype", iTween.EaseType.linear)); 
		} 

		/////sounds
		if (Input.GetMouseButtonDown (0)) {
			// Each sound starts only when its tool's time flag is on, but every mouse release
			// stops all three sounds whatever the step.
			if (GameManager.Instance.soapTime) {

				soapSound.Play ();
			}
		}
		if (Input.GetMouseButtonUp (0)) {

			soapSound.Stop ();
		}
		if (Input.GetMouseButtonDown (0)) {
			if (GameManager.Instance.showerTime) {

				showerSound.Play ();
			}
		}
		if (Input.GetMouseButtonUp (0)) {

			showerSound.Stop ();
		}
		if (Input.GetMouseButtonDown (0)) {
			if (GameManager.Instance.towelTime) {

				towelSound.Play ();
			}
		}
		if (Input.GetMouseButtonUp (0)) {

			towelSound.Stop ();
		}
	}

	void soapFunc ()
	{
		if(GameManager.Instance.sequnceNumber==1)
		{
		GameManager.Instance.soapTime = true;

			buttonParticle1.Play ();
			buttonSound.Play ();
			// The named button object and the soap field are handled separately: the button stops
			// reacting, and the field object is shown and moved.
			GameObject.Find ("soap").GetComponent<tk2dButton>().enabled =false;
			GameObject.Find ("soap").GetComponent<Animator>().enabled =false;
		soap.SetActive(true);
		iTween.MoveTo (soap, iTween.Hash ("x", 1.7f, "easetype", iTween.EaseType.easeInBounce)); 
			soap.GetComponent<Animator>().enabled =true;

	} 
	}
	void soapAnimation(){
		GameObject.Find ("soap").GetComponent<Animator>().enabled =true;
	}
	void showerFunc ()
	{
		if(GameManager.Instance.sequnceNumber==2)
		{
		GameManager.Instance.showerTime = true;
			buttonParticle2.Play ();
			buttonSound.Play ();
			GameObject.Find ("shower").GetComponent<tk2dButton>().enabled =false;
			GameObject.Find ("shower").GetComponent<Animator>().enabled =false;
		shower.SetActive(true);
		iTween.MoveTo (shower, iTween.Hash ("x", 1.7f, "easetype", iTween.EaseType.easeInBounce)); 
			shower.GetComponent<Animator>().enabled =true;
			// Makes bubbles buble1 to buble165 solid colliders again. Each must exist and be
			// active, or Find returns null. The 165 matches soapScript, whose counter starts at 1
			// and finishes at 166.
			for (int i = 1; i <= 165; i++) {
				GameObject.Find ("buble" + i).GetComponent<BoxCollider> ().enabled = true;

				GameObject.Find ("buble" + i).GetComponent<BoxCollider> ().isTrigger = false;
			}
	} 
	}
	void tawlFunc ()
	{
		if(GameManager.Instance.sequnceNumber==3)
		{
		GameManager.Instance.towelTime =true;
			buttonParticle3.Play ();
			buttonSound.Play ();
			GameObject.Find ("tawl").GetComponent<Animator>().enabled =false;
			GameObject.Find ("tawl").GetComponent<tk2dButton>().enabled =false;
		tawl.SetActive(true);
		iTween.MoveTo (tawl, iTween.Hash ("x", 1.7f, "easetype", iTween.EaseType.easeInBounce)); 
			tawl.GetComponent<Animator>().enabled =true;
	} 
	}
	void nailCutterFunc ()
	{
		// Unlike the first three handlers, this sets no time flag and starts the indicator
		// ping-ponging in y every 0.7 seconds.
		if(GameManager.Instance.sequnceNumber==4)
		{
			buttonParticle4.Play ();
			buttonSound.Play ();
			GameObject.Find("nail cutter").GetComponent<Animator>().enabled =false;
			GameObject.Find("nail cutter").GetComponent<tk2dButton>().enabled =false;
		indicator.SetActive(true);
		iTween.MoveTo (indicator, iTween.Hash ("y", -2.065f,"time",0.7f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong)); 
		nail_Cutter.SetActive(true);
		iTween.MoveTo (nail_Cutter, iTween.Hash ("x", 1.7f, "easetype", iTween.EaseType.easeInBounce)); 
		}
	} 
	void injectionFunc()
	{
		if(GameManager.Instance.sequnceNumber==5)
		{
			buttonParticle5.Play ();
			buttonSound.Play ();
		GameObject.Find("injection").GetComponent<Animator>().enabled =false;
		GameObject.Find("injection").GetComponent<tk2dButton>().enabled =false;
		injectionIndicator.SetActive(true);
		iTween.MoveTo (injectionIndicator, iTween.Hash ("y", -0.5f,"time",0.7f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong)); 
		injection.SetActive(true);
		iTween.MoveTo (injection, iTween.Hash ("x", 1.7f, "easetype", iTween.EaseType.easeInBounce)); 
		}
	}
	void goButton ()
	{
		// Target 5 makes the loading scene open the extra part of scene 4 and also show its
		// interstitial.
		LoadingScene.SceneNumber=5;
		SceneManager.LoadScene("LoadingScene",LoadSceneMode.Single);
	}
}
