/*
 * Plays a scripted helicopter delivery using a chain of iTween completion callbacks. Each leg of
 * the helicopter's flight ends by calling the method that drops the next pack and starts the
 * following leg. The order is pack_1, pack_boy (with arm animations and a shout), pack_2 and
 * pack_3, after which the go button appears and leads to LoadingScene.
 */
using UnityEngine;
using System.Collections;

public class Scene15 : MonoBehaviour {

	public AudioSource holicopter;
	public ParticleSystem particle;
	public AudioSource childShouting;
	public AudioSource particleSound;
	bool flag1 =true;
	/// <summary>
	/// Starts the chain by flying the helicopter to x 3.61 over 3 s. The arm animators stay paused
	/// until playBoyAnim turns them on.
	/// </summary>
	void Start () {
		TeldetixAli.ShowAddBanner (TeldetixAli.TeldetixAdPostion.MiddleRight);
		iTween.MoveTo(GameObject.Find("helicopter"),iTween.Hash("x",3.61f,"time",3f,"easetype",iTween.EaseType.linear,"onComplete","fallPack1","onCompleteTarget",this.gameObject));
		GameObject.Find("arm1").GetComponent<Animator>().enabled =false;
		GameObject.Find("arm2").GetComponent<Animator>().enabled =false;
	}

	void Update()
	{

			if(Input.GetKeyDown (KeyCode.Escape))
			{
				Application.LoadLevel(Application.loadedLevel - 1);
			}

			if((GameObject.Find("helicopter").transform.localPosition.x==1.232f)&&flag1){
				flag1=false;
			}


	}

	/// <summary>
	/// The helicopter's next leg and this pack's 2 s fall run at the same time. Reparenting the
	/// pack under Scene_15 first means the target local y of -1.02 is measured relative to
	/// Scene_15.
	/// </summary>
	void fallPack1(){
		iTween.MoveTo(GameObject.Find("helicopter"),iTween.Hash("x",1.232f,"time",2.3f,"easetype",iTween.EaseType.linear,"onComplete","fallBoyChocolatePack","onCompleteTarget",this.gameObject));
		GameObject.Find ("pack_1").transform.parent = GameObject.Find ("Scene_15").transform;
		iTween.MoveTo(GameObject.Find("pack_1"),iTween.Hash("y",-1.02f,"time",2f,"easetype",iTween.EaseType.linear,"islocal",true));

	}

	void fallBoyChocolatePack(){
		// This leg lasts only 1.4 s, shorter than the 2 s fall, so fallPack2 begins while pack_boy
		// is still dropping.
		iTween.MoveTo(GameObject.Find("helicopter"),iTween.Hash("x",-0.248f,"time",1.4f,"easetype",iTween.EaseType.linear,"onComplete","fallPack2","onCompleteTarget",this.gameObject));
		GameObject.Find ("pack_boy").transform.parent = GameObject.Find ("Scene_15").transform;
		// The StartCoroutine call on the next line starts the arm animation 1 s after the drop
		// begins.
		iTween.MoveTo(GameObject.Find("pack_boy"),iTween.Hash("y",-1.813f,"time",2f,"easetype",iTween.EaseType.linear,"islocal",true));
		StartCoroutine(playBoyAnim());
	}

	IEnumerator playBoyAnim(){
		yield return new WaitForSeconds(1f);
		GameObject.Find("arm1").GetComponent<Animator>().enabled =true;
		GameObject.Find("arm2").GetComponent<Animator>().enabled =true;
		childShouting.Play ();

	}

	void fallPack2(){
		iTween.MoveTo(GameObject.Find("helicopter"),iTween.Hash("x",-3.84f,"time",3f,"easetype",iTween.EaseType.linear,"onComplete","fallPack3","onCompleteTarget",this.gameObject));
		GameObject.Find ("pack_2").transform.parent = GameObject.Find ("Scene_15").transform;
		iTween.MoveTo(GameObject.Find("pack_2"),iTween.Hash("y",-1.18f,"time",2f,"easetype",iTween.EaseType.linear,"islocal",true));
	}

	void fallPack3(){
		// Final leg. Its completion ends the chain by calling enableGoButton.
		iTween.MoveTo(GameObject.Find("helicopter"),iTween.Hash("x",-6.9f,"time",2.2f,"easetype",iTween.EaseType.linear,"onComplete","enableGoButton","onCompleteTarget",this.gameObject));
		GameObject.Find ("pack_3").transform.parent = GameObject.Find ("Scene_15").transform;
		iTween.MoveTo(GameObject.Find("pack_3"),iTween.Hash("y",-2.58f,"time",2f,"easetype",iTween.EaseType.linear,"islocal",true));
	}
	/// <summary>
	/// Stops the helicopter sound, plays the particles and their sound, and slides the go button in
	/// to x 3.55.
	/// </summary>
	void enableGoButton(){
		holicopter.Stop ();
		particleSound.Play ();
		particle.Play ();
		iTween.MoveTo(GameObject.Find("go"),iTween.Hash("x",3.55f,"easetype",iTween.EaseType.easeInBounce));
	}

	void goButton(){
		TeldetixAli.ShowUnityAd ();
		// SceneNumber is set to 0 here, where Scene13's go button sets 15, and then LoadingScene
		// is loaded.
		LoadingScene.SceneNumber=0;
		UnityEngine.SceneManagement.SceneManager.LoadScene ("LoadingScene");

	}
}
