/*
 * Runs a scripted production line that handles six shapes one after another. Each step starts an
 * iTween move whose completion callback calls the next step. The shared counter shapeNo, starting
 * at 1, picks which shape object and which belt offset each step uses; moveMachineLeft adds one
 * per cycle, and at 7 the loop stops and the go control slides in. The player advances each cycle
 * through three handlers in a fixed order: beltUnButton, then beltDownButton, then onButton. The
 * enabled state of the buttons enforces that order, and a pulsing indicator jumps between preset
 * positions to point at the next step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Scene_11 : MonoBehaviour
{

	/// <summary>
	/// Must hold at least four entries, since indices 0 to 3 are read. Index 1 is used when belt-up
	/// is ready, 2 when belt-down is ready and 3 after belt-down; index 0 is used while a machine,
	/// belt or pipe tween is running.
	/// </summary>
	public Vector3[] indicatorPos;
	/// <summary>
	/// Each shape branch in the tween steps matches one value from 1 to 6, so at 7 no branch
	/// matches and nothing moves.
	/// </summary>
	public int shapeNo=1;
	/// <summary>
	/// One-shot latch so that the skip control is tweened only on the first frame in which shapeNo
	/// is 4, instead of restarting the tween every frame.
	/// </summary>
	bool flag=true;
	public GameObject indicator;
	public GameObject TextImage;

	public AudioSource textSound;
	public AudioSource buttonSound;
	public AudioSource particeSound;
	public AudioSource beltSound;
	public AudioSource machineSound;
	public AudioSource hitSound;
	public AudioSource mahine_Move_Sound;

	public ParticleSystem particle;
	public ParticleSystem particle1;
	public ParticleSystem particle2;
	public ParticleSystem particle3;
	public ParticleSystem particle4;

	void Start()
	{
		TeldetixAli.ShowAddBanner(TeldetixAli.TeldetixAdPostion.TopRight);
		// The coroutine runs alongside the rest of Start, and its last tween is what first calls
		// enableBeltUpButton.
		StartCoroutine (moveBacKText ());
		indicator.transform.position = indicatorPos [0];
		iTween.MoveTo (indicator, iTween.Hash ("y", -1.53f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		// Every control is disabled here; alpha 1 shows a control and alpha 0 hides it, and
		// enabling waits until the machine has slid in.
		GameObject.Find ("upButton").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("upButton").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("downButton").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("downButton").GetComponent<tk2dButton> ().enabled = false;
		// Needs objects named wheel (0) to wheel (22), 23 in all; GameObject.Find returns null for
		// a missing name, and the GetComponent call on it then throws.
		for (int i = 0; i <=22; i++) {
			GameObject.Find ("wheel (" + i + ")").GetComponent<Animator> ().enabled = false;
		}
		GameObject.Find ("on_button").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("on_button").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("off_button").GetComponent<tk2dButton> ().enabled = false;
	}
	IEnumerator moveBacKText ()
	{
		// iTween calls the onComplete method by name on the onCompleteTarget object when the tween
		// ends, so renaming any chained method here silently breaks the chain.
		iTween.MoveTo (TextImage, iTween.Hash ("y", 1.4f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "onComplete", "playTextSound", "onCompleteTarget", this.gameObject));
		// The 2 seconds include the 0.5-second drop-in, so the text stays visible for about 1.5
		// seconds before rising to y 5.
		yield return new WaitForSeconds (2f);
		iTween.MoveTo (TextImage, iTween.Hash ("y", 5f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce));
		machineSound.Play ();
		iTween.MoveTo (GameObject.Find ("seperate_machine"), iTween.Hash ("x", 0f, "time", 5f, "easetype", iTween.EaseType.linear, "onComplete", "enableBeltUpButton", "onCompleteTarget", this.gameObject));	
	}
	void playTextSound ()
	{
		textSound.Play ();
	}


	// Update is called once per frame
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			
			// Escape loads the build index just before this scene's.
			Application.LoadLevel (Application.loadedLevel - 1);

		}
		if (flag && shapeNo == 4) {

			flag = false;
			iTween.MoveTo (GameObject.Find("skip_button"), iTween.Hash ("x", 3.8f, "easetype", iTween.EaseType.easeInOutBounce));		
		}
	}

	/// <summary>
	/// Third player step, enabled by beltDownButton. It lowers the pipe over 5 seconds and starts
	/// the cutters. The pipe's arrival starts the chain seperateChocolateFromFrame,
	/// moveMachineRight, moveMachineDown, moveMachineUp, moveMachineLeft and enableBeltUpButton.
	/// </summary>
	void onButton ()
	{
		particle3.Play ();
		buttonSound.Play ();
		indicator.transform.position = indicatorPos [0];
			iTween.MoveTo (indicator, iTween.Hash ("y",-1.52f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		GameObject.Find ("on_button").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("on_button").GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("pipe"), iTween.Hash ("y", 0.08f, "time", 5f, "easetype", iTween.EaseType.linear, "onComplete", "seperateChocolateFromFrame", "onCompleteTarget", gameObject));
		mahine_Move_Sound.Play ();
		GameObject.Find ("round_cutter_2").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("round_cutter_1").GetComponent<Animator> ().enabled = true;
	}


	/// <summary>
	/// Raises the pipe over 2.5 seconds while the current shape moves to its own height over the
	/// same time, so both arrive together. Shapes 1 to 5 use local y targets, while heart uses
	/// world y.
	/// </summary>
	void seperateChocolateFromFrame ()
	{
		iTween.MoveTo (GameObject.Find ("pipe"), iTween.Hash ("y", 1.013f, "time", 2.5f, "easetype", iTween.EaseType.linear, "onComplete", "moveMachineRight", "onCompleteTarget", gameObject));
		if (shapeNo == 1) {

			iTween.MoveTo (GameObject.Find ("rabit"), iTween.Hash ("y", -0.37f, "time", 2.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		}
		if (shapeNo == 2) {
			iTween.MoveTo (GameObject.Find ("fish"), iTween.Hash ("y", -0.628f, "time", 2.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		}
		if (shapeNo == 3) {
			iTween.MoveTo (GameObject.Find ("crocodile"), iTween.Hash ("y", -0.449f, "time", 2.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		}
		if (shapeNo == 4) {
			iTween.MoveTo (GameObject.Find ("baby"), iTween.Hash ("y", -0.673f, "time", 2.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		
		}
		if (shapeNo == 5) {
			iTween.MoveTo (GameObject.Find ("butterfly"), iTween.Hash ("y", -0.65f, "time", 2.5f, "easetype", iTween.EaseType.linear, "islocal", true));

		}
		if (shapeNo == 6) {
			iTween.MoveTo (GameObject.Find ("heart"), iTween.Hash ("y", -0.37f, "time", 2.5f, "easetype", iTween.EaseType.linear));

		
		}
	}

	/// <summary>
	/// Carries the machine and the current shape right over 2.5 seconds. Shapes 4 and 5 use local x
	/// targets (-16.076 and -21.932); the others use world x 2, matching the machine.
	/// </summary>
	void moveMachineRight ()
	{
		iTween.MoveTo (GameObject.Find ("seperate_machine"), iTween.Hash ("x", 2f, "time", 2.5f, "easetype", iTween.EaseType.linear, "onComplete", "moveMachineDown", "onCompleteTarget", gameObject));

		if (shapeNo == 1) {

			iTween.MoveTo (GameObject.Find ("rabit"), iTween.Hash ("x", 2f, "time", 2.5f, "easetype", iTween.EaseType.linear));
		}
		if (shapeNo == 2) {
			iTween.MoveTo (GameObject.Find ("fish"), iTween.Hash ("x", 2f, "time", 2.5f, "easetype", iTween.EaseType.linear));
		}
		if (shapeNo == 3) {
			iTween.MoveTo (GameObject.Find ("crocodile"), iTween.Hash ("x", 2f, "time", 2.5f, "easetype", iTween.EaseType.linear));
		}
		if (shapeNo == 4) {
			iTween.MoveTo (GameObject.Find ("baby"), iTween.Hash ("x", -16.076f, "time", 2.5f, "easetype", iTween.EaseType.linear, "islocal", true));

		}
		if (shapeNo == 5) {
			iTween.MoveTo (GameObject.Find ("butterfly"), iTween.Hash ("x", -21.932f, "time", 2.5f, "easetype", iTween.EaseType.linear, "islocal", true));

		}
		if (shapeNo == 6) {
			iTween.MoveTo (GameObject.Find ("heart"), iTween.Hash ("x", 2f, "time", 2.5f, "easetype", iTween.EaseType.linear));
		}
	}

	/// <summary>
	/// Lowers the pipe back to 0.08 while the shape drops; most shapes go to local y -1.408, baby
	/// to -1.604 and butterfly to -1.513.
	/// </summary>
	void moveMachineDown ()
	{
		iTween.MoveTo (GameObject.Find ("pipe"), iTween.Hash ("y", 0.08f, "time", 2.5f, "easetype", iTween.EaseType.linear, "onComplete", "moveMachineUp", "onCompleteTarget", gameObject));
		iTween.MoveTo (GameObject.Find ("rabit"), iTween.Hash ("y", -1.408f, "time", 2.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		if (shapeNo == 1) {

			iTween.MoveTo (GameObject.Find ("rabit"), iTween.Hash ("y", -1.408f, "time", 2.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		}
		if (shapeNo == 2) {
			iTween.MoveTo (GameObject.Find ("fish"), iTween.Hash ("y", -1.408f, "time", 2.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		}
		if (shapeNo == 3) {
			iTween.MoveTo (GameObject.Find ("crocodile"), iTween.Hash ("y", -1.408f, "time", 2.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		}
		if (shapeNo == 4) {
			iTween.MoveTo (GameObject.Find ("baby"), iTween.Hash ("y", -1.604f, "time", 2.5f, "easetype", iTween.EaseType.linear, "islocal", true));

		}
		if (shapeNo == 5) {
			iTween.MoveTo (GameObject.Find ("butterfly"), iTween.Hash ("y", -1.513f, "time", 2.5f, "easetype", iTween.EaseType.linear, "islocal", true));

		}
		if (shapeNo == 6) {
			iTween.MoveTo (GameObject.Find ("heart"), iTween.Hash ("y", -1.408f, "time", 2.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		}
	}

	/// <summary>
	/// Plays the hit particle and sound at the bottom of the stroke, then lifts the pipe to 2.03
	/// over 5 seconds.
	/// </summary>
	void moveMachineUp ()
	{
		particle4.Play ();
		hitSound.Play ();
		iTween.MoveTo (GameObject.Find ("pipe"), iTween.Hash ("y", 2.03f, "time", 5f, "easetype", iTween.EaseType.linear, "onComplete", "moveMachineLeft", "onCompleteTarget", gameObject));
	}

	/// <summary>
	/// The check runs before the increment. In shape 6's cycle, 6 &lt;= 6 still sends the machine
	/// home, and shapeNo then becomes 7, so enableBeltUpButton later runs with 7.
	/// </summary>
	void moveMachineLeft ()
	{
		if (shapeNo <= 6) {
			iTween.MoveTo (GameObject.Find ("seperate_machine"), iTween.Hash ("x", 0f, "time", 5f, "easetype", iTween.EaseType.linear, "onComplete", "enableBeltUpButton", "onCompleteTarget", gameObject));	
		}
		shapeNo = shapeNo + 1;
		// Reached once, at the end of the sixth cycle: the go control bounces in and the indicator
		// is hidden for good.
		if (shapeNo == 7) {
			iTween.MoveTo (GameObject.Find ("go"), iTween.Hash ("x", 3.81f,  "easetype", iTween.EaseType.easeInOutBounce));
			indicator.SetActive(false);
		}
			
	}

	/// <summary>
	/// Runs each time the machine settles at x 0, once after the intro and once after each cycle.
	/// It stops the machine sounds, halts the cutters and points the indicator at position 1.
	/// on_button is shown here but stays disabled until beltDownButton.
	/// </summary>
	void enableBeltUpButton ()
	{
		mahine_Move_Sound.Stop ();
		GameObject.Find ("on_button").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1,1);
		machineSound.Stop ();
		GameObject.Find ("round_cutter_2").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("round_cutter_1").GetComponent<Animator> ().enabled = false;
		indicator.transform.position = indicatorPos [1];
		iTween.MoveTo (indicator, iTween.Hash ("y",-1.24f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		// After the sixth shape the belt has no further move, so its button stays off.
		GameObject.Find ("upButton").GetComponent<tk2dButton> ().enabled = shapeNo <= 6;
		GameObject.Find ("round_cutter_2").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("round_cutter_1").GetComponent<Animator> ().enabled = false;
	}



	/// <summary>
	/// First player step. The wheels animate and lines_parent slides over 5 seconds to x = (shapeNo
	/// - 1) * 6; for example, shape 3 gives x 12. Only values 1 to 6 start a tween, so for any
	/// other value enableBeltDownButton is never reached.
	/// </summary>
	void beltUnButton ()
	{
		particle1.Play ();
		buttonSound.Play ();
		beltSound.Play ();
		for (int i = 0; i <=22; i++) {
			GameObject.Find ("wheel (" + i + ")").GetComponent<Animator> ().enabled = true;
		}
		indicator.transform.position = indicatorPos [0];
		iTween.MoveTo (indicator, iTween.Hash ("y",-1.58f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		// The up control is hidden and disabled, and the down control is shown but stays disabled
		// until the belt stops.
		GameObject.Find ("upButton").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("upButton").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("downButton").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
		if (shapeNo == 1) {
			iTween.MoveTo (GameObject.Find ("lines_parent"), iTween.Hash ("x", 0f, "time", 5f, "easetype", iTween.EaseType.linear, "onComplete", "enableBeltDownButton", "onCompleteTarget", gameObject));	

		}
		if (shapeNo == 2) {
			iTween.MoveTo (GameObject.Find ("lines_parent"), iTween.Hash ("x", 6f, "time", 5f, "easetype", iTween.EaseType.linear, "onComplete", "enableBeltDownButton", "onCompleteTarget", gameObject));	

		}
		if (shapeNo == 3) {
			iTween.MoveTo (GameObject.Find ("lines_parent"), iTween.Hash ("x", 12f, "time", 5f, "easetype", iTween.EaseType.linear, "onComplete", "enableBeltDownButton", "onCompleteTarget", gameObject));	

		}
		if (shapeNo == 4) {
			iTween.MoveTo (GameObject.Find ("lines_parent"), iTween.Hash ("x", 18f, "time", 5f, "easetype", iTween.EaseType.linear, "onComplete", "enableBeltDownButton", "onCompleteTarget", gameObject));	

		}
		if (shapeNo == 5) {
			iTween.MoveTo (GameObject.Find ("lines_parent"), iTween.Hash ("x", 24f, "time", 5f, "easetype", iTween.EaseType.linear, "onComplete", "enableBeltDownButton", "onCompleteTarget", gameObject));	

		}
		if (shapeNo == 6) {
			iTween.MoveTo (GameObject.Find ("lines_parent"), iTween.Hash ("x", 30f, "time", 5f, "easetype", iTween.EaseType.linear, "onComplete", "enableBeltDownButton", "onCompleteTarget", gameObject));	


		}
	}

	/// <summary>
	/// Runs when the belt tween ends. It stops the wheels and belt sound, moves the indicator to
	/// position 2, and only then makes the down control pressable.
	/// </summary>
	void enableBeltDownButton ()
	{
		beltSound.Stop ();
		for (int i = 0; i <=22; i++) {
			GameObject.Find ("wheel (" + i + ")").GetComponent<Animator> ().enabled = false;
		}
		indicator.transform.position = indicatorPos [2];
		iTween.MoveTo (indicator, iTween.Hash ("y",-2.14f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		GameObject.Find ("on_button").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1,1);
		GameObject.Find ("downButton").GetComponent<tk2dButton> ().enabled = true;
	}

	/// <summary>
	/// Second player step. upButton is enabled and then disabled within this call, so it ends
	/// visible but inert, and on_button is the only control left pressable.
	/// </summary>
	void beltDownButton ()
	{
		particle2.Play ();
		buttonSound.Play ();
		indicator.transform.position = indicatorPos [3];
		iTween.MoveTo (indicator, iTween.Hash ("y", 1.95f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		GameObject.Find ("upButton").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("downButton").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("upButton").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1,1);

		GameObject.Find ("upButton").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("downButton").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("on_button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("upButton").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
	}

	public void skipButton()
	{
		// goButton does the same, so skipping and finishing both set the static scene number to 13
		// and then switch to the scene named LoadingScene.
		LoadingScene.SceneNumber = 13;
		SceneManager.LoadScene ("LoadingScene");		
	}

	public void goButton()
	{
		LoadingScene.SceneNumber = 13;
		SceneManager.LoadScene ("LoadingScene");		
	}
}
