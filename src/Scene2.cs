/*
 * Runs one fruit-picking round, where GameManager.Instance.FruitNumber (1 to 3) picks which tree
 * and fruit array are live. Each tap on a fruit sets off a chain of iTween completion callbacks:
 * appleClick, cutFruit, fallFruit, setFruitPosion, makeFruitChild. The chain carries the tapped
 * index in fruitNumber and the target slot in num2, and taps are blocked until it finishes. After
 * four fruits, Update shows the "go" button. goButton then reloads the scene for the next fruit,
 * or after the third fruit clears the stage for the basket step and go2Button.
 */
using UnityEngine;
using System.Collections;

public class Scene2 : MonoBehaviour {
	
	public GameObject appleTree;
	
	public GameObject bananaTree;
	
	public GameObject strawberryTree;
	
	/// <summary>
	/// The "Set" objects are switched on together with their tree, so each tree and set pair
	/// belongs to one FruitNumber value.
	/// </summary>
	public GameObject appleSet;
	
	public GameObject bananaSet;
	
	public GameObject strawberySet;
	
	/// <summary>
	/// The loops in appleClick and makeFruitChild touch indexes 0 to 14, so this array needs at
	/// least 15 entries, and strawberry does too.
	/// </summary>
	public GameObject[] apples;
	
	/// <summary>
	/// The banana loops run over indexes 0 to 4, so at least 5 entries are needed.
	/// </summary>
	public GameObject[] banana;
	
	public GameObject[] strawberry;
	
	/// <summary>
	/// Indexed by num2, which reaches 3 before taps stop, so at least 4 slots are read: one target
	/// per picked fruit.
	/// </summary>
	public GameObject[] fruitPos;
	
	/// <summary>
	/// Entry 0 is where the indicator starts in Start, and entry 1 is where it moves in
	/// showBasketIndicator.
	/// </summary>
	public Vector3[] indicatorPos;
	
	public GameObject indicator;
	
	public GameObject indicator2;
	
	/// <summary>
	/// Index of the fruit being handled, set on tap and read later by the callbacks. A new tap
	/// cannot change it mid-sequence, because appleClick turns every button off first.
	/// </summary>
	private int fruitNumber;
	
	/// <summary>
	/// Count of fruits already handed over, raised only in makeFruitChild. It is the index into
	/// fruitPos and sets the limit of four.
	/// </summary>
	private int num2 = 0;
	
	public GameObject TextImage;
	
	public ParticleSystem fruitCutParticle;
	
	public ParticleSystem particle_System;
	
	public AudioSource buttonSound;
	
	public AudioSource textSound;
	
	public AudioSource AmazingSound;
	
	public AudioSource GoodSound;
	
	public AudioSource CuttingSound;
	
	public AudioSource particleSound;

	
	/// <summary>
	/// Keeps the reward in Update to a single run, since num2 stays at 4 from then on.
	/// </summary>
	private bool flag = true;
	
	// Use this for initialization
	void Start () {
		
		print (num2);
		
		// The text bounces in and plays its sound, and two seconds later it moves back out.
		StartCoroutine(moveBacKText());
		
		
		
		indicator.transform.position = indicatorPos [0];
		
		iTween.MoveTo(indicator,iTween.Hash("y",-1.63f, "time", 0.5f, "easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		
		
		// Boy's Animator stays off until fallFruit turns it on for the cutting motion.
		GameObject.Find("Boy").GetComponent<Animator>().enabled = false;
		
		
		// Any FruitNumber outside 1 to 3 switches on no tree, so nothing can be tapped.
		if(GameManager.Instance.FruitNumber == 1){
			appleTree.SetActive(true);
			appleSet.SetActive(true);
		}
		
		if(GameManager.Instance.FruitNumber == 2){
			bananaTree.SetActive(true);
			bananaSet.SetActive(true);
		}
		
		if(GameManager.Instance.FruitNumber == 3){
			strawberryTree.SetActive(true);
			strawberySet.SetActive(true);
		}

		iTween.MoveTo(GameObject.Find("Boy"),iTween.Hash("x",2.19f,"time",2f , "easetype",iTween.EaseType.linear ));
		iTween.MoveTo(GameObject.Find("Girls"),iTween.Hash("x",0.9f,"time",2f , "easetype",iTween.EaseType.linear ));
		
	}
	
	
	IEnumerator moveBacKText(){
		// iTween calls playTextSound by name on this object when the move finishes.
		iTween.MoveTo(TextImage,iTween.Hash("y",1.4f,"time",0.5f,"easetype", iTween.EaseType.easeInBounce,"onComplete", "playTextSound", "onCompleteTarget", gameObject));
		
		yield return new WaitForSeconds(2f);
		
		iTween.MoveTo(TextImage,iTween.Hash("y",5.0f,"time",0.5f,"easetype", iTween.EaseType.easeInBounce));
	}
	
	void playTextSound(){
		textSound.Play();
	}
	
	
	
	
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
			// Escape reloads the scene one build index back.
			Application.LoadLevel(Application.loadedLevel-1);
		}
		
		if(num2 == 4 && flag){
			
			particle_System.Play();
			particleSound.Play();
			
			// No "time" is given here, so iTween uses its default duration.
			iTween.MoveTo(GameObject.Find("go"),iTween.Hash("x",2.3f,"easetype", iTween.EaseType.easeInOutBounce));
			
			
			flag = false;
			
			
		}
		
	
	}
	
