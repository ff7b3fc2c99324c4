/*
 * Runs a guided growing scene. Holding a UI button scrolls the "BG" object right until its x
 * reaches 4.7; then a digging animation plays and a seed slides in. Each Go handler snaps one
 * background away and tweens the next one in, and when that tween completes a motor-on button
 * appears. Turning the motor on starts water and grows a tree; turning it off scales that tree's
 * fruit objects and brings in the next Go button. The steps are chained through iTween onComplete
 * callbacks that name methods of this object as strings, so renaming any of those methods breaks
 * the chain. A bouncing indicator is moved to an entry of indicatorPos at each step to point at
 * the next control.
 */
using System;
using UnityEngine;
using System.Collections;
using tk2dRuntime.TileMap;
using UnityEngine.SceneManagement;

public class FristSceneScript : MonoBehaviour {

	/// <summary>
	/// Indexes 0, 1 and 2 are read: 0 after a motor press, 1 when a motor button is ready, and 2 at
	/// the seed. The array therefore needs at least three entries.
	/// </summary>
	public Vector3[] indicatorPos;
	public GameObject indicator ;
	Animator anim ;
	Animator walkingAnim;
	public GameObject DigBoyWalking;
	public GameObject DigBoy;
	public GameObject Background2;
	public GameObject Background3;
	public GameObject Background4;
	public GameObject Dig ;
	public GameObject Seed ;
	public GameObject largeAppleTree;

	public GameObject Background;
	public GameObject BananaTree;
	public GameObject BananaTreeWithFruit;


	public GameObject strawberryTree;
	public GameObject GoButtonobj ;
	public GameObject Go2Button ;
	public GameObject Go3Button ;
	public GameObject Go4Button ;
	public GameObject onButtonObj ;
	public GameObject  offButton ;

	public GameObject onButton2 ;
	public GameObject  offButton2 ;

	public GameObject onButton3 ;
	public GameObject  offButton3 ;


	public bool moveFirstBackGround;
	public GameObject Water;

	public GameObject TextImage;
	public bool flag;
	public ParticleSystem tree;
	/// <summary>
	/// Guards the arrival at the dig spot in Update so that the digging coroutine starts only once.
	/// </summary>
	private bool flag2 = true;
	private bool flag3 = true;
	public bool check;
	/// <summary>
	/// The x position written into "BG" each frame while check is set. From -4.8 at 1.2 units per
	/// second, it takes about (4.7 + 4.8) / 1.2 ≈ 7.9 seconds of holding to pass 4.7, where growth
	/// stops.
	/// </summary>
	private float a=-4.8f;
	public UnityEngine.UI.Button UiNextButton;
	public ParticleSystem buttonParticle;
	public ParticleSystem buttonParticle_2;
	public ParticleSystem sceneParticle;
	public AudioSource buttonSound;
	public AudioSource textSound;
	public AudioSource particleSound;
	public AudioSource digingSound;
	public AudioSource moveButtonSound;
	public AudioSource waterSound;
	public AudioSource walkingSOund;
	public ParticleSystem pipeWater;
	/// <summary>
	/// The off buttons are kept in the scene but made fully transparent and have their tk2dButton
	/// disabled, so they can be revealed later by changing alpha alone. onButton3 is left active
	/// here, unlike the other on buttons, but it cannot be pressed until setter3 enables it.
	/// </summary>
	void Start () {

		GameManager.Instance.FruitNumber = 1;
	StartCoroutine (moveBacKText());
		indicator.transform.position = indicatorPos[0];
		// The pingPong loop keeps the indicator bouncing between its set position and y -1.63
		// until another MoveTo on it replaces this motion.
		iTween.MoveTo (indicator,iTween.Hash("y",-1.63f , "time",0.5f , "easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		onButtonObj.GetComponent<tk2dButton> ().enabled = false;

	
	
		offButton.GetComponent<tk2dButton> ().enabled = false;
		offButton.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1,0);

		onButton2.GetComponent<tk2dButton> ().enabled = false;

	
		offButton2.GetComponent<tk2dButton> ().enabled = false;
		offButton2.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1,0);

		onButton3.GetComponent<tk2dButton> ().enabled = false;

	
		offButton3.GetComponent<tk2dButton> ().enabled = false;
		offButton3.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1,0);
		Background3.gameObject.SetActive (false);
		Background4.gameObject.SetActive (false);
		GoButtonobj.gameObject.SetActive (false);
		onButtonObj.gameObject.SetActive (false);
		Go2Button.gameObject.SetActive (false);
		Go3Button.gameObject.SetActive (false);
		Go4Button.gameObject.SetActive (false);
		onButton2.gameObject.SetActive (false);
		onButton3.gameObject.SetActive (true);
		offButton2.SetActive (false);
		offButton3.SetActive (false);
		Water.gameObject.SetActive (false);
		anim = DigBoy.GetComponent<Animator> ();
		walkingAnim =DigBoyWalking.GetComponent<Animator>();

