/*
 * Runs a step-by-step packing sequence driven by button callbacks. A conveyor (Lines_Parent) is
 * moved along by iTween, and the completion of each tween enables the next button. For each of six
 * shapes the order is: belt up, belt down, first machine on, first machine off, belt up, belt
 * down, second machine on, second machine off. Two fields track progress: shapeNo says which shape
 * is being handled, and step says which half of its sequence is running. A bobbing indicator is
 * moved to an entry of indicatorPos to point at whichever button is active. When the seventh belt
 * move finishes, the go button appears.
 */
using UnityEngine;
using System.Collections;

public class Scene13 : MonoBehaviour {

	/// <summary>
	/// Indexed 0 to 4, so it needs at least five entries. Entry 1 is set whenever belt_up_button
	/// becomes active and 2 when belt_down_button does. Entry 3 goes with on_button_1 and
	/// off_button_1, entry 4 with on_button_2 and off_button_2, and entry 0 is used while the belt
	/// or a machine is running.
	/// </summary>
	public Vector3[] indicatorPos;
	public GameObject indicator;
	public GameObject TextImage;
	public AudioSource textSound;
	public AudioSource buttonSound;
	public AudioSource particleSound;
	public AudioSource beltOnSound;
	public AudioSource machineSound;
	public AudioSource machineSound2;
	public ParticleSystem particle;
	public ParticleSystem particle1;
	public ParticleSystem particle2;
	public ParticleSystem particle3;
	public ParticleSystem particle4;
	public ParticleSystem particle5;
	/// <summary>
	/// Either 1 or 2. It picks which of a shape's two belt stops beltUpButton targets and which
	/// machine's on button beltOffButton reveals. throwMachineOffButton sets it to 2 and
	/// packingMachineOffButton resets it to 1.
	/// </summary>
	int step=1;
	/// <summary>
	/// Starts at 1 and rises by one each time packingMachineOffButton runs. Values 1 to 6 pick the
	/// shape objects, the pack and cover numbers, and the belt targets. At 7 the belt goes to its
	/// last stop and the go button appears; no branch handles values above 7.
	/// </summary>
	int shapeNo =1;
	/// <summary>
	/// Cleared the first time the skip tween starts in Update, so that tween is not restarted on
	/// every later frame.
	/// </summary>
	bool flag = true;