	/// <summary>
	/// A tap starts the chain: Boy's move finishes into cutFruit, and fallFruit, setFruitPosion and
	/// makeFruitChild follow through completion callbacks.
	/// </summary>
	void appleClick(int num){
		
		indicator2.SetActive(false);
		
		// Once four fruits are delivered, taps do nothing.
		if(num2 < 4){
			if(GameManager.Instance.FruitNumber == 1){
				
				buttonSound.Play();
				
				// Every fruit button is switched off so a second tap can't overwrite fruitNumber
				// until makeFruitChild turns them back on.
				for(int i=0 ; i <= 14 ; i++){
					apples[i].GetComponent<tk2dButton>().enabled = false;
				}
				fruitCutParticle.transform.position = apples[num].transform.position;
				fruitCutParticle.Play();
				
				// Girls and Boy walk to fixed local offsets below the fruit. For a fruit at local
				// (1.0, 3.0), Girls go to (0.85, 0.42) and Boy to (2.24, -0.69). Only Boy's move
				// has the onComplete callback.
				iTween.MoveTo(GameObject.Find("Girls"),iTween.Hash("x" , apples[num].transform.localPosition.x - 0.15f,"y" , apples[num].transform.localPosition.y - 2.58f,"time" , 2f , "islocal" , true , "easetype" , iTween.EaseType.linear));
				iTween.MoveTo(GameObject.Find("Boy"),iTween.Hash("x" , apples[num].transform.localPosition.x + 1.24f, "y" , apples[num].transform.localPosition.y - 3.69f, "time" , 2f , "islocal" , true , "easetype" , iTween.EaseType.linear , "onComplete" , "cutFruit" , "onCompleteTarget" , gameObject));
				
				fruitNumber = num;
			}
			
			if(GameManager.Instance.FruitNumber == 2){
				
				buttonSound.Play();
			
				for(int i=0 ; i <= 4 ; i++){
					banana[i].GetComponent<tk2dButton>().enabled = false;
				}
				
				fruitCutParticle.transform.position = banana[num].transform.position;
				fruitCutParticle.Play();
				
				iTween.MoveTo(GameObject.Find("Girls"),iTween.Hash("x" , banana[num].transform.localPosition.x - 0.15f,"y" ,banana[num].transform.localPosition.y - 2.58f,"time" , 2f , "islocal" , true , "easetype" , iTween.EaseType.linear));
				iTween.MoveTo(GameObject.Find("Boy"),iTween.Hash("x" , banana[num].transform.localPosition.x + 1.24f, "y" ,banana[num].transform.localPosition.y - 3.69f, "time" , 2f , "islocal" , true , "easetype" , iTween.EaseType.linear , "onComplete" , "cutFruit" , "onCompleteTarget" , gameObject));
				
				fruitNumber = num;
			}
			
			if(GameManager.Instance.FruitNumber == 3){
			buttonSound.Play();
				for(int i=0 ; i <= 14 ; i++){
					strawberry[i].GetComponent<tk2dButton>().enabled = false;
				}
				fruitCutParticle.transform.position = strawberry[num].transform.position;
				fruitCutParticle.Play();
				
				
				iTween.MoveTo(GameObject.Find("Girls"),iTween.Hash("x" , strawberry[num].transform.localPosition.x - 0.15f,"y" ,strawberry[num].transform.localPosition.y - 2.58f,"time" , 2f , "islocal" , true , "easetype" , iTween.EaseType.linear));
				iTween.MoveTo(GameObject.Find("Boy"),iTween.Hash("x" , strawberry[num].transform.localPosition.x + 1.24f, "y" ,strawberry[num].transform.localPosition.y - 3.69f, "time" , 2f , "islocal" , true , "easetype" , iTween.EaseType.linear , "onComplete" , "cutFruit" , "onCompleteTarget" , gameObject));
				
				fruitNumber = num;
			}
		}
	}
	
