using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class pipeCollider : MonoBehaviour {

	public ParticleSystem complParticle;
	public AudioSource particleSound;
	public AudioSource pipeMove;
	public AudioSource MilkingSound;

	/// <summary>
	/// Set by the first forWait, so the finish runs once though both scale tweens call it.
	/// </summary>
	private bool finishing = false;

	void Start () {
	
	}
	
	void Update () {
	
	}

	/// <summary>
	/// Snaps the pipe into place and starts both scale tweens. Each one calls forWait when done, but
	/// only the first, at 2 s, starts goButtonShow.
	/// </summary>
	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "pipe") {
			pipeMove.Play ();
			Destroy (other.gameObject.GetComponent<Drag> ());
			other.gameObject.transform.position = new Vector3 (-1.514f, -1.968f, 0f);
			iTween.ScaleTo (GameObject.Find ("mil Layer"), iTween.Hash ("y" , 2.24f , "time" , 2f , "easetype" , iTween.EaseType.linear , "onComplete" , "forWait" , "onCompleteTarget" , this.gameObject));
			iTween.ScaleTo (GameObject.Find ("milk_filling"), iTween.Hash ("y" , 1f , "time" , 6f , "easetype" , iTween.EaseType.linear , "onComplete" , "forWait" , "onCompleteTarget" , this.gameObject));
			// Find returns only active objects, so this line fails if "indication" is already
			// inactive, for example on a second pipe entry.
			GameObject.Find ("indication").SetActive (false);
		}
	}

	void forWait(){
		if (!finishing) {
			finishing = true;
			StartCoroutine (goButtonShow());
		}
	}

	IEnumerator goButtonShow(){

		MilkingSound.Play ();
		// The go button appears six seconds after the first forWait call, once the milking sound
		// has played.
		yield return new WaitForSeconds (6f);
		MilkingSound.Stop ();
		complParticle.Play ();
		particleSound.Play ();
		GameObject.Find ("Pipe").GetComponent<Animator> ().enabled = false;
		iTween.MoveTo (GameObject.Find("go") , iTween.Hash("x" , 3.77f , "easetype" , iTween.EaseType.easeInBounce));
	}

}
