/*
 * Runs a guided conveyor-and-stamping sequence one press at a time. Each handler plays its sounds
 * and particles, hides or disables the button just used, moves a bobbing indicator to the next
 * target, and starts iTween animations. The onComplete callbacks of those animations enable the
 * next button. The shared counter step chooses what a pass does: passes 1 and 2 each run belt up,
 * belt off, machines 1–3 on and machines 1–3 off, while pass 3 only moves the belt to its end and
 * reveals the go control. Scene objects are looked up by name with GameObject.Find on every use,
 * so the strings here must match the scene's object names.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Scene14 : MonoBehaviour {

	/// <summary>
	/// Handlers read indices 0 to 8, so the array needs at least nine entries. Index 0 is used
	/// while an animation runs, 1 for belt-up, 2 for belt-down, 3–5 for on_button_1–3 and 6–8 for
	/// off_button_1–3.
	/// </summary>
	public Vector3[] indicatorPos;

	/// <summary>
	/// This is the single pointer object that every handler repositions to show which control comes
	/// next.
	/// </summary>
	public GameObject indicator;

	/// <summary>
	/// These are hidden by disableStamp_1 to disableStamp_6; stp1–stp3 belong to pass 1 and
	/// stp4–stp6 to pass 2.
	/// </summary>
	public GameObject stp1, stp2,stp3,stp4, stp5,stp6;
	public GameObject TextImage;

	public AudioSource textSound;
	public AudioSource buttonSound;
	public AudioSource particleSound;
	public AudioSource beltOnSound;
	public AudioSource machineSound;

	public ParticleSystem particle;
	/// <summary>
	/// Each numbered particle system plays from exactly one handler; the unnumbered one plays only
	/// in goButtonEnable.
	/// </summary>
	public ParticleSystem particle1, particle2, particle3, particle4, particle5, particle6, particle7, particle8;

	/// <summary>
	/// Pass counter that starts at 1 and is raised only by enableBultUpButton. Values 1 and 2
	/// select the stamp sets, and 3 sends the belt to its final position. Above 3, beltUpButton
	/// starts no belt tween, so no further callback follows.
	/// </summary>
	int step = 1;

	// Use this for initialization
	void Start () 
	{
		// The indicator starts at belt-up. The ping-pong MoveTo then bobs it between that
		// position's y and -1.5 every 0.5 s.
		indicator.transform.position = indicatorPos [1];

		iTween.MoveTo (indicator, iTween.Hash ("y", -1.5f, "time", 0.5f, 
			"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		// The wheels are named "wheel (0)" through "wheel (20)", which is 21 objects. If one is
		// missing, Find returns null and GetComponent throws, which stops the rest of Start.
		for (int i = 0; i <= 20; i++)
		{
			GameObject.Find ("wheel (" + i + ")").GetComponent<Animator> ().enabled = false;
		}

		// Only belt-up is pressable at the start. Belt-down is also made invisible with zero
		// alpha, while the on/off buttons are only disabled and keep their colour.
		GameObject.Find ("belt_up_button").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("belt_up_button").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);

		GameObject.Find ("on_button_1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("off_button_1").GetComponent<tk2dButton>().enabled = false;

		GameObject.Find ("on_button_2").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("off_button_2").GetComponent<tk2dButton>().enabled = false;

		GameObject.Find ("on_button_3").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("off_button_3").GetComponent<tk2dButton>().enabled = false;

		GameObject.Find ("belt_down_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("belt_down_button").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			// Escape loads the scene one build index below the current one.
			Application.LoadLevel (Application.loadedLevel - 1);
		}
	}

	/// <summary>
	/// Starts the belt sound and wheel animations, then picks a local x target for Lines_Parent by
	/// step: 2.21 for pass 1, 14.29 for pass 2 and 21.4 for pass 3, each reached over 4 s.
	/// </summary>
	void beltUpButton()
	{
		buttonSound.Play ();
		beltOnSound.Play ();
		particle1.Play ();

		indicator.transform.position = indicatorPos [0];

		iTween.MoveTo (indicator, iTween.Hash ("y", -1.5223f, "time", 0.5f, 
			"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		for (int i = 0; i <= 20; i++)
		{
			GameObject.Find ("wheel (" + i + ")").GetComponent<Animator> ().enabled = true;
		}

		GameObject.Find ("belt_up_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("belt_up_button").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);

		// Belt-down becomes visible here but stays disabled until enableBeltOffButton, so it
		// cannot be pressed while the belt is still moving.
		GameObject.Find ("belt_down_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("belt_down_button").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);

		// iTween calls the onComplete method by name on this object. Renaming enableBeltOffButton
		// or goButtonEnable therefore breaks the chain without a compile error.
		if (step == 1) {
			iTween.MoveTo (GameObject.Find ("Lines_Parent"), iTween.Hash ("x", 2.21f, "time", 4f, 
				"easetype", iTween.EaseType.linear, "islocal", true,  "onComplete", "enableBeltOffButton", "onCompleteTarget", this.gameObject));
		}
		if (step == 2) {
			iTween.MoveTo (GameObject.Find ("Lines_Parent"), iTween.Hash ("x", 14.29f, "time", 4f, 
				"easetype", iTween.EaseType.linear, "islocal", true, "onComplete", "enableBeltOffButton", "onCompleteTarget", this.gameObject));
		}

		// Pass 3 ends in goButtonEnable rather than the belt-off step, so no further stamping
		// follows.
		if (step == 3) {
			iTween.MoveTo (GameObject.Find ("Lines_Parent"), iTween.Hash ("x", 21.4f, "time", 4f, 
				"easetype", iTween.EaseType.linear, "islocal", true, "onComplete", "goButtonEnable", "onCompleteTarget", this.gameObject));
		}
	}

	/// <summary>
	/// Runs when the belt tween ends. It stops the belt sound and wheels, points at belt-down and
	/// makes it pressable.
	/// </summary>
	void enableBeltOffButton()
	{
		beltOnSound.Stop ();

		for (int i = 0; i <= 20; i++)
		{
			GameObject.Find ("wheel (" + i + ")").GetComponent<Animator> ().enabled = false;
		}

		indicator.transform.position = indicatorPos [2];
	
		iTween.MoveTo (indicator, iTween.Hash ("y", -2.1f, "time", 0.5f, 
			"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		GameObject.Find ("belt_down_button").GetComponent<tk2dButton>().enabled = true;
	}

	/// <summary>
	/// Hands over from the belt to machine 1 by enabling only on_button_1. Belt-up regains full
	/// alpha but stays disabled until enableBultUpButton.
	/// </summary>
	void beltOffButton()
	{
		buttonSound.Play ();
		particle2.Play ();

		indicator.transform.position = indicatorPos [3];

		iTween.MoveTo (indicator, iTween.Hash ("y", 1.62f, "time", 0.5f, 
			"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		GameObject.Find ("on_button_1").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("on_button_1").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);;

		GameObject.Find ("belt_down_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("belt_up_button").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("belt_down_button").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
	}

	/// <summary>
	/// Every on handler follows one pattern. It hides its own button, parks the indicator at index
	/// 0, scales its pipe to y 3.41 and lowers its machine to y -1.36, both over 4 s. The pipe
	/// tween's callback opens the next button, so machines can only be turned on in the order 1, 2,
	/// 3.
	/// </summary>
	void stamp_Machine_1_OnButton()
	{
		buttonSound.Play ();
		particle3.Play ();
		machineSound.Play ();

		GameObject.Find ("on_button_1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("on_button_1").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);;

		indicator.transform.position = indicatorPos [0];

		iTween.MoveTo (indicator, iTween.Hash ("y", -1.521f, "time", 0.5f, 
			"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		iTween.ScaleTo (GameObject.Find ("pipe_1"), iTween.Hash ("y", 3.41f, "time", 4f, 
			"easetype", iTween.EaseType.linear, "islocal", true, "onComplete", "stamp_Machine_2_OnButton_Enable", "onCompleteTarget", this.gameObject));

		// The machine tween has no callback, so the pipe tween alone decides when the next button
		// opens; both run for 4 s.
		iTween.MoveTo (GameObject.Find ("machine_1"), iTween.Hash ("y", -1.36f, "time", 4f, 
			"easetype", iTween.EaseType.linear, "islocal", true));
	}

	/// <summary>
	/// Callback of the pipe_1 scale. It stops the machine sound and opens on_button_2.
	/// </summary>
	void stamp_Machine_2_OnButton_Enable()
	{
		machineSound.Stop ();

		indicator.transform.position = indicatorPos [4];

		iTween.MoveTo (indicator, iTween.Hash ("y", 1.621f, "time", 0.5f, 
			"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		GameObject.Find ("on_button_2").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("on_button_2").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
	}

	/// <summary>
	/// Follows the same pattern as stamp_Machine_1_OnButton, using pipe_2 and machine_2; its
	/// callback opens on_button_3.
	/// </summary>
	void stamp_Machine_2_OnButton()
	{
		machineSound.Play ();
		buttonSound.Play ();
		particle4.Play ();

		GameObject.Find ("on_button_2").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("on_button_2").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);;

		indicator.transform.position = indicatorPos [0];

		iTween.MoveTo (indicator, iTween.Hash ("y", -1.522f, "time", 0.5f, 
			"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		iTween.ScaleTo (GameObject.Find ("pipe_2"), iTween.Hash ("y", 3.41f, "time", 4f, 
			"easetype", iTween.EaseType.linear, "islocal", true, "onComplete", "stamp_Machine_3_OnButton_Enable", "onCompleteTarget", this.gameObject));
	
		iTween.MoveTo (GameObject.Find ("machine_2"), iTween.Hash ("y", -1.36f, "time", 4f, 
			"easetype", iTween.EaseType.linear, "islocal", true));
	}

	/// <summary>
	/// Callback of the pipe_2 scale. It stops the machine sound, points at index 5 and opens
	/// on_button_3.
	/// </summary>
	void stamp_Machine_3_OnButton_Enable()
	{
		machineSound.Stop ();

		indicator.transform.position = indicatorPos [5];

		iTween.MoveTo (indicator, iTween.Hash ("y", 1.623f, "time", 0.5f, 
			"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		GameObject.Find ("on_button_3").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("on_button_3").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
	}


	/// <summary>
	/// Follows the same pattern for machine 3, but its callback opens off_button_1 instead of
	/// another on button.
	/// </summary>
	void stamp_Machine_3_OnButton()
	{
		machineSound.Play ();
		buttonSound.Play ();
		particle5.Play ();

		GameObject.Find ("on_button_3").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("on_button_3").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);;

		indicator.transform.position = indicatorPos [0];

		iTween.MoveTo (indicator, iTween.Hash ("y", -1.521f, "time", 0.5f, 
			"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		iTween.ScaleTo (GameObject.Find ("pipe_3"), iTween.Hash ("y", 3.41f, "time", 4f, 
			"easetype", iTween.EaseType.linear, "islocal", true, "onComplete", "stamp_Machine_1_OffButton_Enable", "onCompleteTarget", this.gameObject));

		iTween.MoveTo (GameObject.Find ("machine_3"), iTween.Hash ("y", -1.36f, "time", 4f, 
			"easetype", iTween.EaseType.linear, "islocal", true));
	}


	/// <summary>
	/// Runs once all three machines are on. It points at index 6 and makes off_button_1 pressable
	/// and visible.
	/// </summary>
	void stamp_Machine_1_OffButton_Enable()
	{
		machineSound.Stop ();

		indicator.transform.position = indicatorPos [6];

		iTween.MoveTo (indicator, iTween.Hash ("y", -0.22f, "time", 0.5f, 
			"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		GameObject.Find ("off_button_1").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("off_button_1").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
	}

	/// <summary>
	/// Off handlers reverse the on animation, returning the pipe to y 1.5 and the machine to y 0.47
	/// over 4 s. on_button_1 regains full alpha but stays disabled. off_button_1 is disabled, but
	/// its colour is not changed.
	/// </summary>
	void stamp_Machine_1_OffButton()
	{
		machineSound.Play ();
		buttonSound.Play ();
		particle6.Play ();

		GameObject.Find ("on_button_1").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);

		GameObject.Find ("off_button_1").GetComponent<tk2dButton>().enabled = false;

		indicator.transform.position = indicatorPos [0];

		iTween.MoveTo (indicator, iTween.Hash ("y", -1.521f, "time", 0.5f, 
			"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		iTween.ScaleTo (GameObject.Find ("pipe_1"), iTween.Hash ("y", 1.5f, "time", 4f, 
			"easetype", iTween.EaseType.linear, "islocal", true, "onComplete", "stamp_Machine_2_OffButton_Enable", "onCompleteTarget", this.gameObject));

		iTween.MoveTo (GameObject.Find ("machine_1"), iTween.Hash ("y", 0.47f, "time", 4f, 
			"easetype", iTween.EaseType.linear, "islocal", true));


		// Pass 1 shrinks stamp_1 and fills pack_c1, while pass 2 uses stamp_4 and pack_c4. The
		// stamp's 2.5 s tween finishes before the 4 s pipe tween, so the stamp is hidden before
		// off_button_2 opens.
		if (step == 1) 
		{			
			iTween.ScaleTo (GameObject.Find ("stamp_1"), iTween.Hash ("y", .4f, "time", 2.5f, 
				"easetype", iTween.EaseType.linear, "islocal", true, "onComplete", "disableStamp_1", "onCompleteTarget", this.gameObject));

			StartCoroutine (IMAGE_1 ());
		}

		if (step == 2) 
		{			
			StartCoroutine (IMAGE_4 ());

			iTween.ScaleTo (GameObject.Find ("stamp_4"), iTween.Hash ("y", .4f, "time", 2.5f, 
				"easetype", iTween.EaseType.linear, "islocal", true, "onComplete", "disableStamp_4", "onCompleteTarget", this.gameObject));
		}

	}

	/// <summary>
	/// Callback of the stamp_1 scale tween. It deactivates whatever the stp1 field references,
	/// which is assigned separately from the stamp_1 object found by name.
	/// </summary>
	void disableStamp_1()
	{		
		stp1.SetActive (false);
	}

	/// <summary>
	/// Sets pack_c1's Image fill to 0.01, then raises it by 0.01 per step for 100 steps. The last
	/// value written is 0.01 + 99 × 0.01, about 1.0. Each WaitForSeconds(0.001) lasts at least one
	/// frame, so the fill takes roughly 100 frames. IMAGE_2 to IMAGE_6 repeat this for pack_c2 to
	/// pack_c6.
	/// </summary>
	IEnumerator IMAGE_1()
	{
		float fill_amnt = 0.01f;

		for (int i = 0; i < 100; i++)
		{						
			GameObject.Find ("pack_c1").gameObject.GetComponent<Image>().fillAmount = fill_amnt;
			fill_amnt = fill_amnt + 0.01f;

			yield return new WaitForSeconds (0.001f);
		}
	}

	IEnumerator IMAGE_2()
	{
		float fill_amnt = 0.01f;

		for (int i = 0; i < 100; i++)
		{						
			GameObject.Find ("pack_c2").gameObject.GetComponent<Image>().fillAmount = fill_amnt;
			fill_amnt = fill_amnt + 0.01f;

			yield return new WaitForSeconds (0.001f);
		}
	}

	IEnumerator IMAGE_3()
	{
		float fill_amnt = 0.01f;

		for (int i = 0; i < 100; i++)
		{						
			GameObject.Find ("pack_c3").gameObject.GetComponent<Image>().fillAmount = fill_amnt;
			fill_amnt = fill_amnt + 0.01f;

			yield return new WaitForSeconds (0.001f);
		}
	}
	IEnumerator IMAGE_4()
	{
		float fill_amnt = 0.01f;

		for (int i = 0; i < 100; i++)
		{						
			GameObject.Find ("pack_c4").gameObject.GetComponent<Image>().fillAmount = fill_amnt;
			fill_amnt = fill_amnt + 0.01f;

			yield return new WaitForSeconds (0.001f);
		}
	}

	IEnumerator IMAGE_5()
	{
		float fill_amnt = 0.01f;

		for (int i = 0; i < 100; i++)
		{						
			GameObject.Find ("pack_c5").gameObject.GetComponent<Image>().fillAmount = fill_amnt;
			fill_amnt = fill_amnt + 0.01f;

			yield return new WaitForSeconds (0.001f);
		}
	}
	IEnumerator IMAGE_6()
	{
		float fill_amnt = 0.01f;

		for (int i = 0; i < 100; i++)
		{						
			GameObject.Find ("pack_c6").gameObject.GetComponent<Image>().fillAmount = fill_amnt;

			fill_amnt = fill_amnt + 0.01f;

			yield return new WaitForSeconds (0.001f);
		}
	}

	/// <summary>
	/// Callback of pipe_1's return tween. It points at index 7 and enables off_button_2 without
	/// changing its colour.
	/// </summary>
	void stamp_Machine_2_OffButton_Enable()
	{
		machineSound.Stop ();

		indicator.transform.position = indicatorPos [7];

		iTween.MoveTo (indicator, iTween.Hash ("y", -0.221f, "time", 0.5f, 
			"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		GameObject.Find ("off_button_2").GetComponent<tk2dButton>().enabled = true;
	}

	/// <summary>
	/// Follows the same pattern as stamp_Machine_1_OffButton for machine 2. Pass 1 uses stamp_2 and
	/// pack_c2; pass 2 uses stamp_5 and pack_c5, scaled only to y 0.32.
	/// </summary>
	void stamp_Machine_2_OffButton()
	{
		machineSound.Play ();
		buttonSound.Play ();
		particle7.Play ();

		GameObject.Find ("on_button_2").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);

		GameObject.Find ("off_button_2").GetComponent<tk2dButton>().enabled = false;

		indicator.transform.position = indicatorPos [0];

		iTween.MoveTo (indicator, iTween.Hash ("y", -1.521f, "time", 0.5f, 
			"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		iTween.ScaleTo (GameObject.Find ("pipe_2"), iTween.Hash ("y", 1.5f, "time", 4f, 
			"easetype", iTween.EaseType.linear, "islocal", true, "onComplete", "stamp_Machine_3_OffButton_Enable", "onCompleteTarget", this.gameObject));

		iTween.MoveTo (GameObject.Find ("machine_2"), iTween.Hash ("y", 0.47f, "time", 4f, 
			"easetype", iTween.EaseType.linear, "islocal", true));

		if (step == 1) 
		{			
			iTween.ScaleTo (GameObject.Find ("stamp_2"), iTween.Hash ("y", .4f, "time", 2.5f, 
				"easetype", iTween.EaseType.linear, "islocal", true, "onComplete", "disableStamp_2", "onCompleteTarget", this.gameObject));

			StartCoroutine (IMAGE_2 ());
		}

		if (step == 2) 
		{			
			StartCoroutine (IMAGE_5 ());

		iTween.ScaleTo (GameObject.Find ("stamp_5"), iTween.Hash ("y", .32f, "time", 2.5f, 
		"easetype", iTween.EaseType.linear, "islocal", true, "onComplete", "disableStamp_5", "onCompleteTarget", this.gameObject));
		}
	}

	/// <summary>
	/// Callback of pipe_2's return tween. It points at index 8 and enables off_button_3.
	/// </summary>
	void stamp_Machine_3_OffButton_Enable()
	{
		machineSound.Stop ();

		indicator.transform.position = indicatorPos [8];

		iTween.MoveTo (indicator, iTween.Hash ("y", -0.222f, "time", 0.5f, 
			"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		GameObject.Find ("off_button_3").GetComponent<tk2dButton>().enabled = true;
	}

	/// <summary>
	/// Last off handler; its pipe callback, enableBultUpButton, closes the pass. Pass 1 uses
	/// stamp_3 and pack_c3 at y 0.4, and pass 2 uses stamp_6 and pack_c6 at y 0.32.
	/// </summary>
	void stamp_Machine_3_OffButton()
	{
		machineSound.Play ();
		buttonSound.Play ();
		particle8.Play ();

		GameObject.Find ("on_button_3").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);

		GameObject.Find ("off_button_3").GetComponent<tk2dButton>().enabled = false;

		indicator.transform.position = indicatorPos [0];

		iTween.MoveTo (indicator, iTween.Hash ("y", -1.522f, "time", 0.5f, 
			"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		iTween.ScaleTo (GameObject.Find ("pipe_3"), iTween.Hash ("y", 1.5f, "time", 4f, 
			"easetype", iTween.EaseType.linear, "islocal", true, "onComplete", "enableBultUpButton", "onCompleteTarget", this.gameObject));

		iTween.MoveTo (GameObject.Find ("machine_3"), iTween.Hash ("y", 0.47f, "time", 4f, 
			"easetype", iTween.EaseType.linear, "islocal", true));


		if (step == 1) {			
			iTween.ScaleTo (GameObject.Find ("stamp_3"), iTween.Hash ("y", .4f, "time", 2.5f, 
				"easetype", iTween.EaseType.linear, "islocal", true, "onComplete", "disableStamp_3", "onCompleteTarget", this.gameObject));

			StartCoroutine (IMAGE_3 ());
		}

		if (step == 2) 
		{			
			StartCoroutine (IMAGE_6 ());
			iTween.ScaleTo (GameObject.Find ("stamp_6"), iTween.Hash ("y", .32f, "time", 2.5f, 
				"easetype", iTween.EaseType.linear, "islocal", true, "onComplete", "disableStamp_6", "onCompleteTarget", this.gameObject));
		}
	}

	void disableStamp_2()
	{
		stp2.SetActive (false);
	}

	void disableStamp_3()
	{
		stp3.SetActive (false);
	}

	void disableStamp_4()
	{		
		stp4.SetActive (false);
	}

	void disableStamp_5()
	{
		stp5.SetActive (false);
	}

	void disableStamp_6()
	{
		stp6.SetActive (false);
	}

	/// <summary>
	/// Ends a pass by re-enabling belt-up and raising step, so the next beltUpButton picks the next
	/// belt target. For example, after pass 2, step becomes 3, and the next press sends the belt to
	/// x 21.4 and then calls goButtonEnable.
	/// </summary>
	void enableBultUpButton()
	{
		machineSound.Stop ();

		indicator.transform.position = indicatorPos [1];

		iTween.MoveTo (indicator, iTween.Hash ("y", -1.52f, "time", 0.5f, 
			"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		GameObject.Find ("belt_up_button").GetComponent<tk2dButton>().enabled = true;

		step++;
	}

	/// <summary>
	/// Final callback after the pass-3 belt tween. It stops the belt and wheels, plays the
	/// finishing particle and sound, and bounces the go object to x 3.41. No time is given, so
	/// iTween's default duration applies.
	/// </summary>
	void goButtonEnable()
	{
		beltOnSound.Stop ();

		for (int i = 0; i <= 20; i++)
		{
			GameObject.Find ("wheel (" + i + ")").GetComponent<Animator> ().enabled = false;
		}

		particle.Play ();
		particleSound.Play ();

		iTween.MoveTo (GameObject.Find ("go"), iTween.Hash ("x", 3.41f,
			"easetype", iTween.EaseType.easeInOutBounce));
	}

	/// <summary>
	/// Stores 16 in the static LoadingScene.SceneNumber before loading the scene named
	/// LoadingScene, so the value is already set when that load starts.
	/// </summary>
	void goButton()
	{
		LoadingScene.SceneNumber = 16;
		SceneManager.LoadScene ("LoadingScene");
	}
}