	void cutFruit(){
		StartCoroutine(fallFruit());
	}
	
	/// <summary>
	/// Boy's Animator runs for two seconds with the cutting sound, then the fruit drops.
	/// </summary>
	IEnumerator fallFruit(){
		CuttingSound.Play();
		GameObject.Find("Boy").GetComponent<Animator>().enabled = true;
		
		yield return new WaitForSeconds(2f); 
		
		GameObject.Find("Boy").GetComponent<Animator>().enabled = false;
		
		CuttingSound.Stop();
		
		if(GameManager.Instance.FruitNumber == 1){
			
			// A sortingOrder of 6 draws the falling fruit above sprites with a lower order.
			apples[fruitNumber].GetComponent<SpriteRenderer>().sortingOrder = 6;
			// First only y is moved, down to the slot height. setFruitPosion then moves x, so the
			// fruit drops and then slides sideways.
			iTween.MoveTo(apples[fruitNumber],iTween.Hash("y" ,fruitPos[num2].transform.position.y , "time" , 2f , "easetype" , iTween.EaseType.linear ,"onComplete" , "setFruitPosion" , "onCompleteTarget" , gameObject));
		}
		
		if(GameManager.Instance.FruitNumber == 2){
			banana[fruitNumber].GetComponent<SpriteRenderer>().sortingOrder = 6;
			iTween.MoveTo(banana[fruitNumber],iTween.Hash("y" ,fruitPos[num2].transform.position.y , "time" , 2f , "easetype" , iTween.EaseType.linear ,"onComplete" , "setFruitPosion" , "onCompleteTarget" , gameObject));
		}
		
		if(GameManager.Instance.FruitNumber == 3){
			strawberry[fruitNumber].GetComponent<SpriteRenderer>().sortingOrder = 6;
			iTween.MoveTo(strawberry[fruitNumber],iTween.Hash("y" ,fruitPos[num2].transform.position.y , "time" , 2f , "easetype" , iTween.EaseType.linear ,"onComplete" , "setFruitPosion" , "onCompleteTarget" , gameObject));
		}
		
	}
	
	/// <summary>
	/// Banana plays GoodSound and the other fruits play AmazingSound, each along with the particle
	/// burst.
	/// </summary>
	void setFruitPosion(){
		
		if(GameManager.Instance.FruitNumber == 1){
			
			fruitCutParticle.transform.position = apples[fruitNumber].transform.position;
			fruitCutParticle.Play();
			
			AmazingSound.Play();
			
			iTween.MoveTo(apples[fruitNumber],iTween.Hash("x" ,fruitPos[num2].transform.position.x , "time" , 0.5f , "easetype" , iTween.EaseType.linear , "onComplete" , "makeFruitChild" , "onCompleteTarget" , gameObject));
		}
		
		if(GameManager.Instance.FruitNumber == 2){

			fruitCutParticle.transform.position = banana[fruitNumber].transform.position;
			fruitCutParticle.Play();
			
			GoodSound.Play();
			
			iTween.MoveTo(banana[fruitNumber],iTween.Hash("x" ,fruitPos[num2].transform.position.x , "time" , 0.5f , "easetype" , iTween.EaseType.linear , "onComplete" , "makeFruitChild" , "onCompleteTarget" , gameObject));
		}
		
		if(GameManager.Instance.FruitNumber == 3){
			
			AmazingSound.Play();
			
			fruitCutParticle.transform.position = strawberry[fruitNumber].transform.position;
			fruitCutParticle.Play();
			
			iTween.MoveTo(strawberry[fruitNumber],iTween.Hash("x" ,fruitPos[num2].transform.position.x , "time" , 0.5f , "easetype" , iTween.EaseType.linear , "onComplete" , "makeFruitChild" , "onCompleteTarget" , gameObject));
		}
	}
	
