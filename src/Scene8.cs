/*
 * Runs a scripted chocolate-making sequence in which only the next button in order is enabled. The
 * belt slides the molds, then three machines lower their droppers in right, mid, left order,
 * chocolate pours and fills shapes, and the droppers retract in the same order. Each handler
 * disables its own button and starts an iTween whose onComplete names the next method, so control
 * passes from one tween's completion to the next rather than by direct calls. The shared step
 * counter rises after each full cycle and picks the belt distance and which shapes fill. On the
 * third belt run the go object appears instead, and goButton leaves for the loading scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Scene8 : MonoBehaviour {
	/// <summary>
	/// Pointer positions read by index 0 to 5, so the array needs at least six entries; index 0 is
	/// used right after each press, and the others are set just before a button is enabled.
	/// </summary>
	public Vector3[] indicatorPos;
	public GameObject indicator;
	public AudioSource buttonSOUND;
	public AudioSource particleSound;
	public AudioSource beltSound;
	public AudioSource chocolateDropSound;
	public ParticleSystem particle;
	public ParticleSystem beltOnParticle;
	public ParticleSystem beltOffParticle;
	public ParticleSystem OnParticle1;
	public ParticleSystem OnParticle2;
	public ParticleSystem OnParticle3;
	public GameObject TextImage;
	public AudioSource textSound;

	/// <summary>
	/// Fill cycle counter starting at 1, raised only by moveLeftChocolateMoveBack; beltUpButton
	/// reads 1, 2 or 3 to choose the belt target, and fillChocolate_1 reads 1 or 2 to choose which
	/// shapes grow.
	/// </summary>
	int step = 1;


	void Start () {
	
		TeldetixAli.ShowAddBanner (TeldetixAli.TeldetixAdPostion.TopCenter);

		// Run as a coroutine because moveBacKText waits two seconds between its two tweens.
		StartCoroutine (moveBacKText ());

		// Points at the belt up button, the only control enabled at start; the ping-pong loop
		// bounces the pointer between its starting y and -1.5 every half second.
		indicator.transform.position = indicatorPos[1];
		iTween.MoveTo(indicator,iTween.Hash("y",-1.5f,"time",0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		//Set Button Enable/Desable Code
		GameObject.Find("belt_up_button").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("belt_up_button").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
		
		// Belt down starts disabled and fully transparent (alpha 0); beltUpButton reveals it and
		// enableBeltOffButton enables it.
		GameObject.Find("belt_down_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("belt_down_button").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);

		//machines on /off buttons
		GameObject.Find("right_machine_on_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("mid_machine_on_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("left_machine_on_button").GetComponent<tk2dButton>().enabled = false;

		// Off buttons stay disabled until their enable callbacks run after the fill; their sprite
		// colors are not changed here.
		GameObject.Find("right_machine_off_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("mid_machine_off_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("left_machine_off_button").GetComponent<tk2dButton>().enabled = false;

		// Covers 21 objects, wheel (0) through wheel (20); GameObject.Find returns null for a
		// missing or inactive name, which would throw here. The animators stay off, so the wheels
		// only turn while the belt moves.
		for (int i=0; i<=20; i++) {
		GameObject.Find ("wheel ("+i+")").GetComponent<Animator> ().enabled = false;
		}
		
	}

	/// <summary>
	/// Drops the text to y 1.4 in 0.5 s, playing textSound when it lands. The 2 s wait is counted
	/// from the start, so the text rests about 1.5 s before it rises to y 5.
	/// </summary>
	IEnumerator moveBacKText() {
		// onComplete is a method name sent to onCompleteTarget, so renaming playTextSound would
		// stop the sound.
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
			// Escape loads the previous scene in build order; for example, from build index 8 it
			// loads index 7.
			Application.LoadLevel(Application.loadedLevel - 1);
		}
	}

	/// <summary>
	/// Starts a belt run: the wheels animate and Lines_Parent slides to a local x chosen by step
	/// over 6 s. On completion it calls enableBeltOffButton for steps 1 and 2, or goButtonEnable
	/// for step 3.
	/// </summary>
	void beltUpButton() {

		beltOnParticle.Play ();
		buttonSOUND.Play ();
		beltSound.Play ();
		indicator.transform.position = indicatorPos [0];
		iTween.MoveTo (indicator, iTween.Hash ("y", -1.51f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		//Button Change
		GameObject.Find("belt_up_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("belt_up_button").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		
		// Belt down becomes visible here but stays disabled until enableBeltOffButton runs, so it
		// cannot be pressed during the run.
		GameObject.Find("belt_down_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("belt_down_button").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);

		// Only one branch matches. With step outside 1 to 3 the belt does not move and no
		// completion fires, although the wheels below still start.
		if (step == 1) {
			iTween.MoveTo (GameObject.Find("Lines_Parent"), iTween.Hash ("x", -0.03f, "time", 6.0f, "easetype", iTween.EaseType.linear,"islocal",true,"onComplete","enableBeltOffButton","onCompleteTarget",gameObject));
		}
		if (step == 2) {
			iTween.MoveTo (GameObject.Find("Lines_Parent"), iTween.Hash ("x", 9.37f, "time", 6.0f, "easetype", iTween.EaseType.linear,"islocal",true,"onComplete","enableBeltOffButton","onCompleteTarget",gameObject));
		}
		if (step == 3) {
			iTween.MoveTo (GameObject.Find("Lines_Parent"), iTween.Hash ("x", 17.43f, "time", 6.0f, "easetype", iTween.EaseType.linear,"islocal",true,"onComplete","goButtonEnable","onCompleteTarget",gameObject));
		}


		// The wheels turn for the length of the belt tween and are stopped by its completion
		// callback.
		for (int i=0; i<=20; i++) {
			GameObject.Find ("wheel ("+i+")").GetComponent<Animator> ().enabled = true;
		}
	}

	/// <summary>
	/// Belt arrival: stops the belt sound and the wheels, then points at and enables belt down.
	/// </summary>
	void enableBeltOffButton() {
		beltSound.Stop ();

		for (int i=0; i<=20; i++) {
			GameObject.Find ("wheel ("+i+")").GetComponent<Animator> ().enabled = false;
		}

		indicator.transform.position = indicatorPos [2];
		iTween.MoveTo (indicator, iTween.Hash ("y", -2.1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		GameObject.Find("belt_down_button").GetComponent<tk2dButton>().enabled = true;
	}

	/// <summary>
	/// Hands control from the belt to the machines by enabling and showing the right machine's on
	/// button.
	/// </summary>
	void beltOffButton() {

		beltOffParticle.Play ();
		GameObject.Find("right_machine_on_button").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("right_machine_on_button").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);

		indicator.transform.position = indicatorPos [3];
		iTween.MoveTo (indicator, iTween.Hash ("y", 2.32f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		//Button Change
		GameObject.Find("belt_down_button").GetComponent<tk2dButton>().enabled = false;
		// Belt up is shown again but stays disabled until enableBeltOnButton runs at the end of
		// the fill cycle.
		GameObject.Find("belt_up_button").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
		GameObject.Find("belt_down_button").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);

	}

	/// <summary>
	/// First of the three on presses. It lowers right_chocolate_droper to local y -0.47 over 3 s,
	/// then enableMidMachineOnButton continues the chain; the mid and left presses repeat this
	/// pattern.
	/// </summary>
	void rightMachineOnButton() {
		buttonSOUND.Play ();
		OnParticle1.Play ();

		indicator.transform.position = indicatorPos [0];
		iTween.MoveTo (indicator, iTween.Hash ("y", -1.53f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));


		//Button Change
		GameObject.Find("right_machine_on_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("right_machine_on_button").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);

		iTween.MoveTo (GameObject.Find("right_chocolate_droper"), iTween.Hash ("y", -0.47f, "time", 3f, "easetype", iTween.EaseType.linear,"islocal",true,"onComplete","enableMidMachineOnButton","onCompleteTarget",gameObject));

	}

	void enableMidMachineOnButton() {
		GameObject.Find("mid_machine_on_button").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("mid_machine_on_button").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);

		indicator.transform.position = indicatorPos [4];
		iTween.MoveTo (indicator, iTween.Hash ("y", 2.33f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}

	void midMachineOnButton() {
		buttonSOUND.Play ();
		OnParticle2.Play ();

		indicator.transform.position = indicatorPos [0];
		iTween.MoveTo (indicator, iTween.Hash ("y", -1.5f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		//Button Change
		GameObject.Find("mid_machine_on_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("mid_machine_on_button").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);

		iTween.MoveTo (GameObject.Find("mid_chocolate_droper"), iTween.Hash ("y", -0.47f, "time", 3f, "easetype", iTween.EaseType.linear,"islocal",true,"onComplete","enableLeftMachineOnButton","onCompleteTarget",gameObject));
	}

	void enableLeftMachineOnButton() {
		GameObject.Find("left_machine_on_button").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("left_machine_on_button").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);

		indicator.transform.position = indicatorPos [5];
		iTween.MoveTo (indicator, iTween.Hash ("y", 2.33f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Last on press; once the left dropper is down, dropChocolate starts the pour.
	/// </summary>
	void leftMachineOnButton() {
		buttonSOUND.Play ();
		OnParticle3.Play ();

		indicator.transform.position = indicatorPos [0];
		iTween.MoveTo (indicator, iTween.Hash ("y", -1.5f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		//Button Change
		GameObject.Find("left_machine_on_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("left_machine_on_button").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);

		iTween.MoveTo (GameObject.Find("left_chocolate_droper"), iTween.Hash ("y", -0.47f, "time", 3f, "easetype", iTween.EaseType.linear,"islocal",true,"onComplete","dropChocolate","onCompleteTarget",gameObject));



	}

	/// <summary>
	/// Moves all three pours to local y 0.21 in parallel over 3 s. Only the right one carries the
	/// callback, which fits because all three share the same duration.
	/// </summary>
	void dropChocolate() {
		chocolateDropSound.Play ();

		iTween.MoveTo (GameObject.Find("left_droping_chocolate"), iTween.Hash ("y", 0.21f, "time", 3f, "easetype", iTween.EaseType.linear,"islocal",true));
		iTween.MoveTo (GameObject.Find("mid_droping_chocolate"), iTween.Hash ("y", 0.21f, "time", 3f, "easetype", iTween.EaseType.linear,"islocal",true));
		iTween.MoveTo (GameObject.Find("right_droping_chocolate"), iTween.Hash ("y", 0.21f, "time", 3f, "easetype", iTween.EaseType.linear,"islocal",true,"onComplete","fillChocolate_1","onCompleteTarget",gameObject));
		
	}

	/// <summary>
	/// Grows this step's filled shapes to their set scales over 3 s. Only the first shape's tween
	/// calls enableRightMachineButton; for a step other than 1 or 2, nothing scales and the chain
	/// stops here.
	/// </summary>
	void fillChocolate_1() {

		if (step == 1) {
		iTween.ScaleTo (GameObject.Find("rabit_filled"), iTween.Hash("x", 0.3845996f,"y", 0.3845996f,"z", 0.3845996f, "time",3f, "easetype", iTween.EaseType.linear,"islocal",true, "onComplete", "enableRightMachineButton", "onCompleteTarget",gameObject));
		iTween.ScaleTo (GameObject.Find("fish_filled"), iTween.Hash("x", 0.2297015f,"y", 0.2297015f,"z", 0.2297015f, "time",3f, "easetype", iTween.EaseType.linear,"islocal",true));
	
		iTween.ScaleTo (GameObject.Find("crocodile_filled"), iTween.Hash("x", 0.4561669f,"y", 0.4561669f,"z", 0.4561669f, "time",3f, "easetype", iTween.EaseType.linear,"islocal",true));
		}

		if (step == 2) {
			iTween.ScaleTo (GameObject.Find("baby_filled"), iTween.Hash("x", 0.3091289f,"y", 0.3091289f,"z", 0.3091289f, "time",3f, "easetype", iTween.EaseType.linear,"islocal",true, "onComplete", "enableRightMachineButton", "onCompleteTarget",gameObject));
			iTween.ScaleTo (GameObject.Find("butterfly_filled"), iTween.Hash("x", 0.35660407f,"y", 0.35660407f,"z", 0.35660407f, "time",3f, "easetype", iTween.EaseType.linear,"islocal",true));
			iTween.ScaleTo (GameObject.Find("heart_filled"), iTween.Hash("x", 0.2127706f,"y", 0.2127706f,"z", 0.2127706f, "time",3f, "easetype", iTween.EaseType.linear,"islocal",true));
		}
	}

	/// <summary>
	/// Starts the retract half of the cycle by enabling the right off button; its sprite color is
	/// left unchanged.
	/// </summary>
	void enableRightMachineButton() {
		indicator.transform.position = indicatorPos [3];
		iTween.MoveTo (indicator, iTween.Hash ("y", 2.321f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		GameObject.Find("right_machine_off_button").GetComponent<tk2dButton>().enabled = true;
	}

	/// <summary>
	/// Raises the right pour to local y 0.96. Then moveRightChocolateMoveBack lifts the dropper to
	/// 1.01 and enables mid off; the mid and left handlers repeat this pattern.
	/// </summary>
	void rightMachineOffButton() {

		// Shows the right on sprite again, hidden since rightMachineOnButton, without enabling its
		// button.
		GameObject.Find("right_machine_on_button").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);

		buttonSOUND.Play ();
		OnParticle1.Play ();

		indicator.transform.position = indicatorPos [0];
		iTween.MoveTo (indicator, iTween.Hash ("y", -1.53f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		//Button Change
		GameObject.Find("right_machine_off_button").GetComponent<tk2dButton>().enabled = false;


		iTween.MoveTo (GameObject.Find("right_droping_chocolate"), iTween.Hash ("y", 0.96f, "time", 3f, "easetype", iTween.EaseType.linear,"islocal",true,"onComplete","moveRightChocolateMoveBack","onCompleteTarget",gameObject));
	}

	void moveRightChocolateMoveBack() {
		iTween.MoveTo (GameObject.Find("right_chocolate_droper"), iTween.Hash ("y", 1.01f, "time", 3f, "easetype", iTween.EaseType.linear,"islocal",true,"onComplete","enableMidMachineButton","onCompleteTarget",gameObject));
	}

	void enableMidMachineButton() {
	
		indicator.transform.position = indicatorPos [4];
		iTween.MoveTo (indicator, iTween.Hash ("y", 2.33f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		GameObject.Find("mid_machine_off_button").GetComponent<tk2dButton>().enabled = true;
	}

	void midMachineOffButton() {

		GameObject.Find("mid_machine_on_button").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
		buttonSOUND.Play ();
		OnParticle2.Play ();

		indicator.transform.position = indicatorPos [0];
		iTween.MoveTo (indicator, iTween.Hash ("y", -1.53f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		//Button Change
		GameObject.Find("mid_machine_off_button").GetComponent<tk2dButton>().enabled = false;

		iTween.MoveTo (GameObject.Find("mid_droping_chocolate"), iTween.Hash ("y", 0.96f, "time", 3f, "easetype", iTween.EaseType.linear,"islocal",true,"onComplete","moveMidChocolateMoveBack","onCompleteTarget",gameObject));
	}

	void moveMidChocolateMoveBack() {
		iTween.MoveTo (GameObject.Find("mid_chocolate_droper"), iTween.Hash ("y", 1.01f, "time", 3f, "easetype", iTween.EaseType.linear,"islocal",true,"onComplete","enableLeftMachineButton","onCompleteTarget",gameObject));
	}

	void enableLeftMachineButton() {
	
		indicator.transform.position = indicatorPos [5];
		iTween.MoveTo (indicator, iTween.Hash ("y", 2.33f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		GameObject.Find("left_machine_off_button").GetComponent<tk2dButton>().enabled = true;
	}

	void leftMachineOffButton() {
		buttonSOUND.Play ();
		OnParticle3.Play ();
	
		GameObject.Find("left_machine_on_button").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
		
		indicator.transform.position = indicatorPos [0];
		iTween.MoveTo (indicator, iTween.Hash ("y", -1.53f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		
		//Button Change
		GameObject.Find("left_machine_off_button").GetComponent<tk2dButton>().enabled = false;
		
		iTween.MoveTo (GameObject.Find("left_droping_chocolate"), iTween.Hash ("y", 0.96f, "time", 3f, "easetype", iTween.EaseType.linear,"islocal",true,"onComplete","moveLeftChocolateMoveBack","onCompleteTarget",gameObject));



	}

	/// <summary>
	/// End of a fill cycle: stops the pour sound and advances step before the belt button returns,
	/// so the next beltUpButton sees the new value. For example, 1 becomes 2 and the belt then
	/// targets x 9.37.
	/// </summary>
	void moveLeftChocolateMoveBack() {

		chocolateDropSound.Stop ();
	
		step++;
		iTween.MoveTo (GameObject.Find("left_chocolate_droper"), iTween.Hash ("y", 1.01f, "time", 3f, "easetype", iTween.EaseType.linear,"islocal",true,"onComplete","enableBeltOnButton","onCompleteTarget",gameObject));
	}

	void enableBeltOnButton() {

		indicator.transform.position = indicatorPos [1];
		iTween.MoveTo (indicator, iTween.Hash ("y", -1.5f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		GameObject.Find("belt_up_button").GetComponent<tk2dButton>().enabled = true;
	}

	/// <summary>
	/// Runs only after the step 3 belt run. It stops the wheels, plays the particles and moves the
	/// go object to x 3.41; no time is given, so iTween's default duration applies.
	/// </summary>
	void goButtonEnable() {
		beltSound.Stop ();

		for (int i=0; i<=20; i++) {
			GameObject.Find ("wheel ("+i+")").GetComponent<Animator> ().enabled = false;
		}

		particle.Play ();
		particleSound.Play ();

		iTween.MoveTo (GameObject.Find ("go"), iTween.Hash("x", 3.41f, "easetype", iTween.EaseType.easeInOutBounce));
	}

	void goButton() {

		buttonSOUND.Play ();

		// SceneNumber is a static field, so the value set here outlives the scene change that
		// follows.
		LoadingScene.SceneNumber = 10;
		SceneManager.LoadScene ("LoadingScene");

	}


}
