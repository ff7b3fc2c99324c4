/*
 * Runs a tap-driven fruit-cutting sequence with a belt, a top picker and two side cutters, where
 * the shared step field (1 to 4) selects which fruit each stage acts on. The belt buttons move the
 * belt and its wheels, and iTween onComplete callbacks chain each stage to the next, enabling the
 * next tk2dButton only when the previous motion ends. The cut coroutine replaces the whole fruit
 * with its two halves and advances step, and the next belt move carries those halves along. The
 * beltMove flag locks both belt buttons until a belt move or a cut finishes; after the belt move
 * at step 4, the "go" object slides in instead of the belt prompt.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Scene_5 : MonoBehaviour {

	public Button upButton;
	public Button downButton;
	public GameObject beltIndicator1;
	public GameObject topPickerIndicator;
	public GameObject topPickerOffIndicator;
	public GameObject topOnButton;
	public GameObject topOnButton2;
	public GameObject topOnButton3;
	public GameObject topOffButton;
	public GameObject indicator;
	public GameObject RightOnButton1;
	public GameObject LeftButton1;
	public GameObject leftApple;
	public GameObject rightApple;
	public GameObject leftBanana;
	public GameObject rightBanana;
	public GameObject leftStrawbery;
	public GameObject rightStrawbery;
	/// <summary>
	/// The indicator placement below reads pos[0], pos[1] and pos[2], so this array needs at least
	/// three entries: pos[0] after the picker rises, pos[1] while a cutter travels, and pos[2] when
	/// the left cutter button is offered.
	/// </summary>
	public Vector3 [] pos;

	public GameObject TextImage;

	public AudioSource textSound;
	public AudioSource buttonSOUND;
	public AudioSource particleSound;
	public AudioSource beltSound;
	public AudioSource cuttingSound;
	public AudioSource CutterMoving;

	public ParticleSystem particle;
	public ParticleSystem buttonParticle1;
	public ParticleSystem buttonParticle2;
	public ParticleSystem buttonParticle3;
	public ParticleSystem buttonParticle4;
	public ParticleSystem buttonParticle5;
	public ParticleSystem buttonParticle6;
	public ParticleSystem CutParticle;


	/// <summary>
	/// True while a belt button may act. Either belt button sets it false, and it becomes true
	/// again only in stopeBeltWheelsAnim or at the end of cutFruit, so a down press keeps the belt
	/// locked until the whole picker and cutter sequence for that fruit has finished.
	/// </summary>
	bool beltMove = true;
	/// <summary>
	/// Values 1 to 3 name the fruit still to be cut (apple, banana, strawbery), and 4 means all
	/// three are cut. Only cutFruit advances it. Because it is public, a serialized value replaces
	/// the initializer.
	/// </summary>
	public int step = 1;

	/// <summary>
	/// Hides every later-stage button, the indicator and all fruit halves, and stops the cutter and
	/// wheel animators, so nothing moves or can be pressed until a belt button is used.
	/// </summary>
	void Start () {

		TeldetixAli.ShowAddBanner (TeldetixAli.TeldetixAdPostion.BottomCenter);

		StartCoroutine (moveBacKText());

		GameObject.Find ("left_cutter_r").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("right_cutter_r").GetComponent<Animator> ().enabled = false;

		upButton.gameObject.SetActive (true);
		downButton.gameObject.SetActive (false);

		topOnButton.GetComponent<tk2dButton> ().enabled = false;
		topPickerIndicator.SetActive (false);
		topPickerOffIndicator.SetActive (false);
		topOnButton2.SetActive (false);

		indicator.SetActive (false);

		topOnButton3.SetActive (false);

		RightOnButton1.SetActive (false);
		LeftButton1.SetActive (false);

		leftApple.SetActive (false);
		rightApple.SetActive (false);

		leftBanana.SetActive (false);
		rightBanana.SetActive (false);

		leftStrawbery.SetActive (false);
		rightStrawbery.SetActive (false);

		// The 18 wheels are looked up by name, "wheel (0)" to "wheel (17)". Each one must exist
		// with an Animator, because GetComponent on a null Find result throws; the same loop
		// appears again in the belt code below.
		for (int i = 0; i <= 17; i++) {
			GameObject.Find ("wheel (" + i + ")").GetComponent<Animator> ().enabled = false;
		}
	}

	/// <summary>
	/// Drops the text image to y 1.4 over 0.5 s, and iTween calls playTextSound when it arrives,
	/// then raises it to y 5. The 2 s wait begins as soon as the first tween starts, so the image
	/// rests for about 1.5 s.
	/// </summary>
	IEnumerator moveBacKText(){

		iTween.MoveTo (TextImage, iTween.Hash ("y", 1.4f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "onComplete", "playTextSound", "onCompleteTarget", this.gameObject));

		yield return new WaitForSeconds (2f);

		iTween.MoveTo (TextImage, iTween.Hash ("y", 5f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce));
	}

	void playTextSound(){
		textSound.Play ();
	}

	void Update () {
		// Escape loads the scene whose build index is one below the current one.
		if (Input.GetKeyDown ((KeyCode.Escape))) {
			Application.LoadLevel(Application.loadedLevel - 1);
		}
	}

	/// <summary>
	/// For steps 1 to 3 this opens the top-picker stage by enabling topOnButton. At step 1 it also
	/// shows topOffButton. At steps 2 and 3 it restores the button's alpha to 1, which onButtonTop
	/// had set to 0 in the previous round. beltMove stays false here and is released only when
	/// cutFruit ends.
	/// </summary>
	public void beltButtonDown(){
		if (beltMove) {
			buttonSOUND.Play ();
			buttonParticle2.Play ();
			beltMove = false;

			upButton.gameObject.SetActive (true);
			downButton.gameObject.SetActive (false);

			beltIndicator1.SetActive (false);

			if (step == 1) {
				topOnButton.GetComponent<tk2dButton> ().enabled = true;
				topOffButton.SetActive (true);
				topPickerIndicator.SetActive(true);
			}
			if (step == 2) {
				topOnButton.GetComponent<tk2dButton> ().enabled = true;
				topOnButton.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
				topOnButton.GetComponent<tk2dButton> ().enabled = true;
				topPickerIndicator.SetActive(true);
			}
			if (step == 3) {
				topOnButton.GetComponent<tk2dButton> ().enabled = true;
				topOnButton.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
				topOnButton.GetComponent<tk2dButton> ().enabled = true;
				topPickerIndicator.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Moves "Belt Parent" linearly over 4.5 s to x = 5.33 × step (for example, step 3 gives 15.99)
	/// while the wheel animators run. At steps 2 to 4 it also slides the halves cut in the previous
	/// round to x 4.42 over the same 4.5 s, so they arrive together with the belt. Only the left
	/// half's tween calls enableFruitTrigger, so that method runs once per move.
	/// </summary>
	public void belButtonUp(){
		if (beltMove) {
			buttonSOUND.Play ();
			buttonParticle1.Play ();
			beltMove = false;

			downButton.gameObject.SetActive (true);
			upButton.gameObject.SetActive (false);

			beltIndicator1.SetActive (false);

			beltSound.Play ();

			if (step == 1) {
				iTween.MoveTo (GameObject.Find ("Belt Parent"), iTween.Hash ("x", 5.33f, "time", 4.5f, "easetype", iTween.EaseType.linear , "onComplete", "stopeBeltWheelsAnim", "onCompleteTarget", this.gameObject));
			}
			if (step == 2) {
				iTween.MoveTo (GameObject.Find ("Belt Parent"), iTween.Hash ("x", 10.66f, "time", 4.5f, "easetype", iTween.EaseType.linear , "onComplete", "stopeBeltWheelsAnim", "onCompleteTarget", this.gameObject));

				iTween.MoveTo (leftApple, iTween.Hash ("x", 4.42f, "time", 4.5f, "easetype", iTween.EaseType.linear, "onComplete", "enableFruitTrigger", "onCompleteTarget", this.gameObject)); 
				iTween.MoveTo (rightApple, iTween.Hash ("x", 4.42f, "time", 4.5f, "easetype", iTween.EaseType.linear));
			}
			if (step == 3) {
				iTween.MoveTo (GameObject.Find ("Belt Parent"), iTween.Hash ("x", 15.99f, "time", 4.5f, "easetype", iTween.EaseType.linear , "onComplete", "stopeBeltWheelsAnim", "onCompleteTarget", this.gameObject));

				iTween.MoveTo (leftBanana, iTween.Hash ("x", 4.42f, "time", 4.5f, "easetype", iTween.EaseType.linear, "onComplete", "enableFruitTrigger", "onCompleteTarget", this.gameObject)); 
				iTween.MoveTo (rightBanana, iTween.Hash ("x", 4.42f, "time", 4.5f, "easetype", iTween.EaseType.linear));
			
			}
			if (step == 4) {
				iTween.MoveTo (GameObject.Find ("Belt Parent"), iTween.Hash ("x", 21.32f, "time", 4.5f, "easetype", iTween.EaseType.linear , "onComplete", "stopeBeltWheelsAnim", "onCompleteTarget", this.gameObject));

				iTween.MoveTo (leftStrawbery, iTween.Hash ("x", 4.42f, "time", 4.5f, "easetype", iTween.EaseType.linear, "onComplete", "enableFruitTrigger", "onCompleteTarget", this.gameObject)); 
				iTween.MoveTo (rightStrawbery, iTween.Hash ("x", 4.42f, "time", 4.5f, "easetype", iTween.EaseType.linear));
			}


			for (int i = 0; i <= 17; i++) {
				GameObject.Find ("wheel (" + i + ")").GetComponent<Animator>().enabled = true;
			}
		}
	}

	/// <summary>
	/// This is the iTween onComplete of the belt move: it releases beltMove and stops the sound and
	/// the wheels. Below step 4 the belt indicator reappears as the next prompt; at step 4 or
	/// above, the finish particle plays and "go" slides to x 3.62 instead.
	/// </summary>
	void stopeBeltWheelsAnim(){
		beltSound.Stop ();
		beltMove = true;

		if (step != 4) {
			beltIndicator1.SetActive (true);
		}
		if (step >= 4) {
			particleSound.Play ();
			particle.Play ();

			iTween.MoveTo (GameObject.Find ("go"), iTween.Hash ("x", 3.62f, "easetype", iTween.EaseType.easeInBounce));
		}
		for (int i = 0; i <= 17; i++) {
			GameObject.Find ("wheel (" + i + ")").GetComponent<Animator>().enabled = false;
		}
	}

	/// <summary>
	/// Hides and disables topOnButton (alpha 0) so it cannot be pressed twice, then lowers "Top
	/// picker" to y 0.3 over 3 s, with topPickerMoveBack called on arrival.
	/// </summary>
	void onButtonTop(){
		buttonSOUND.Play ();
		buttonParticle3.Play ();
		topPickerIndicator.SetActive (false);

		topOnButton.GetComponent<tk2dButton> ().enabled = false;
		topOnButton.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);

		CutterMoving.Play ();
		iTween.MoveTo (GameObject.Find ("Top picker"), iTween.Hash ("y", 0.3f, "time", 3f, "easetype", iTween.EaseType.linear , "onComplete", "topPickerMoveBack", "onCompleteTarget", this.gameObject));
	}

	/// <summary>
	/// Raises the picker back to y 1.73 over 3 s and, with the same time and easing, lifts the
	/// current step's fruit to y 0.7 so the two rise together; setOffTopOnButton2 runs on arrival.
	/// At step 4 only the picker moves.
	/// </summary>
	void onButtonTop2(){
		buttonSOUND.Play ();
		buttonParticle6.Play ();
		CutterMoving.Play ();
		topPickerOffIndicator.SetActive (false);

		topOnButton2.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
		topOnButton2.GetComponent <tk2dButton>().enabled = false;

		iTween.MoveTo (GameObject.Find ("Top picker"), iTween.Hash ("y", 1.73f, "time", 3f, "easetype", iTween.EaseType.linear , "onComplete", "setOffTopOnButton2", "onCompleteTarget", this.gameObject));

		if (step == 1) {
			iTween.MoveTo (GameObject.Find ("apple"), iTween.Hash ("y", 0.7f, "time", 3f, "easetype", iTween.EaseType.linear));
		}
		if (step == 2) {
			iTween.MoveTo (GameObject.Find ("banana"), iTween.Hash ("y", 0.7f, "time", 3f, "easetype", iTween.EaseType.linear));
		}
		if (step == 3) {
			iTween.MoveTo (GameObject.Find ("strawbery"), iTween.Hash ("y", 0.7f, "time", 3f, "easetype", iTween.EaseType.linear));
		}
	}

	/// <summary>
	/// Moves nothing. It stops the cutter sound and shows and enables topOnButton2, so the player
	/// has to tap again to raise the lowered picker.
	/// </summary>
	void topPickerMoveBack(){

		CutterMoving.Stop ();
		topPickerOffIndicator.SetActive (true);

		topOnButton2.SetActive (true);
		topOnButton2.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
		topOnButton2.GetComponent<tk2dButton> ().enabled = true;
	}

	/// <summary>
	/// Places the indicator at pos[0], ping-ponging to y 1.5 every 0.5 s, and enables
	/// RightOnButton1, which opens the cutter stage.
	/// </summary>
	void setOffTopOnButton2(){
		CutterMoving.Stop ();
		indicator.SetActive (true);
		indicator.transform.position = pos [0];
		iTween.MoveTo(indicator , iTween.Hash("y" , 1.5f , "time" , 0.5f , "easetype" , iTween.EaseType.linear , "looptype", iTween.LoopType.pingPong));

		RightOnButton1.SetActive (true);
		RightOnButton1.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
		RightOnButton1.GetComponent<tk2dButton> ().enabled = true;
	}

	/// <summary>
	/// Moves "right_cutter_back" to x 2.37 over 2 s with the "right_cutter_r" animator running,
	/// moves the indicator to pos[1] while it travels, and disables this button; workForLeftCutter
	/// runs on arrival.
	/// </summary>
	void rightOnButton1(){
		buttonSOUND.Play ();
		buttonParticle4.Play ();
		CutterMoving.Play ();
		indicator.transform.position = pos [1];
		iTween.MoveTo(indicator , iTween.Hash("y" , 3f , "time" , 1f , "easetype" , iTween.EaseType.linear , "looptype", iTween.LoopType.pingPong));

		iTween.MoveTo (GameObject.Find("right_cutter_back") , iTween.Hash("x" , 2.37f , "time" , 2f , "easetype" , iTween.EaseType.linear, "onComplete", "workForLeftCutter", "onCompleteTarget", this.gameObject));
		RightOnButton1.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
		RightOnButton1.GetComponent<tk2dButton> ().enabled = false;

		GameObject.Find ("right_cutter_r").GetComponent<Animator> ().enabled = true;
	}

	/// <summary>
	/// Stops the right blade animator and hands control to the left side by enabling LeftButton1
	/// and moving the indicator to pos[2].
	/// </summary>
	void workForLeftCutter(){
		CutterMoving.Stop ();

		LeftButton1.SetActive (true);
		indicator.transform.position = pos [2];
		iTween.MoveTo(indicator , iTween.Hash("y" , 1.43f , "time" , 0.5f , "easetype" , iTween.EaseType.linear , "looptype", iTween.LoopType.pingPong));
		LeftButton1.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
		LeftButton1.GetComponent<tk2dButton> ().enabled = true;

		GameObject.Find ("right_cutter_r").GetComponent<Animator> ().enabled = false;
	}

	/// <summary>
	/// The left-side counterpart of rightOnButton1: it moves "left_cutter_back" to x -2.37 over 2 s
	/// with the left blade animating, and cuttingAnimation runs on arrival.
	/// </summary>
	void leftOnButton1(){
		buttonSOUND.Play ();
		buttonParticle5.Play ();
		CutterMoving.Play ();

		indicator.transform.position = pos [1];
		iTween.MoveTo(indicator , iTween.Hash("y" , 3f , "time" , 0.5f , "easetype" , iTween.EaseType.linear , "looptype", iTween.LoopType.pingPong));

		iTween.MoveTo (GameObject.Find("left_cutter_back") , iTween.Hash("x" , -2.37f , "time" , 2f , "easetype" , iTween.EaseType.linear, "onComplete", "cuttingAnimation", "onCompleteTarget", this.gameObject));
		LeftButton1.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
		LeftButton1.GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("left_cutter_r").GetComponent<Animator> ().enabled = true;
	}

	/// <summary>
	/// Restarts the right blade animator and starts both cutter-back animators; the left blade
	/// animator is still running from leftOnButton1. It then starts cutFruit.
	/// </summary>
	void cuttingAnimation(){
		CutterMoving.Stop ();

		GameObject.Find ("right_cutter_r").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("left_cutter_back").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("right_cutter_back").GetComponent<Animator> ().enabled = true;

		StartCoroutine (cutFruit());
	}

	/// <summary>
	/// After 2.5 s of cutting sound, stops all four cutter animators, retracts the cutter backs to
	/// x -2.74 and 2.8 over 0.5 s, replaces the current whole fruit with its halves, and reopens
	/// the belt with its indicator.
	/// </summary>
	IEnumerator cutFruit(){

		cuttingSound.Play ();

		yield return new WaitForSeconds (2.5f);
		cuttingSound.Stop ();
		CutParticle.Play ();

		GameObject.Find ("left_cutter_r").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("right_cutter_r").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("left_cutter_back").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("right_cutter_back").GetComponent<Animator>().enabled = false;

		iTween.MoveTo (GameObject.Find ("left_cutter_back"), iTween.Hash ("x" , -2.74f , "time" , 0.5f , "easetype" , iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("right_cutter_back"), iTween.Hash ("x" , 2.8f , "time" , 0.5f , "easetype" , iTween.EaseType.linear));

		// cond lets at most one of the three blocks run. Without it, setting step to 2 in the
		// apple block would make the banana block match immediately, so one cut would destroy
		// every fruit and leave step at 4. At step 4 no block matches and step stays at 4.
		bool cond = true;

		if (step == 1 && cond) {
			Destroy (GameObject.Find ("apple"));
			leftApple.SetActive (true);
			rightApple.SetActive (true);
			step = 2;
			cond = false;
		}

		if (step == 2 && cond) {
			Destroy (GameObject.Find ("banana"));
			leftBanana.SetActive (true);
			rightBanana.SetActive (true);
			step = 3;
			cond = false;
		}

		if (step == 3 && cond) {
			Destroy (GameObject.Find ("strawbery"));
			leftStrawbery.SetActive (true);
			rightStrawbery.SetActive (true);
			step = 4;
			cond = false;
		}

		beltMove = true;

		beltIndicator1.SetActive (true);
	}

	/// <summary>
	/// This is the iTween onComplete of the left half's belt tween. step has already advanced by
	/// this point, so step 2 means the apple halves, 3 the banana halves and 4 the strawbery
	/// halves. Setting their BoxColliders to triggers makes them report trigger events instead of
	/// colliding.
	/// </summary>
	void enableFruitTrigger(){
		if (step == 2) {
			leftApple.GetComponent <BoxCollider> ().isTrigger = true;
			rightApple.GetComponent <BoxCollider> ().isTrigger = true;
		}
		if (step == 3) {
			leftBanana.GetComponent <BoxCollider> ().isTrigger = true;
			rightBanana.GetComponent <BoxCollider> ().isTrigger = true;
		}
		if (step == 4) {
			leftStrawbery.GetComponent <BoxCollider> ().isTrigger = true;
			rightStrawbery.GetComponent <BoxCollider> ().isTrigger = true;
		}
	}

	void goButton(){
		LoadingScene.SceneNumber = 7;
		SceneManager.LoadScene ("LoadingScene");
	}

}