	void makeFruitChild(){

		if(GameManager.Instance.FruitNumber == 1){
			// Parenting the fruit to Girls makes it follow her when she walks off in goButton.
			apples[fruitNumber].transform.parent = GameObject.Find("Girls").transform;
		}
		
		if(GameManager.Instance.FruitNumber == 2){
			banana[fruitNumber].transform.parent = GameObject.Find("Girls").transform;
		}
		
		if(GameManager.Instance.FruitNumber == 3){
			strawberry[fruitNumber].transform.parent = GameObject.Find("Girls").transform;
		}
		
		// Raised only after the fruit is parented, so the buttons pass below already skip it. The
		// fourth delivery brings this to 4, which starts the reward in Update.
		num2 ++ ;
		
		// Only the fruits still on the tree, not those the Girls hold, can be tapped again.
		if(GameManager.Instance.FruitNumber == 1){
			for(int i=0 ; i <= 14 ; i++){
				apples[i].GetComponent<tk2dButton>().enabled = apples[i].transform.parent != GameObject.Find("Girls").transform;
			}
		}
		
		if(GameManager.Instance.FruitNumber == 2){
			for(int i=0 ; i <= 4 ; i++){
				banana[i].GetComponent<tk2dButton>().enabled = banana[i].transform.parent != GameObject.Find("Girls").transform;
			}
		}
		
		if(GameManager.Instance.FruitNumber == 3){
			for(int i=0 ; i <= 14 ; i++){
				strawberry[i].GetComponent<tk2dButton>().enabled = strawberry[i].transform.parent != GameObject.Find("Girls").transform;
			}
		}
		
	}
	
	void goButton(){
		
		buttonSound.Play();
		
		// FruitNumber carries into the reloaded scene. For example, 1 becomes 2, and the reload
		// shows the banana tree. 3 becomes 4, which takes the else branch.
		GameManager.Instance.FruitNumber++;
		
		if(GameManager.Instance.FruitNumber <= 3){
			Application.LoadLevel(Application.loadedLevel);
		}
		else{
			iTween.MoveTo(GameObject.Find("Boy"),iTween.Hash("x" , 7.7f , "time" , 2f , "easetype" , iTween.EaseType.linear ,"onComplete" , "moveBackGround", "onCompleteTarget" , gameObject));
			iTween.MoveTo(GameObject.Find("Girls"),iTween.Hash("x" , 5.7f , "time" , 2f , "easetype" , iTween.EaseType.linear ));
			// Setting alpha to 0 hides the go sprite without switching it off.
			GameObject.Find("go").GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
		}
	}
	
	/// <summary>
	/// Boy's move finishes into this method, which then runs the background move, and that move
	/// finishes into showBasketIndicator.
	/// </summary>
	void moveBackGround(){
		
		// GameObject.Find only returns active objects, so once these are switched off, later Find
		// calls for "Boy" or "Girls" won't return them.
		GameObject.Find("Boy").SetActive(false);
		GameObject.Find("Girls").SetActive(false);
		iTween.MoveTo(GameObject.Find("BG"),iTween.Hash("x" , -4.27f , "time" , 2f , "easetype" , iTween.EaseType.linear , "onComplete" , "showBasketIndicator" , "onCompleteTarget", gameObject));
		
		strawberryTree.SetActive(false);
		bananaTree.SetActive(false);
		appleTree.SetActive(false);
		bananaSet.SetActive(false);
		appleSet.SetActive(false);
		strawberySet.SetActive(false);
		
	}
	
	void showBasketIndicator(){
		indicator.transform.position = indicatorPos [1];
		iTween.MoveTo(indicator,iTween.Hash("y",-0.66f,"x",1.3f ,"time", 0.8f, "easetype", iTween.EaseType.linear , "looptype" , iTween.LoopType.pingPong));
	}
	
	
	
	void go2Button(){
		buttonSound.Play();
		// LoadingScene reads SceneNumber to know which scene to load after it.
		LoadingScene.SceneNumber = 3;
		UnityEngine.SceneManagement. SceneManager.LoadScene("LoadingScene"); 
	}
	
}