	/// <summary>
	/// Puts the scene in its first state: only belt_up_button is usable and visible, and the wheel,
	/// fan and Handle animators are paused until their machines start.
	/// </summary>
	void Start () {
		StartCoroutine(moveBacKText());
		indicator.transform.position = indicatorPos[1];
		// With pingPong looping, the indicator keeps moving between the y it was placed at and
		// -1.5, taking 0.5 s each way.
		iTween.MoveTo(indicator,iTween.Hash("y",-1.5f,"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

		// The loop covers i = 0 through 20, so objects named wheel (0) through wheel (20) must all
		// exist. GameObject.Find returns null for a missing name, and the GetComponent call would
		// then throw.
		for (int i=0;i<=20;i=i+1) {
			GameObject.Find("wheel ("+i+")").GetComponent<Animator>().enabled =false;
		}
		GameObject.Find("belt_up_button").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("belt_up_button").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
		GameObject.Find("on_button_1").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("off_button_1").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("on_button_2").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("off_button_2").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("belt_down_button").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("belt_down_button").GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
		GameObject.Find("fan").GetComponent<Animator>().enabled=false;
		GameObject.Find("Handle").GetComponent<Animator>().enabled=false;
	}

	/// <summary>
	/// The text drops to y 1.4 in 0.5 s and the sound plays when it arrives. It then stays until 2
	/// s after the start, and finally moves up to y 5.
	/// </summary>
	IEnumerator moveBacKText(){
		// iTween delivers onComplete by sending the method name as a message to onCompleteTarget,
		// so playTextSound has to keep exactly that name. The same applies to every callback
		// string in this class.
		iTween.MoveTo(TextImage,iTween.Hash("y",1.4f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce,"onComplete","playTextSound","onCompleteTarget",this.gameObject));
		yield return new WaitForSeconds(2f);
		iTween.MoveTo(TextImage,iTween.Hash("y",5,"time",0.5f,"easetype",iTween.EaseType.easeInBounce));
	}

	void playTextSound(){
		textSound.Play();
	}

	void Update()
	{

			if(Input.GetKeyDown (KeyCode.Escape))
			{
				// Escape loads the scene whose build index is one below the current one.
				Application.LoadLevel(Application.loadedLevel - 1);
			}
			// Once shapeNo reaches 4, meaning three shapes have been packed, the skip button
			// slides in to x 3.41, and this happens only once.
			if(flag&&(shapeNo>=4))
			 {
				iTween.MoveTo (GameObject.Find ("skip"), iTween.Hash ("x", 3.41f, "easetype", iTween.EaseType.easeInOutBounce));
				flag=false;
			}

	}

	/// <summary>
	/// Starts the belt: the sound, the particles and all 21 wheel animators. It then moves
	/// Lines_Parent to a stop chosen by shapeNo and step. Every move is linear and takes 4 s, and
	/// its completion calls enableBeltOffButton, or goButtonEnable when shapeNo is 7.
	/// </summary>
	void beltUpButton(){
		buttonSound.Play();
		beltOnSound.Play();
		particle1.Play();
		indicator.transform.position = indicatorPos[0];
		iTween.MoveTo(indicator,iTween.Hash("y",-1.52f,"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

		for (int i=0;i<=20;i=i+1) {
			GameObject.Find("wheel ("+i+")").GetComponent<Animator>().enabled =true;
		}
		GameObject.Find("belt_up_button").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("belt_up_button").GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
		GameObject.Find("belt_down_button").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("belt_down_button").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);

		// Each shape has two local-x stops. For example, shape 1 goes to -4.25 at step 1, then to
		// -0.49 at step 2, which is 3.76 further. Shape 2 then starts at 5, which is 5.49 beyond
		// that.
		if(shapeNo==1){
			if(step==1){
				iTween.MoveTo(GameObject.Find("Lines_Parent"),iTween.Hash("x",-4.25f,"time",4f,"easetype",iTween.EaseType.linear,"islocal",true,"onComplete","enableBeltOffButton","onCompleteTarget",this.gameObject));
			}
			if(step==2){
				iTween.MoveTo(GameObject.Find("Lines_Parent"),iTween.Hash("x",-0.49f,"time",4f,"easetype",iTween.EaseType.linear,"islocal",true,"onComplete","enableBeltOffButton","onCompleteTarget",this.gameObject));
			}
		}
		if(shapeNo==2){
			if(step==1){
				iTween.MoveTo(GameObject.Find("Lines_Parent"),iTween.Hash("x",5f,"time",4f,"easetype",iTween.EaseType.linear,"islocal",true,"onComplete","enableBeltOffButton","onCompleteTarget",this.gameObject));

			}
			if(step==2){
				iTween.MoveTo(GameObject.Find("Lines_Parent"),iTween.Hash("x",8.82f,"time",4f,"easetype",iTween.EaseType.linear,"islocal",true,"onComplete","enableBeltOffButton","onCompleteTarget",this.gameObject));

			}

		}
		if(shapeNo==3){
			if(step==1){
				iTween.MoveTo(GameObject.Find("Lines_Parent"),iTween.Hash("x",14.32f,"time",4f,"easetype",iTween.EaseType.linear,"islocal",true,"onComplete","enableBeltOffButton","onCompleteTarget",this.gameObject));

			}
			if(step==2){
				iTween.MoveTo(GameObject.Find("Lines_Parent"),iTween.Hash("x",18.1f,"time",4f,"easetype",iTween.EaseType.linear,"islocal",true,"onComplete","enableBeltOffButton","onCompleteTarget",this.gameObject));

			}

		}
		if(shapeNo==4){
			if(step==1){
				iTween.MoveTo(GameObject.Find("Lines_Parent"),iTween.Hash("x",23.66f,"time",4f,"easetype",iTween.EaseType.linear,"islocal",true,"onComplete","enableBeltOffButton","onCompleteTarget",this.gameObject));

			}
			if(step==2){
				iTween.MoveTo(GameObject.Find("Lines_Parent"),iTween.Hash("x",27.47f,"time",4f,"easetype",iTween.EaseType.linear,"islocal",true,"onComplete","enableBeltOffButton","onCompleteTarget",this.gameObject));

			}

		}
		if(shapeNo==5){
			if(step==1){
				iTween.MoveTo(GameObject.Find("Lines_Parent"),iTween.Hash("x",33f,"time",4f,"easetype",iTween.EaseType.linear,"islocal",true,"onComplete","enableBeltOffButton","onCompleteTarget",this.gameObject));

			}
			if(step==2){
				iTween.MoveTo(GameObject.Find("Lines_Parent"),iTween.Hash("x",36.8f,"time",4f,"easetype",iTween.EaseType.linear,"islocal",true,"onComplete","enableBeltOffButton","onCompleteTarget",this.gameObject));

			}

		}
		if(shapeNo==6){
			if(step==1){
				iTween.MoveTo(GameObject.Find("Lines_Parent"),iTween.Hash("x",42.4f,"time",4f,"easetype",iTween.EaseType.linear,"islocal",true,"onComplete","enableBeltOffButton","onCompleteTarget",this.gameObject));

			}
			if(step==2){
				iTween.MoveTo(GameObject.Find("Lines_Parent"),iTween.Hash("x",46.2f,"time",4f,"easetype",iTween.EaseType.linear,"islocal",true,"onComplete","enableBeltOffButton","onCompleteTarget",this.gameObject));

			}
		}
		// step is not checked here. This last move hands control to goButtonEnable instead of
		// enableBeltOffButton.
		if(shapeNo==7){
			iTween.MoveTo(GameObject.Find("Lines_Parent"),iTween.Hash("x",51.8f,"time",4f,"easetype",iTween.EaseType.linear,"islocal",true,"onComplete","goButtonEnable","onCompleteTarget",this.gameObject));
		}
	}

	/// <summary>
	/// Runs when a belt tween finishes. It stops the belt sound and the wheels, points the
	/// indicator at belt_down_button and makes that button clickable.
	/// </summary>
	void enableBeltOffButton(){

		beltOnSound.Stop();
		for (int i=0;i<=20;i=i+1) {
			GameObject.Find("wheel ("+i+")").GetComponent<Animator>().enabled =false;
		}
		indicator.transform.position = indicatorPos[2];
		iTween.MoveTo(indicator,iTween.Hash("y",-2.1f,"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		GameObject.Find("belt_down_button").GetComponent<tk2dButton>().enabled=true;
	}

	/// <summary>
	/// At step 1 this reveals the first machine's on button, and at step 2 the second machine's.
	/// Either way it disables belt_down_button and hides it by setting its alpha to 0, and it makes
	/// belt_up_button visible again without enabling it.
	/// </summary>
	void beltOffButton(){
		buttonSound.Play();
		particle2.Play();
		if(step==1){
			indicator.transform.position = indicatorPos[3];
			iTween.MoveTo(indicator,iTween.Hash("y",3f,"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			GameObject.Find("on_button_1").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("on_button_1").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
		}
		if(step==2){
			indicator.transform.position = indicatorPos[4];
			iTween.MoveTo(indicator,iTween.Hash("y",2.47f,"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			GameObject.Find("on_button_2").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find("on_button_2").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
		}
		GameObject.Find("belt_down_button").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("belt_up_button").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
		GameObject.Find("belt_down_button").GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
	}

	/// <summary>
	/// Starts the fan and drops the current shape's three pieces: piece (0) and piece (1) fall to y
	/// -0.96, and piece (2) falls lower, to -1.53. on_button_1 is disabled and hidden so it cannot
	/// be clicked again while this runs.
	/// </summary>
	void throwMachineOnButton(){
		buttonSound.Play();
		particle3.Play();
		machineSound.Play();
		GameObject.Find("fan").GetComponent<Animator>().enabled=true;
		indicator.transform.position = indicatorPos[0];
		iTween.MoveTo(indicator,iTween.Hash("y",-1.521f,"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		GameObject.Find("on_button_1").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("on_button_1").GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
		if(shapeNo==1){
			// Piece (0) takes 2.5 s while the others take 2 s. Putting the callback on this tween
			// means it fires only after all three pieces have landed.
			iTween.MoveTo(GameObject.Find("rabit_1 (0)"),iTween.Hash("y",-0.96f,"time",2.5f,"easetype",iTween.EaseType.linear,"onComplete","enableThrowMachineOffButton","onCompleteTarget",this.gameObject));
			iTween.MoveTo(GameObject.Find("rabit_1 (1)"),iTween.Hash("y",-0.96f,"time",2f,"easetype",iTween.EaseType.linear));

			iTween.MoveTo(GameObject.Find("rabit_1 (2)"),iTween.Hash("y",-1.53f,"time",2f,"easetype",iTween.EaseType.linear));
		}
		if(shapeNo==2){

			iTween.MoveTo(GameObject.Find("fish (0)"),iTween.Hash("y",-0.96f,"time",2.5f,"easetype",iTween.EaseType.linear,"onComplete","enableThrowMachineOffButton","onCompleteTarget",this.gameObject));
			iTween.MoveTo(GameObject.Find("fish (1)"),iTween.Hash("y",-0.96f,"time",2f,"easetype",iTween.EaseType.linear));

			iTween.MoveTo(GameObject.Find("fish (2)"),iTween.Hash("y",-1.53f,"time",2f,"easetype",iTween.EaseType.linear));
		}
		if(shapeNo==3){
			iTween.MoveTo(GameObject.Find("crocodile (0)"),iTween.Hash("y",-0.96f,"time",2.5f,"easetype",iTween.EaseType.linear,"onComplete","enableThrowMachineOffButton","onCompleteTarget",this.gameObject));
			iTween.MoveTo(GameObject.Find("crocodile (1)"),iTween.Hash("y",-0.96f,"time",2f,"easetype",iTween.EaseType.linear));

			iTween.MoveTo(GameObject.Find("crocodile (2)"),iTween.Hash("y",-1.53f,"time",2f,"easetype",iTween.EaseType.linear));
		}
		if(shapeNo==4){
			iTween.MoveTo(GameObject.Find("baby (0)"),iTween.Hash("y",-0.96f,"time",2.5f,"easetype",iTween.EaseType.linear,"onComplete","enableThrowMachineOffButton","onCompleteTarget",this.gameObject));
			iTween.MoveTo(GameObject.Find("baby (1)"),iTween.Hash("y",-0.96f,"time",2f,"easetype",iTween.EaseType.linear));

			iTween.MoveTo(GameObject.Find("baby (2)"),iTween.Hash("y",-1.53f,"time",2f,"easetype",iTween.EaseType.linear));
		}
		if(shapeNo==5){
			iTween.MoveTo(GameObject.Find("butterfly (0)"),iTween.Hash("y",-0.96f,"time",2.5f,"easetype",iTween.EaseType.linear,"onComplete","enableThrowMachineOffButton","onCompleteTarget",this.gameObject));
			iTween.MoveTo(GameObject.Find("butterfly (1)"),iTween.Hash("y",-0.96f,"time",2f,"easetype",iTween.EaseType.linear));

			iTween.MoveTo(GameObject.Find("butterfly (2)"),iTween.Hash("y",-1.53f,"time",2f,"easetype",iTween.EaseType.linear));
		}
		if(shapeNo==6){
			iTween.MoveTo(GameObject.Find("heart (0)"),iTween.Hash("y",-0.96f,"time",2.5f,"easetype",iTween.EaseType.linear,"onComplete","enableThrowMachineOffButton","onCompleteTarget",this.gameObject));
			iTween.MoveTo(GameObject.Find("heart (1)"),iTween.Hash("y",-0.96f,"time",2f,"easetype",iTween.EaseType.linear));

			iTween.MoveTo(GameObject.Find("heart (2)"),iTween.Hash("y",-1.53f,"time",2f,"easetype",iTween.EaseType.linear));
		}
	}

	/// <summary>
	/// Runs after the pieces land. It stops the machine sound, points the indicator at off_button_1
	/// and enables that button. The three pieces are then made children of pack_N, so they move
	/// along with the pack when the belt runs again.
	/// </summary>
	void enableThrowMachineOffButton(){
		machineSound.Stop();
		indicator.transform.position = indicatorPos[3];
		iTween.MoveTo(indicator,iTween.Hash("y",3.01f,"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		GameObject.Find("off_button_1").GetComponent<tk2dButton>().enabled=true;
		if(shapeNo==1){
			for (int i=0;i<=2;i=i+1) {
				GameObject.Find ("rabit_1 ("+i+")").transform.parent = GameObject.Find ("pack_1").transform;
			}
		}

		if(shapeNo==2){
			for (int i=0;i<=2;i=i+1) {
				GameObject.Find ("fish ("+i+")").transform.parent = GameObject.Find ("pack_2").transform;
			}
		}

		if(shapeNo==3){
			for (int i=0;i<=2;i=i+1) {
				GameObject.Find ("crocodile ("+i+")").transform.parent = GameObject.Find ("pack_3").transform;
			}
		}

		if(shapeNo==4){
			for (int i=0;i<=2;i=i+1) {
				GameObject.Find ("baby ("+i+")").transform.parent = GameObject.Find ("pack_4").transform;
			}
		}

		if(shapeNo==5){
			for (int i=0;i<=2;i=i+1) {
				GameObject.Find ("butterfly ("+i+")").transform.parent = GameObject.Find ("pack_5").transform;
			}
		}

		if(shapeNo==6){
			for (int i=0;i<=2;i=i+1) {
				GameObject.Find ("heart ("+i+")").transform.parent = GameObject.Find ("pack_6").transform;
			}
		}
	}
	/// <summary>
	/// Shows on_button_1 again, stops the fan and re-enables belt_up_button. Setting step to 2
	/// makes the next belt move use the shape's second stop, and makes beltOffButton reveal the
	/// packing machine.
	/// </summary>
	void throwMachineOffButton(){
		GameObject.Find("on_button_1").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
		buttonSound.Play();
		particle3.Play();
		indicator.transform.position = indicatorPos[1];
		iTween.MoveTo(indicator,iTween.Hash("y",-1.51f,"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		GameObject.Find("off_button_1").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("fan").GetComponent<Animator>().enabled=false;
		GameObject.Find("belt_up_button").GetComponent<tk2dButton>().enabled=true;
		step =2;
	}

	/// <summary>
	/// Starts the Handle animation, disables and hides on_button_2, and hands the timing over to
	/// startPacking.
	/// </summary>
	void packingMachineOnButton(){
		buttonSound.Play();
		particle4.Play();
		indicator.transform.position = indicatorPos[0];
		iTween.MoveTo(indicator,iTween.Hash("y",-1.52f,"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		GameObject.Find("Handle").GetComponent<Animator>().enabled=true;
		GameObject.Find("on_button_2").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("on_button_2").GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
		StartCoroutine(startPacking());
	}
	/// <summary>
	/// First waits 1.5 s, then widens cover_N to an x scale of 1 over 1.8 s. The second wait of
	/// 1.85 s outlasts that scale tween, so off_button_2 is enabled only after the cover is
	/// finished, 3.35 s after the button was pressed.
	/// </summary>
	IEnumerator startPacking(){
		yield return new WaitForSeconds(1.5f);
		machineSound2.Play();
		particle5.Play();
		if(shapeNo==1){
			iTween.ScaleTo(GameObject.Find("cover_1"),iTween.Hash("x",1f,"time",1.8f,"easetype",iTween.EaseType.linear));
		}
		if(shapeNo==2){
			iTween.ScaleTo(GameObject.Find("cover_2"),iTween.Hash("x",1f,"time",1.8f,"easetype",iTween.EaseType.linear));
		}
		if(shapeNo==3){
			iTween.ScaleTo(GameObject.Find("cover_3"),iTween.Hash("x",1f,"time",1.8f,"easetype",iTween.EaseType.linear));
		}
		if(shapeNo==4){
			iTween.ScaleTo(GameObject.Find("cover_4"),iTween.Hash("x",1f,"time",1.8f,"easetype",iTween.EaseType.linear));
		}
		if(shapeNo==5){
			iTween.ScaleTo(GameObject.Find("cover_5"),iTween.Hash("x",1f,"time",1.8f,"easetype",iTween.EaseType.linear));
		}
		if(shapeNo==6){
			iTween.ScaleTo(GameObject.Find("cover_6"),iTween.Hash("x",1f,"time",1.8f,"easetype",iTween.EaseType.linear));
		}
		yield return new WaitForSeconds(1.85f);
		indicator.transform.position = indicatorPos[4];
		GameObject.Find("Handle").GetComponent<Animator>().enabled=false;
		iTween.MoveTo(indicator,iTween.Hash("y",2.47f,"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		GameObject.Find("off_button_2").GetComponent<tk2dButton>().enabled=true;
	}

	/// <summary>
	/// Ends one shape's cycle. shapeNo moves to the next shape and step goes back to 1, so the next
	/// belt-up uses the new shape's first stop. After shape 6 this makes shapeNo 7.
	/// </summary>
	void packingMachineOffButton(){
		GameObject.Find("on_button_2").GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
		buttonSound.Play();
		particle4.Play();
		indicator.transform.position = indicatorPos[1];
		iTween.MoveTo(indicator,iTween.Hash("y",-1.51f,"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		GameObject.Find("off_button_2").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("belt_up_button").GetComponent<tk2dButton>().enabled=true;
		shapeNo++;
		step =1;
		print(step);
	}

	/// <summary>
	/// Reached only from the shapeNo 7 belt move. It stops the belt sound and the wheels, plays the
	/// celebration particles and sound, and slides the go button in to x 3.41.
	/// </summary>
	void goButtonEnable(){
		beltOnSound.Stop();
		for (int i=0;i<=20;i=i+1) {
			GameObject.Find("wheel ("+i+")").GetComponent<Animator>().enabled =false;
		}
		particle.Play ();
		particleSound.Play ();
		iTween.MoveTo(GameObject.Find("go"),iTween.Hash("x",3.41f,"easetype",iTween.EaseType.easeInOutBounce));

	}

	void goButton(){
		// The static LoadingScene.SceneNumber is set to 15 before the scene named LoadingScene is
		// loaded.
		LoadingScene.SceneNumber=15;
		UnityEngine.SceneManagement.SceneManager.LoadScene ("LoadingScene");

	}

}
