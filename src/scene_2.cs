/*
 * Runs a hold-to-drive truck scene: while the on-screen button is held, the background scrolls and
 * the tyres spin, and releasing it stops them. When the background reaches its end, level_complete
 * plays the celebration effects, drives the truck off and brings in the next button. That button's
 * handler waits 1.5 seconds, then loads the loading scene with scene number 4.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class scene_2 : MonoBehaviour
{
    public AudioSource particleSound;
    public AudioSource truckSound;
    public AudioSource nyceSound;
    public ParticleSystem particle;
    // Use this for initialization
	void Start () {
        // Forces a 3:2 aspect ratio whatever the screen shape.
        Camera.main.aspect = 1.5f;
	}
	
	// Update is called once per frame
	void Update () {

        if(Input.GetKeyDown(KeyCode.Escape))
            Application.LoadLevel(Application.loadedLevel-1);
	}

    public void button_press()
    {
        truckSound.Play();
        iTween.Resume(GameObject.Find("bg"));
        iTween.Resume(GameObject.Find("tyre_1"));
        iTween.Resume(GameObject.Find("tyre_2"));
        // Because this uses speed 4 instead of a time, the duration depends on how far bg still is
        // from x -4.5. A later press therefore continues from where the release left it, and
        // arrival calls level_complete on this object.
        iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", -4.5f, "easetype", iTween.EaseType.linear, "speed", 4, "onComplete", "level_complete", "onCompleteTarget", gameObject));
        iTween.RotateBy(GameObject.Find("tyre_1"), iTween.Hash("z", -180, "islocal", true,"looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.easeInOutCirc));
        iTween.RotateBy(GameObject.Find("tyre_2"), iTween.Hash("z", -180f, "islocal", true, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.easeInOutCirc));
    }

    public void button_release()
    {
        truckSound.Stop();
        // Stop discards the tweens, which is why button_press builds them again instead of only
        // resuming.
        iTween.Stop(GameObject.Find("bg"));
        iTween.Stop(GameObject.Find("tyre_1"));
        iTween.Stop(GameObject.Find("tyre_2"));
    }

    public void level_complete()
    {
        particle.Play();
        particleSound.Play();
        nyceSound.Play();
        GameObject.Find("Button").gameObject.SetActive(false);
        iTween.Resume(GameObject.Find("tyre_1"));
        iTween.Resume(GameObject.Find("tyre_2"));
        iTween.RotateBy(GameObject.Find("tyre_1"), iTween.Hash("z", -180, "islocal", true, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.easeInOutCirc));
        iTween.RotateBy(GameObject.Find("tyre_2"), iTween.Hash("z", -180f, "islocal", true, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.easeInOutCirc));
        iTween.MoveTo(GameObject.Find("truck"), iTween.Hash("x", 10, "easetype", iTween.EaseType.linear, "speed", 4));
        iTween.MoveTo(GameObject.Find("nxt_btn"), iTween.Hash("x", 4, "easetype", iTween.EaseType.easeInOutBounce));
    }

    public void scene_2_next()
    {
        Invoke("NEXTsCENE", 1.5f);
    }
    public void NEXTsCENE()
    {
        LoadingScene.SceneNumber = 4;
        SceneManager.LoadScene("LoadingScene");
    }
}
