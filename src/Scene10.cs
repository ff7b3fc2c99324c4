/*
 * Plays a timed intro in which each stage starts the next through iTween completion callbacks,
 * named as strings with this object as the target. The truck drives in, then MoveTimePanel stops
 * it and bounces the panel in, then freezing grows the ice and starts a nine-second coroutine that
 * drives the truck off, and enableGoButton finally slides the go button on screen. The clock and
 * top_ice animators stay disabled from Start until MoveTimePanel, so their animations begin with
 * the panel. goButton stores the next scene number, then loads the loading scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene10 : MonoBehaviour
{
    public AudioSource textSound, truckSound, buttonMoveSound, particleSound;
    public ParticleSystem particle;
    public Animator clockAnim;

	// Use this for initialization
	void Start ()
    {
        TeldetixAli.ShowAddBanner(TeldetixAli.TeldetixAdPostion.BottomRight);

        // Both animators are switched back on in MoveTimePanel, so the clock and ice stay still
        // while the truck drives in.
        clockAnim.enabled = false;
        GameObject.Find("top_ice").GetComponent<Animator>().enabled = false;

        truckSound.Play();
        // When this 3.5 second linear move to x -1.29 ends, iTween calls MoveTimePanel by name on
        // this object.
        iTween.MoveTo(GameObject.Find("truck"), iTween.Hash("x", -1.29, "time", 3.5, "easetype", "linear", "onComplete", "MoveTimePanel", "onCompleteTarget", gameObject));
        // Each tyre turns 360 degrees every 2 seconds and loops until MoveTimePanel calls
        // iTween.Stop on it.
        iTween.RotateBy(GameObject.Find("tyre_1"), iTween.Hash("z", 360, "time", 2, "islocal", true, "looptype", "loop", "easetype", "linear"));
        iTween.RotateBy(GameObject.Find("tyre_2"), iTween.Hash("z", 360, "time", 2, "islocal", true, "looptype", "loop", "easetype", "linear"));
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape loads the build index just before the current one.
            Application.LoadLevel(Application.loadedLevel - 1);
        }
    }

    void playTextSound()
    {
        textSound.Play();
    }

    void MoveTimePanel()
    {
        truckSound.Stop();
        textSound.Play();
        iTween.Stop(GameObject.Find("tyre_1"));
        iTween.Stop(GameObject.Find("tyre_2"));
        iTween.MoveTo(GameObject.Find("time_to_freeze"), iTween.Hash("x", 2.62, "time", 2, "easetype", "easeOutBounce", "onComplete", "freezing", "onCompleteTarget", gameObject));
        GameObject.Find("top_ice").GetComponent<Animator>().enabled = true;
        clockAnim.enabled = true;
    }

    void freezing()
    {
        // Runs for i = 0 to 4, covering ice_falling (0) through ice_falling (4); each scales to y
        // 1 over 15 seconds.
        for (int i = 0; i <= 4; i++)
        {
            iTween.ScaleTo(GameObject.Find("ice_falling (" + i + ")"), iTween.Hash("y", 1, "time", 15, "easetype", "linear"));
        }
        StartCoroutine(moveTruck());
    }

    IEnumerator moveTruck()
    {
        // The truck leaves 9 seconds into the 15 second ice scaling.
        yield return new WaitForSeconds(9);
        truckSound.Play();
        iTween.MoveTo(GameObject.Find("time_to_freeze"), iTween.Hash("x", 7.8, "time", 2, "easetype", "easeOutBounce"));
        iTween.RotateBy(GameObject.Find("tyre_1"), iTween.Hash("z", 360, "time", 2, "islocal", true, "looptype", "loop", "easetype", "linear"));
        iTween.RotateBy(GameObject.Find("tyre_2"), iTween.Hash("z", 360, "time", 2, "islocal", true, "looptype", "loop", "easetype", "linear"));
        // enableGoButton runs when this 5 second move to x 8.15 ends.
        iTween.MoveTo(GameObject.Find("truck"), iTween.Hash("x", 8.15, "time", 5, "easetype", "linear", "onComplete", "enableGoButton", "onCompleteTarget", this.gameObject));
    }

    void enableGoButton()
    {
        particleSound.Play();
        particle.Play();
        truckSound.Stop();
        buttonMoveSound.Play();
        iTween.MoveTo(GameObject.Find("go"), iTween.Hash("x", 3.49, "easetype", "easeInOutBounce"));
    }

    void goButton()
    {
        // A static field keeps its value across the scene change, so it must be set before
        // LoadScene.
        LoadingScene.SceneNumber = 12;
        SceneManager.LoadScene("LoadingScene");
    }
}
