/*
 * Shows an intro text and slides a milk jar into place, then waits for one button press. That
 * press moves a pipe, and when the pipe arrives a pulsing indicator is revealed. goButton then
 * sets scene number 6 and loads the loading scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene_4_2 : MonoBehaviour
{
    public GameObject Indicator;
    public ParticleSystem buttonParticle;
    public AudioSource buttonSound;
    public GameObject TextImage;
    public AudioSource textSound; 
    void Start()
    {
        TeldetixAli.ShowAddBanner(TeldetixAli.TeldetixAdPostion.BottomRight);
        StartCoroutine(moveBacKText());
        // The indicator stays hidden until indicatorOn, after the pipe's tween has ended.
        Indicator.SetActive(false);
        // No "time" is given, so iTween's default duration applies.
        iTween.MoveTo(GameObject.Find("Milk Jar"), iTween.Hash("x", 0.1234268f, "easetype", iTween.EaseType.linear));
    }
    IEnumerator moveBacKText()
    {

        iTween.MoveTo(TextImage, iTween.Hash("y", 1.4f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "onComplete", "playTextSound", "onCompleteTarget", this.gameObject));
        // The wait includes the 0.5-second drop-in, so the text stays visible for about 1.5
        // seconds.
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(TextImage, iTween.Hash("y", 5f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce));
    }
    void playTextSound()
    {
        textSound.Play();
    }
    // Update is called once per frame
    void Update ()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {

            Application.LoadLevel(Application.loadedLevel - 1);

        }
	}
 
    /// <summary>
    /// Stops the button's own animator, then slides the pipe; iTween calls indicatorOn by name only
    /// when that tween finishes.
    /// </summary>
    void MilkButton()
    {
        buttonParticle.Play(); 
        buttonSound.Play();
        GameObject.Find ("Milk Button").GetComponent<Animator> ().enabled = false;
        iTween.MoveTo(GameObject.Find("Pipe"), iTween.Hash("x", -2.8f,"easetype",iTween.EaseType.linear, "onComplete", "indicatorOn", "onCompleteTarget",this.gameObject));
    }

    void indicatorOn()
    {
        Indicator.SetActive(true);
        iTween.MoveTo(Indicator, iTween.Hash("y", -0.8f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }

    void goButton()
    {
        buttonParticle.Play();
        buttonSound.Play();
        // The static scene number is set before loading LoadingScene.
        LoadingScene.SceneNumber = 6;
        SceneManager.LoadScene("LoadingScene");
    }



}
