using UnityEngine;

public class CloudScript : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
		// The cloud drifts once to world x 6.68 over 20 s and stops there, with no loop.
		iTween.MoveTo (this.gameObject, iTween.Hash ("x", 6.68f, "time", 20f,  "easetype", iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
