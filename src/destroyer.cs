using UnityEngine;
/// <summary>
/// Destroys its own object when it collides with something tagged "destroyer".
/// </summary>
public class destroyer : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter(Collision other){
		if (other.gameObject.tag == "destroyer") {

			Destroy (gameObject);

		}
	}
}
