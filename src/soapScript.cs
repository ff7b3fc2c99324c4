/*
 * Counts soap bubbles the soap has fully revealed and ends step 1 once all 165 are done.
 */
using UnityEngine;

public class soapScript : MonoBehaviour {
	public ParticleSystem particle;
	public AudioSource particleSound;
	
	int colliderNumber=1;
	bool flag=true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		print (colliderNumber);
		// The counter starts at 1, so 166 means 165 bubbles are done. flag keeps the finish, with
		// its sequence advance from 1 to 2, from running more than once.
		if (colliderNumber >= 166f&&flag==true) 
		{ 
			particle.Play ();
			particleSound.Play ();
			GameManager.Instance.soapTime = false;
			Destroy (GameObject.Find ("Soap").GetComponent<Drag> ());
			iTween.MoveTo (GameObject.Find ("Soap"), iTween.Hash ("x", 10.0f, "easetype", iTween.EaseType.linear)); 
			GameObject.Find ("shower").GetComponent<Animator>().enabled =true;
			GameManager.Instance.soapMoveBack = true;
			GameManager.Instance.sequnceNumber++;
			flag = false;


		}
	}
	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag=="soap buble") {



			if (other.gameObject.GetComponent<SpriteRenderer> ().color.a < 1)
			{
				float alphaColor = other.gameObject.GetComponent<SpriteRenderer> ().color.a;
				// Each touch adds 0.25 alpha and resets the colour to white, so a bubble at 0
				// becomes solid after four touches (0.25, 0.5, 0.75, 1.0). Its collider is then
				// turned off, so it counts once.
				alphaColor = alphaColor + 0.25f;
				other.gameObject.GetComponent<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f, alphaColor);
				if (alphaColor >= 0.98f) {
					other.gameObject.GetComponent<BoxCollider> ().enabled = false;
					colliderNumber++;



				}

			}

		}
	}
}
