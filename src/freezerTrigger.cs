/*
 * Counts pieces dropped into this trigger: each of six named objects is snapped to a fixed local
 * slot, loses its Drag component and adds one to placed. Update hides the hint indicator after the
 * first placement and, once placed reaches exactly 6, slides "freezer_not_working" in. iTween
 * callbacks then drive the vehicle off with spinning tyres and finally slide "go" in.
 */
using UnityEngine;

public class freezerTrigger : MonoBehaviour {

	/// <summary>
	/// Counts accepted pieces. flag makes the placed == 6 sequence start only once. flag2 is never
	/// cleared, so the indicator check below runs on every frame while placed is 1.
	/// </summary>
	int placed=0;
	bool flag = true;
	bool flag2 = true;
	public GameObject indicator;

	public AudioSource particleSound;
	public AudioSource placeSound;
	public AudioSource truckSound;

	public ParticleSystem particle1;
	public ParticleSystem particle2;
	public ParticleSystem particle3;
	public ParticleSystem particle4;
	public ParticleSystem particle5;
	public ParticleSystem particle6;

	public ParticleSystem particle;

	// Use this for initialization
	void Start () {
		// The hint indicator ping-pongs toward (-1.43, 0.1) once per second until the first
		// placement hides it.
		iTween.MoveTo (indicator, iTween.Hash ("x" , -1.43f , "y", 0.1f, "time", 1f, "easetype", iTween.EaseType.linear , "looptype", iTween.LoopType.pingPong));
	}

	// Update is called once per frame
	void Update () {
		if (flag2 &&  placed==1) {
			indicator.SetActive (false);
		}
		// Exact match: the sequence starts on the first frame in which placed equals 6 while flag
		// is still set.
		if (flag && placed==6) {
			flag = false;
			placeSound.Play();
			iTween.MoveTo (GameObject.Find ("freezer_not_working"), iTween.Hash ("x", -0.09f, "time", 1f, "easetype", iTween.EaseType.easeInOutBounce, "onComplete", "moveVan", "onCompleteTarget", this.gameObject));
		}
	}

	void moveVan(){
		truckSound.Play ();
		// The vehicle travels to x 8.96 over 3 s while both tyres rotate by -180 degrees in an
		// endless loop; goButtonEnable runs on arrival.
		iTween.MoveTo (GameObject.Find ("vehicle"), iTween.Hash ("x", 8.96f, "time" , 3f , "easetype" , iTween.EaseType.linear , "onComplete" , "goButtonEnable" , "onCompleteTarget" , this.gameObject));
		iTween.RotateBy (GameObject.Find ("left_tyre"), iTween.Hash ("z" , -180 , "islocal", true, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.easeInOutCirc));
		iTween.RotateBy (GameObject.Find ("right_tyre"), iTween.Hash ("z" , -180 , "islocal", true, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.easeInOutCirc));
	}

	void OnTriggerEnter(Collider other){
		// placeSound plays for any collider that enters, named or not; only the six names below
		// are snapped and counted.
		placeSound.Play ();
		if (other.gameObject.name == "rabit") {
			particle1.Play ();
			// Removing Drag keeps the piece from being dragged away after the snap. The snapped
			// position is a localPosition, so it is relative to the piece's parent.
			Destroy (other.gameObject.GetComponent<Drag> ());
			other.gameObject.transform.localPosition = new Vector3 (-1.1f, 0.06999978f, 0f);

			placed++;
		}
		if (other.gameObject.name == "fish") {
			particle2.Play ();
			Destroy (other.gameObject.GetComponent<Drag> ());
			other.gameObject.transform.localPosition = new Vector3 (-2.31f, 0.02999991f, 0f);

			placed++;
		}
		if (other.gameObject.name == "crocodile") {
			particle3.Play ();
			Destroy (other.gameObject.GetComponent<Drag> ());
			other.gameObject.transform.localPosition = new Vector3 (-1.08f, 0.59f, 0f);

			placed++;
		}
		if (other.gameObject.name == "baby") {
			particle4.Play ();
			Destroy (other.gameObject.GetComponent<Drag> ());
			other.gameObject.transform.localPosition = new Vector3 (-2.28f, 0.5300001f, 0f);

			placed++;
		}
		if (other.gameObject.name == "butterfly") {
			particle5.Play ();
			Destroy (other.gameObject.GetComponent<Drag> ());
			other.gameObject.transform.localPosition = new Vector3 (-1.11f, 0.9999998f, 0f);

			placed++;
		}
		if (other.gameObject.name == "heart") {
			particle6.Play ();
			Destroy (other.gameObject.GetComponent<Drag> ());
			other.gameObject.transform.localPosition = new Vector3 (-2.29f, 1.07f, 0f);

			placed++;
		}

	}

	void goButtonEnable(){
		particle.Play ();
		truckSound.Stop ();
		particleSound.Play ();
		
		iTween.MoveTo (GameObject.Find("go") , iTween.Hash("x" , 2.87f , "easetype" , iTween.EaseType.easeInOutBounce));
	}
}
