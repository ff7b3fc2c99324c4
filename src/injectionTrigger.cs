/*
 * Finishes the injection step when the injection touches an object tagged injectionTrigger. It
 * locks the syringe and runs the plunger and liquid tweens together, then on completion plays the
 * finish effects and swaps the button place out for the go button.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class injectionTrigger : MonoBehaviour {
	public AudioSource injectionSound,particleSound;
	public ParticleSystem complParticle;


	// Use this for initialization
	void Start () {
	 	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag=="injectionTrigger") {

			injectionSound.Play ();
			// Removing Drag stops further moving while the plunger tween runs.
			Destroy (GameObject.Find ("Injection").GetComponent<Drag> ());

			// The plunger's local move and the liquid's shrink to zero height both take 2.5
			// seconds, so they finish together; the plunger's onComplete then calls
			// injectcionMove.
			iTween.MoveTo (GameObject.Find ("push"), iTween.Hash ("y", -1.39f,"x",0f,"time",2.5f, "easetype", iTween.EaseType.linear,"islocal",true,"onComplete", "injectcionMove","onCompleteTarget",this.gameObject)); 
			iTween.ScaleTo (GameObject.Find ("liquid"), iTween.Hash ("y", 0f,"time",2.5f, "easetype", iTween.EaseType.linear)); 
			GameObject.Find ("Injection Indicator").SetActive (false);



		}
	}
	/// <summary>
	/// Slides the injection and button place off to x 10 and brings go in to x 3.61.
	/// </summary>
	void injectcionMove(){
		complParticle.Play ();
		particleSound.Play ();
		iTween.MoveTo (GameObject.Find ("Injection"), iTween.Hash ("x", 10.0f, "easetype", iTween.EaseType.linear)); 
		iTween.MoveTo (GameObject.Find ("button place"), iTween.Hash ("x", 10.0f, "easetype", iTween.EaseType.easeInOutBounce)); 
		iTween.MoveTo (GameObject.Find ("go"), iTween.Hash ("x", 3.61f, "easetype", iTween.EaseType.easeInOutBounce)); 
	}
}
