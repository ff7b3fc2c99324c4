/*
 * Counts baskets dropped into this trigger, snapping each one into a fixed slot and locking it
 * there; Update then unlocks the next step once three placements have been counted.
 */
using UnityEngine;
using UnityEngine.UI;

public class basketTrigger : MonoBehaviour
{
	private int placedBasket;
	/// <summary>
	/// Cleared after the unlock so Update adds Drag and swaps indicators only once.
	/// </summary>
	bool flag = true;

	public GameObject indicator_2;
	public ParticleSystem place;
	public AudioSource placeSound;
	void Start()
	{
		indicator_2.SetActive (false);
	}
	void Update()
	{
		if(flag && placedBasket == 3)
		{
			// Makes the object named "front" draggable for the next step.
			GameObject.Find ("front").AddComponent<Drag> ();
			GameObject.Find ("indication").SetActive (false);
			indicator_2.SetActive (true);
			flag = false;
		}
	}
	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "bananaBasket") 
		{
			// Removing Drag stops the player from moving the basket after it snaps into its slot.
			Destroy (other.gameObject.GetComponent <Drag> ());
			other.gameObject.transform.localPosition = new Vector3 (3.802f, -1.056f, 0f);
			placeSound.Play ();
			place.Play ();
			placedBasket = placedBasket + 1;
		}
		if(other.gameObject.tag == "appleBasket") 
		{
			Destroy (other.gameObject.GetComponent <Drag> ());
			other.gameObject.transform.localPosition = new Vector3 (5.159f, -1.056f, 0f);
			placeSound.Play ();
			place.Play ();
			placedBasket = placedBasket + 1;
		}
		if(other.gameObject.tag == "strawBasket")
		{
			Destroy (other.gameObject.GetComponent <Drag> ());
			other.gameObject.transform.localPosition = new Vector3 (6.5f, -1.056f, 0f);
			place.Play ();
			placeSound.Play ();
			placedBasket = placedBasket + 1;
		}
	}
}