		Dig.gameObject.SetActive (false);
		Seed.gameObject.SetActive (false);
		BananaTreeWithFruit.gameObject.SetActive (false);
		DigBoy.gameObject.SetActive(false);
		DigBoyWalking.gameObject.SetActive (true);

	}
	/// <summary>
	/// Drops the text image to y 1.4, plays its sound through the onComplete callback, holds it for
	/// two seconds, then moves it up to y 5.
	/// </summary>
	IEnumerator moveBacKText ()
	{
		iTween.MoveTo (TextImage, iTween.Hash ("y",1.4f, "time",0.5f, "easetype" ,iTween.EaseType.easeInBounce , "onComplete" , "playTextSound" , "onCompleteTarget" , this.gameObject));
	yield	return new WaitForSeconds (2);

		iTween.MoveTo (TextImage, iTween.Hash (	"y", 5f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce));

	}
	void  playTextSound (){
		textSound.Play ();

	}
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Loads the scene at the build index just before the current one.
			Application.LoadLevel(Application.loadedLevel-1);
		}
		// moveFirstBackGround is public and is never set true inside this class. When it is, the
		// first Go button appears and the flag is cleared at once, so the tween is started only
		// one time.
		if (moveFirstBackGround == true) {
			GoButtonobj.gameObject.SetActive (true);
			iTween.MoveTo (GoButtonobj, iTween.Hash ( "x",-3.32f, "easetype" ,iTween.EaseType.easeInOutBounce  ));
			moveFirstBackGround = false;
			UiNextButton.gameObject.SetActive (false);
		}
		// check is held true between NextButtonPressed and NextButtonLeft. "BG" is placed at a
		// before a is advanced, so the object trails a by one frame.
		if (check == true) {
			
			GameObject.Find ("BG").transform.position = new Vector3 (a,0, 0);
			if(a<4.7f)
			{a = a + 1.2f * Time.deltaTime;
			}
			walkingAnim.enabled =true;
		} else {
			walkingAnim.enabled = false;
		
			// This runs on every frame in which the button is not held.
			print ("Not Pressed");

		}
		// Becomes true on the first frame after "BG" reaches 4.7. The walking figure is then
		// swapped for the digging one, and flag2 keeps this from repeating.
		if (GameObject.Find ("BG").transform.position.x >= 4.7f && flag2 == true) {
			DigBoyWalking.gameObject.SetActive(false);
			DigBoy.gameObject.SetActive (true);
				abc();

				
			flag2 = false;
		}
	}
	/// <summary>
	/// Public entry point for the dig sequence. Within this class it is called only from Update,
	/// behind flag2.
	/// </summary>
	public void abc(){
		StartCoroutine (stopeAnimation());
	}
	void waterFalse(){

	}
	/// <summary>
	/// Plays the dig sound and animations for two seconds, then stops both animators and slides the
	/// seed in. The seed tween's completion moves the indicator to the seed.
	/// </summary>
	IEnumerator stopeAnimation(){
		digingSound.Play ();
		anim.enabled = true;
		Dig.gameObject.SetActive (true);
		yield return new WaitForSeconds (2);
		digingSound.Stop ();
		Dig.GetComponent<Animator> ().enabled = false;
		anim.enabled = false;
		Seed.gameObject.SetActive (true);
		iTween.MoveTo (Seed, iTween.Hash ("x",-1.77f , "easetype" ,iTween.EaseType.easeInOutBounce  , "onComplete", "showSeedIndicator", "onCompleteTarget", this.gameObject ));

		moveButtonSound.Play ();


	}
	void showSeedIndicator(){
		indicator.transform.position = indicatorPos[2];
		iTween.MoveTo (indicator,iTween.Hash("y",-2.059f ,"x",-0.393f , "time",0.8f , "easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

	}
	/// <summary>
	/// A time of 0 makes "BG" jump to x 14.5 at once. Its completion then starts
	/// BackgroundSecondPartMove, which tweens Background2 in over five seconds and ends in setter.
	/// </summary>
	void GoButton ()
	{
		buttonSound.Play ();
		Dig.gameObject.SetActive (false);
		Seed.gameObject.SetActive (false);
		DigBoy.SetActive (false);
		iTween.MoveTo (GameObject.Find ("BG"), iTween.Hash ("x",14.5f , "time" ,0f, "easetype" ,iTween.EaseType.linear , "onComplete", "BackgroundSecondPartMove", "onCompleteTarget", this.gameObject ));
	}
	/// <summary>
	/// Water is hidden here so that setter2 can show it again reset to zero width.
	/// </summary>
	void Go2ButtonFunc ()
	{
		buttonSound.Play ();	
		Water.gameObject.SetActive (false);
		Background3.gameObject.SetActive (true);
		iTween.MoveTo (Background2, iTween.Hash ("x",14.5f , "time" ,0f, "easetype" ,iTween.EaseType.linear , "onComplete", "BackgroundThirdPartMove", "onCompleteTarget", this.gameObject  ));
	}
	void Go3ButtonFunc ()
	{
		buttonSound.Play ();
		Water.gameObject.SetActive (false);
		Background4.gameObject.SetActive (true);

		iTween.MoveTo (Background3, iTween.Hash ("x",14.5f , "time" ,0f, "easetype" ,iTween.EaseType.linear ,			"onComplete", "BackgroundFourPartMove", "onCompleteTarget", this.gameObject  ));
	}
	void BackgroundSecondPartMove ()
	{
		iTween.MoveTo (GoButtonobj, iTween.Hash ( "x",-7f, "easetype" ,iTween.EaseType.easeInOutBounce));
		iTween.MoveTo (Background2, iTween.Hash ("x",4.8f , "time" ,5f, "easetype" ,iTween.EaseType.linear , "onComplete", "setter", "onCompleteTarget", this.gameObject  ));

	}
	void BackgroundThirdPartMove ()
	{
		iTween.MoveTo (Go2Button, iTween.Hash ( "x",-7f, "easetype" ,iTween.EaseType.easeInOutBounce));
		iTween.MoveTo (Background3, iTween.Hash ("x",4.8f , "time" ,5f, "easetype" ,iTween.EaseType.linear , "onComplete", "setter2", "onCompleteTarget", this.gameObject  ));

	}
	void BackgroundFourPartMove ()
	{
		iTween.MoveTo (Go3Button, iTween.Hash ( "x",-7f, "easetype" ,iTween.EaseType.easeInOutBounce));
		iTween.MoveTo (Background4, iTween.Hash ("x",4.8f , "time" ,5f, "easetype" ,iTween.EaseType.linear ,
			"onComplete", "setter3", "onCompleteTarget", this.gameObject));

	}
	/// <summary>
	/// In this first round Water keeps the position and scale it has in the scene. setter2 and
	/// setter3 reset both before showing it. The on button is made pressable while it is still
	/// tweening in.
	/// </summary>
	void setter ()
	{
		Water.gameObject.SetActive (true);

		onButtonObj.gameObject.SetActive (true);
		iTween.MoveTo (onButtonObj, iTween.Hash ( "x",-3.94f, "easetype" ,iTween.EaseType.easeInOutBounce ,
			"onComplete", "showOnButtonIndicator", "onCompleteTarget", this.gameObject));
		moveButtonSound.Play ();
		onButtonObj.GetComponent<tk2dButton> ().enabled = true;


	}
	void setter2 ()
	{
		Water.gameObject.SetActive (true);
		Water.transform.position = new Vector3 (-0.3f, -2.37f, 0);
		// An x scale of 0 lets the later ScaleTo to x 2.2 grow the pool out from nothing.
		Water.transform.localScale = new Vector3 (0, 0.1f, 0.1f);
		onButton2.gameObject.SetActive (true);
		moveButtonSound.Play ();

		onButton2.GetComponent<tk2dButton> ().enabled = true;
		iTween.MoveTo (onButton2, iTween.Hash ( "x",-3.94f, "easetype" ,iTween.EaseType.easeInOutBounce ,
			"onComplete", "showOnButtonIndicator", "onCompleteTarget", this.gameObject));

	}

	void setter3 ()
	{
		Water.gameObject.SetActive (true);
		Water.transform.position = new Vector3 (-0.3f, -2.37f, 0);
		Water.transform.localScale = new Vector3 (0, 0.1f, 0.1f);
		onButton3.gameObject.SetActive (true);
		moveButtonSound.Play ();
		onButton3.GetComponent<tk2dButton> ().enabled = true;
		iTween.MoveTo (onButton3, iTween.Hash ( "x",-3.94f, "easetype" ,iTween.EaseType.easeInOutBounce ,
			"onComplete", "showOnButtonIndicator", "onCompleteTarget", this.gameObject ));
	}
	void showOnButtonIndicator() {
		indicator.transform.position=indicatorPos[1];
		iTween.MoveTo(indicator,iTween.Hash("y",-1.54f , "time",0.5f , "easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

	}
	public void NextButtonPressed ()
	{
		buttonSound.Play ();
		buttonParticle_2.Play ();
		walkingSOund.Play ();
		check = true;
	}
	public void NextButtonLeft ()
	{
		walkingSOund.Stop ();
		check = false;
			
	}
	/// <summary>
	/// Swaps the on and off visuals by alpha only. The off button's tk2dButton stays disabled until
	/// the 10-second tree tween completes and calls enableMotorOffButton. The Water tween runs for
	/// the same 10 seconds and ends in waterFalse, which does nothing.
	/// </summary>
	void MotorOnButton ()
	{
		buttonSound.Play ();
		buttonParticle.Play ();	
		waterSound.Play ();
		pipeWater.Play ();
		indicator.transform.position = indicatorPos[0];
		iTween.MoveTo (indicator,iTween.Hash("y",-1.641f , "time",0.5f , "easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		onButtonObj.GetComponent<tk2dButton> ().enabled = false;
		onButtonObj.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		offButton.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);

		// The scale and the move to y -0.2 run at the same time over the same 10 seconds.
		iTween.ScaleTo (largeAppleTree, iTween.Hash ("x",0.3f , "y",0.3f ,"z" ,0.3f,"time" ,10f,"easetype" ,iTween.EaseType.linear,
			"onComplete", "enableMotorOffButton", "onCompleteTarget", this.gameObject  ));
		iTween.MoveTo (largeAppleTree, iTween.Hash ( "y",-0.2f,  "time" ,10f, "easetype" ,iTween.EaseType.linear ));
		iTween.ScaleTo (Water, iTween.Hash ("x",2.2 , "y",0.5f ,"z" ,0.4f,"time" ,10f,"easetype" ,iTween.EaseType.linear,"onComplete","waterFalse","onCompleteTarget", this.gameObject));

	}
	void enableMotorOffButton ()
	{
		offButton.GetComponent<tk2dButton> ().enabled = true;
		indicator.transform.position = indicatorPos[1];
		iTween.MoveTo (indicator,iTween.Hash("y",-1.543f , "time",0.5f , "easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}
	void MotorOffButton ()
	{
		pipeWater.Stop ();
		buttonSound.Play ();
		buttonParticle.Play ();
		waterSound.Stop ();
		indicator.transform.position = indicatorPos[0];
		iTween.MoveTo (indicator,iTween.Hash("y",-2.54f , "time",0.5f , "easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		offButton.GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo (offButton,iTween.Hash ("x",-7f , "easetype" ,iTween.EaseType.easeInOutBounce));
		// Finds apple1 to apple13 by exact name; GameObject.Find only returns active objects.
		// Every one of these tweens carries the same onComplete, so GoButtonFunctionEnable is
		// called once per tween when they finish together after five seconds.
		for(int i=1;i<=13;i++){

			iTween.ScaleTo (GameObject.Find ("apple"+i), iTween.Hash ("x",0.006899521f , "y",0.006899521f ,"z" ,0.006899521f,"time" ,5f,"easetype" ,iTween.EaseType.linear,"onComplete", "GoButtonFunctionEnable", "onCompleteTarget", this.gameObject));
		}}
	void MotorOnButton2 ()
	{
		pipeWater.Play ();
		buttonSound.Play ();	
		buttonParticle.Play ();
		// offButton2 was deactivated in Start, so it has to be activated here before its alpha is
		// raised. offButton was never deactivated and needs no such step.
		offButton2.SetActive (true);
		waterSound.Play ();
		indicator.transform.position = indicatorPos[0];
		iTween.MoveTo (indicator,iTween.Hash("y",-1.74f , "time",0.5f , "easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		onButton2.GetComponent<tk2dButton> ().enabled = false;
		onButton2.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1,0);
		offButton2.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1,1);
		iTween.ScaleTo (BananaTree, iTween.Hash ("x",1f , "y",1f ,"z" ,1f,"time" ,10f,"easetype" ,iTween.EaseType.linear , 	"onComplete", "enableMotorOffButton2", "onCompleteTarget", this.gameObject ));
		iTween.MoveTo (BananaTree, iTween.Hash ( "y",0.18f,  "time" ,10f, "easetype" ,iTween.EaseType.linear ));
		iTween.ScaleTo (Water, iTween.Hash ("x",2.2 , "y",0.5f ,"z" ,0.4f,"time" ,10f,"easetype" ,iTween.EaseType.linear,"onComplete","waterFalse","onCompleteTarget", this.gameObject));
	}
	void enableMotorOffButton2 ()
	{
		offButton2.GetComponent<tk2dButton> ().enabled = true;
		indicator.transform.position = indicatorPos[1];
		iTween.MoveTo (indicator,iTween.Hash("y",-1.51f , "time",0.5f , "easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}
	void MotorOffButton2 ()
	{
		pipeWater.Stop ();
		buttonSound.Play ();
		buttonParticle.Play ();
		waterSound.Stop ();
		indicator.transform.position = indicatorPos[0];
		iTween.MoveTo (indicator,iTween.Hash("y",-1.84f , "time",0.5f , "easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		offButton2.GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo (offButton2,iTween.Hash ("x",-7f , "easetype" ,iTween.EaseType.easeInOutBounce ));
		// Scales banana1 and banana2 to 1. Each tween calls GoButtonFunctionEnable2 on completion.
		for(int i=1;i<=2;i++){
			iTween.ScaleTo (GameObject.Find ("banana"+i), iTween.Hash ("x",1 , "y",1 ,"z" ,1,"time" ,5f,"easetype" ,iTween.EaseType.linear,"onComplete", "GoButtonFunctionEnable2", "onCompleteTarget", this.gameObject ));
		}
	}
	void MotorOnButton3 ()
	{
		buttonSound.Play ();
		buttonParticle.Play ();
		offButton3.SetActive (true);
		waterSound.Play ();
		pipeWater.Play ();
		indicator.transform.position = indicatorPos[0];
		iTween.MoveTo (indicator,iTween.Hash("y",-1.84f , "time",0.5f , "easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		onButton3.GetComponent<tk2dButton> ().enabled = false;
		onButton3.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1,0);
		offButton3.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1,1);
		// The strawberry tree is only scaled, not moved, and over 12 seconds. The 10-second Water
		// tween therefore finishes before the off button is enabled.
		iTween.ScaleTo (strawberryTree, iTween.Hash ("x",0.3f , "y",0.3f ,"z" ,0.3f,"time" ,12f,"easetype" ,iTween.EaseType.linear , "onComplete", "enableMotorOffButton3", "onCompleteTarget", this.gameObject ));
		iTween.ScaleTo (Water, iTween.Hash ("x",2.2 , "y",0.5f ,"z" ,0.4f,"time" ,10f,"easetype" ,iTween.EaseType.linear,"onComplete","waterFalse","onCompleteTarget", this.gameObject));
	}
	void enableMotorOffButton3 ()
	{
		// Unlike the other two enable methods, this one also plays the button sound.
		buttonSound.Play ();
		offButton3.GetComponent<tk2dButton> ().enabled = true;
		indicator.transform.position = indicatorPos[1];
		iTween.MoveTo (indicator,iTween.Hash("y",-1.5436f , "time",0.5f , "easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}
	void MotorOffButton3 ()
	{
		buttonSound.Play ();
		buttonParticle.Play ();
		waterSound.Stop ();
		pipeWater.Stop ();
		indicator.transform.position = indicatorPos[0];
		iTween.MoveTo (indicator,iTween.Hash("y",-1.894f , "time",0.5f , "easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		offButton3.GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo (offButton3,iTween.Hash ("x",-7f , "easetype" ,iTween.EaseType.easeInOutBounce ));
		// Same pattern as the apples, with strawberry1 to strawberry8 each calling
		// GoButtonFunctionEnable3 on completion.
		for(int i=1;i<=8;i++){

			iTween.ScaleTo (GameObject.Find ("strawberry"+i), iTween.Hash ("x",0.00907256f , "y",0.00907256f ,"z" ,0.00907256f,"time" ,5f,"easetype" ,iTween.EaseType.linear,"onComplete", "GoButtonFunctionEnable3", "onCompleteTarget", this.gameObject));
		}}
	/// <summary>
	/// Go2Button is brought to x -3.32, where the first Go button stood before
	/// BackgroundSecondPartMove moved it off to x -7.
	/// </summary>
	void GoButtonFunctionEnable ()
	{
		sceneParticle.Play ();
		particleSound.Play ();
		Go2Button.SetActive (true);
		iTween.MoveTo (Go2Button,iTween.Hash ( "x",-3.32f, "easetype" ,iTween.EaseType.easeInOutBounce ));
	}
	void GoButtonFunctionEnable2 ()
	{
		sceneParticle.Play ();
		particleSound.Play ();
		Go3Button.SetActive (true);
		iTween.MoveTo (Go3Button,iTween.Hash ( "x",-3.32f, "easetype" ,iTween.EaseType.easeInOutBounce ));
	}
	/// <summary>
	/// Go4Button is revealed here, but no handler for it exists in this class.
	/// </summary>
	void GoButtonFunctionEnable3 ()
	{
		sceneParticle.Play ();
		particleSound.Play ();
		Go4Button.SetActive (true);
		iTween.MoveTo (Go4Button,iTween.Hash ( "x",-3.32f, "easetype" ,iTween.EaseType.easeInOutBounce ));
	}
	/// <summary>
	/// Writes 2 into the static LoadingScene.SceneNumber and then loads the scene named
	/// LoadingScene in Single mode, which unloads all open scenes. This method is not called from
	/// within this class.
	/// </summary>
	void nextScene (){
		LoadingScene.SceneNumber=2;
		SceneManager.LoadScene ("LoadingScene",LoadSceneMode.Single);


	}
}
