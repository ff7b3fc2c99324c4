/*
 * Runs a three-round topping sequence on a belt by enabling one tk2dButton at a time. In each
 * round, the up button moves lines_parent, and the end of that move enables the down button. After
 * that, the pista, cashew and almond machines are switched on and then off in turn. Each on-press
 * starts a 3.2 second coroutine that plays the matching topped animator and then enables that
 * machine's off button. shapeNo, starting at 1, picks the belt target and the topped animators,
 * and almondOffButton advances it. The indicator is moved to an indicatorPos entry and bobbed with
 * a ping-pong tween near the button to press next.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene12 : MonoBehaviour
{
    public GameObject pistaFalling, cashewFalling, almondFalling;
    public GameObject indicator;
    /// <summary>
    /// Indexes 0 to 5 are read, so at least six entries are needed. Index 0 is used during the belt
    /// and machine-on moves, 1 before the up button, 2 for the down button, and 3 to 5 for the
    /// three machines' on and off buttons.
    /// </summary>
    public Vector3[] indicatorPos;

    public GameObject TextImage;

    public AudioSource textSound, buttonSound, particleSound, beltOnSound, beltOffSounD,toppingSOUND;
    public ParticleSystem particle, particle1, particle2, particle3, particle4, particle5, particle6, particle7, particle8;

    /// <summary>
    /// Round counter from 1 to 3. It chooses the lines_parent target x and which topped animators
    /// run, and only almondOffButton raises it.
    /// </summary>
    private int shapeNo = 1;
    private int step = 1;

    void Start()
    {
        // Drops the text in, then lifts it away after 2 seconds.
        StartCoroutine(moveBacKText());

        // All six machine buttons start disabled, and the handlers below enable them one at a time
        // in sequence order.
        GameObject.Find("on_button_1").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("off_button_1").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("on_button_2").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("off_button_2").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("on_button_3").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("off_button_3").GetComponent<tk2dButton>().enabled = false;

        // Alpha 1 shows the sprite and alpha 0 hides it. Showing or hiding each button's sprite is
        // paired with enabling or disabling its tk2dButton.
        GameObject.Find("upButton").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        GameObject.Find("upButton").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("dwonButton").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        GameObject.Find("dwonButton").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("rabit_topped").GetComponent<Animator>().enabled = false;
        GameObject.Find("fish_topped").GetComponent<Animator>().enabled = false;
        GameObject.Find("crocodile_topped").GetComponent<Animator>().enabled = false;
        GameObject.Find("baby_topped").GetComponent<Animator>().enabled = false;
        GameObject.Find("butterfly_topped").GetComponent<Animator>().enabled = false;
        GameObject.Find("heart_topped").GetComponent<Animator>().enabled = false;

        // Covers round_cutter_1 to round_cutter_6; the pista machine drives cutters 3 and 4, the
        // cashew machine 1 and 2, and the almond machine 5 and 6.
        for (int i = 1; i <= 6; i++)
        {
            GameObject.Find("round_cutter_" + i).GetComponent<Animator>().enabled = false;
        }

        indicator.transform.localPosition = indicatorPos[1];
        iTween.MoveTo(indicator, iTween.Hash("y", -1.21, "time", 0.5, "easetype", "linear", "looptype", "pingPong"));
    }

    IEnumerator moveBacKText()
    {
        iTween.MoveTo(TextImage, iTween.Hash("y", 1.4, "time", 0.5, "easetype", "easeInBounce", "onComplete", "playTextSound", "onCompleteTarget", gameObject));
        // The 2 second wait counts from the start of the 0.5 second drop, so the text rests for
        // about 1.5 seconds.
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(TextImage, iTween.Hash("y", 5, "time", 0.5, "easetype", "easeInBounce"));
    }

    void playTextSound()
    {
        textSound.Play();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(Application.loadedLevel - 1);
        }
    }

    void BeltUpButton()
    {
        buttonSound.Play();
        beltOnSound.Play();
        particle1.Play();
        indicator.transform.localPosition = indicatorPos[0];
        iTween.MoveTo(indicator, iTween.Hash("y", -2.02, "time", 0.5, "easetype", "linear", "looptype", "pingPong"));

        GameObject.Find("upButton").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        GameObject.Find("upButton").GetComponent<tk2dButton>().enabled = false;
        // The down button becomes visible here, but its tk2dButton stays disabled until
        // beltDownButtonEnable, so it cannot be pressed during the 5 second belt move.
        GameObject.Find("dwonButton").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

        // The belt target depends on the round: shapeNo 1 moves to x 0, 2 to x 8.05, and 3 to x
        // 16. The third move calls enableGoButton instead of beltDownButtonEnable, which ends the
        // sequence.
        if (shapeNo == 1)
        {
            iTween.MoveTo(GameObject.Find("lines_parent"), iTween.Hash("x", 0f, "time", 5, "easetype", "linear", "onComplete", "beltDownButtonEnable", "onCompleteTarget", gameObject));
        }
        if(shapeNo == 2)
        {
            iTween.MoveTo(GameObject.Find("lines_parent"), iTween.Hash("x", 8.05f, "time", 5, "easetype", "linear", "onComplete", "beltDownButtonEnable", "onCompleteTarget", gameObject));
            
        }
        if(shapeNo == 3)
        {
            iTween.MoveTo(GameObject.Find("lines_parent"), iTween.Hash("x", 16f, "time", 5, "easetype", "linear", "onComplete", "enableGoButton", "onCompleteTarget", gameObject));
        }
        
    }

    /// <summary>
    /// Called by iTween when the first or second belt move ends.
    /// </summary>
    void beltDownButtonEnable()
    {
        beltOnSound.Stop();
        indicator.transform.localPosition = indicatorPos[2];
        iTween.MoveTo(indicator, iTween.Hash("y", -2.26, "time", 0.5, "easetype", "linear", "looptype", "pingPong"));
        GameObject.Find("dwonButton").GetComponent<tk2dButton>().enabled = true;
    }

    /// <summary>
    /// Hides the down button and shows the up button's sprite. The up button's tk2dButton remains
    /// disabled until almondOffButton, so the machines must run first.
    /// </summary>
    void beltDownButton()
    {
        buttonSound.Play();
        particle2.Play();
        GameObject.Find("on_button_1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        GameObject.Find("on_button_1").GetComponent<tk2dButton>().enabled = true;
        indicator.transform.localPosition = indicatorPos[3];
        iTween.MoveTo(indicator, iTween.Hash("y", 1.782, "time", 0.5, "easetype", "linear", "looptype", "pingPong"));

        GameObject.Find("dwonButton").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("upButton").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        GameObject.Find("dwonButton").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

    }

    void pistaMachineOnButton()
    {
        buttonSound.Play();
        particle3.Play();
        indicator.transform.localPosition = indicatorPos[0];
        iTween.MoveTo(indicator, iTween.Hash("y", -2.01, "time", 0.5, "easetype", "linear", "looptype", "pingPong"));

        GameObject.Find("on_button_1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        GameObject.Find("on_button_1").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("round_cutter_3").GetComponent<Animator>().enabled = true;
        GameObject.Find("round_cutter_4").GetComponent<Animator>().enabled = true;

        // Moves the five objects pista (0) to pista (4), each to local y -0.55 over 6 seconds; the
        // cashew and almond loops move six objects each.
        for (int i = 0; i <= 4; i++)
        {
            iTween.MoveTo(GameObject.Find("pista (" + i + ")"), iTween.Hash("y", -0.55, "time", 6, "islocal", true, "easetype", "linear"));
        }
        toppingSOUND.Play();
        // The 1.8 second drop calls pistaTopping by name on this object when it finishes.
        iTween.MoveTo(GameObject.Find("pista_falling"), iTween.Hash("y", -1.46, "time", 1.8, "easetype", "linear", "onComplete", "pistaTopping", "onCompleteTarget", gameObject));

        StartCoroutine(enablePistaOffButton());
    }

    IEnumerator enablePistaOffButton()
    {
        // shapeNo 1 plays rabit_topped and 2 plays baby_topped; with shapeNo 3 neither branch
        // runs, so no topped animation plays.
        if(shapeNo == 1)
        GameObject.Find("rabit_topped").GetComponent<Animator>().enabled = true;
        if (shapeNo == 2)
            GameObject.Find("baby_topped").GetComponent<Animator>().enabled = true;

        // After 3.2 seconds the topping sound stops, the animator started above is switched off,
        // and off_button_1 becomes usable.
        yield return new WaitForSeconds(3.2f);
        toppingSOUND.Stop();
        particle6.Play();
        if (shapeNo == 1)
            GameObject.Find("rabit_topped").GetComponent<Animator>().enabled = false;
        if (shapeNo == 2)
            GameObject.Find("baby_topped").GetComponent<Animator>().enabled = false;

        GameObject.Find("off_button_1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        GameObject.Find("off_button_1").GetComponent<tk2dButton>().enabled = true;
        indicator.transform.localPosition = indicatorPos[3];
        iTween.MoveTo(indicator, iTween.Hash("y", 1.779, "time", 0.5, "easetype", "linear", "looptype", "pingPong"));
    }

    void pistaOffButton()
    {
        buttonSound.Play();
        particle3.Play();
        // The on_button_1 sprite is shown again while its tk2dButton stays disabled, so the button
        // is visible but cannot be pressed.
        GameObject.Find("on_button_1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

        GameObject.Find("round_cutter_3").GetComponent<Animator>().enabled = false;
        GameObject.Find("round_cutter_4").GetComponent<Animator>().enabled = false;
        indicator.transform.localPosition = indicatorPos[4];
        iTween.MoveTo(indicator, iTween.Hash("y", 1.7812, "time", 0.5, "easetype", "linear", "looptype", "pingPong"));

        // Passes control to the cashew machine by disabling off_button_1 and enabling on_button_2.
        GameObject.Find("off_button_1").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("on_button_2").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("on_button_2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

    }

    void cashewMachineOnButton()
    {
        buttonSound.Play();
        particle4.Play();
        toppingSOUND.Play();
        indicator.transform.localPosition = indicatorPos[0];
        iTween.MoveTo(indicator, iTween.Hash("y", -2.031, "time", 0.5, "easetype", "linear", "looptype", "pingPong"));

        GameObject.Find("on_button_2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        GameObject.Find("on_button_2").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("round_cutter_1").GetComponent<Animator>().enabled = true;
        GameObject.Find("round_cutter_2").GetComponent<Animator>().enabled = true;

        for (int i = 0; i <= 5; i++)
        {
            iTween.MoveTo(GameObject.Find("cashew (" + i + ")"), iTween.Hash("y", -0.55, "time", 6, "islocal", true, "easetype", "linear"));
        }
        // The cashew drop calls cashewTopping by name when it finishes.
        iTween.MoveTo(GameObject.Find("cashew_falling"), iTween.Hash("y", -1.46, "time", 1.8, "easetype", "linear", "onComplete", "cashewTopping", "onCompleteTarget", gameObject));

        StartCoroutine(enableCashewOffButton());
    }

    IEnumerator enableCashewOffButton()
    {
        // shapeNo 1 plays fish_topped and 2 plays butterfly_topped, following the same 3.2 second
        // on/off pattern as the pista coroutine.
        if(shapeNo == 1)
            GameObject.Find("fish_topped").GetComponent<Animator>().enabled = true;
        if (shapeNo == 2)
            GameObject.Find("butterfly_topped").GetComponent<Animator>().enabled = true;

        yield return new WaitForSeconds(3.2f);
        toppingSOUND.Stop();
        particle7.Play();
        if (shapeNo == 1)
            GameObject.Find("fish_topped").GetComponent<Animator>().enabled = false;
        if (shapeNo == 2)
            GameObject.Find("butterfly_topped").GetComponent<Animator>().enabled = false;


        GameObject.Find("off_button_2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        GameObject.Find("off_button_2").GetComponent<tk2dButton>().enabled = true;
        indicator.transform.localPosition = indicatorPos[4];
        iTween.MoveTo(indicator, iTween.Hash("y", 1.7789, "time", 0.5, "easetype", "linear", "looptype", "pingPong"));
    }

    void almondMachineOnButton()
    {
        buttonSound.Play();
        particle5.Play();
        toppingSOUND.Play();
        indicator.transform.localPosition = indicatorPos[0];
        iTween.MoveTo(indicator, iTween.Hash("y", -2.041, "time", 0.5, "easetype", "linear", "looptype", "pingPong"));

        GameObject.Find("on_button_3").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        GameObject.Find("on_button_3").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("round_cutter_5").GetComponent<Animator>().enabled = true;
        GameObject.Find("round_cutter_6").GetComponent<Animator>().enabled = true;

        for (int i = 0; i <= 5; i++)
        {
            iTween.MoveTo(GameObject.Find("almond (" + i + ")"), iTween.Hash("y", -0.55, "time", 6, "islocal", true, "easetype", "linear"));
        }
        // The almond drop calls almondTopping by name when it finishes.
        iTween.MoveTo(GameObject.Find("almond_falling"), iTween.Hash("y", -1.46, "time", 1.8, "easetype", "linear", "onComplete", "almondTopping", "onCompleteTarget", gameObject));

        StartCoroutine(enableAlmondOffButton());
    }

    IEnumerator enableAlmondOffButton()
    {
        // shapeNo 1 plays crocodile_topped and 2 plays heart_topped.
        if(shapeNo == 1)
        GameObject.Find("crocodile_topped").GetComponent<Animator>().enabled = true;
        if(shapeNo == 2)
        GameObject.Find("heart_topped").GetComponent<Animator>().enabled = true;

        yield return new WaitForSeconds(3.2f);
        toppingSOUND.Stop();
        particle8.Play();
        if (shapeNo == 1)
            GameObject.Find("crocodile_topped").GetComponent<Animator>().enabled = false;
        if(shapeNo == 2)
            GameObject.Find("heart_topped").GetComponent<Animator>().enabled = false;
        GameObject.Find("off_button_3").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        GameObject.Find("off_button_3").GetComponent<tk2dButton>().enabled = true;
        indicator.transform.localPosition = indicatorPos[5];
        iTween.MoveTo(indicator, iTween.Hash("y", 1.783, "time", 0.5, "easetype", "linear", "looptype", "pingPong"));
    }

    void cashewOffButton()
    {
        buttonSound.Play();
        particle4.Play();
        GameObject.Find("on_button_2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

        GameObject.Find("round_cutter_1").GetComponent<Animator>().enabled = false;
        GameObject.Find("round_cutter_2").GetComponent<Animator>().enabled = false;

        // Passes control to the almond machine by enabling on_button_3 while disabling
        // off_button_2.
        GameObject.Find("on_button_3").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("on_button_3").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

        indicator.transform.localPosition = indicatorPos[5];
        iTween.MoveTo(indicator, iTween.Hash("y", 1.786, "time", 0.5, "easetype", "linear", "looptype", "pingPong"));
        GameObject.Find("off_button_2").GetComponent<tk2dButton>().enabled = false;
        step = 3;
    }

    /// <summary>
    /// Ends a round: it stops the almond cutters, moves the indicator back to the up button,
    /// enables that button, and advances shapeNo.
    /// </summary>
    void almondOffButton()
    {
        buttonSound.Play();
        particle5.Play();
        toppingSOUND.Stop();
        GameObject.Find("round_cutter_5").GetComponent<Animator>().enabled = false;
        GameObject.Find("round_cutter_6").GetComponent<Animator>().enabled = false;

        GameObject.Find("on_button_3").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        indicator.transform.localPosition = indicatorPos[1];
        iTween.MoveTo(indicator, iTween.Hash("y", -1.231, "time", 0.5, "easetype", "linear", "looptype", "pingPong"));
        GameObject.Find("off_button_3").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("upButton").GetComponent<tk2dButton>().enabled = true;
        // once keeps the round from advancing twice in a single call. With shapeNo 1, the first
        // block sets it to 2 and clears once, so the second block is skipped. With shapeNo 2, only
        // the second block runs and sets it to 3. With shapeNo 3, neither block runs.
        bool once = true;
        if(shapeNo == 1 && once)
        {
                shapeNo = 2;
                once = false;
                // Moves the three falling objects to fixed local positions so that the next
                // round's drops to y -1.46 start from these points.
                cashewFalling.transform.localPosition = new Vector3(0.02f, -0.54f, 0);
                pistaFalling.transform.localPosition = new Vector3(0.01999998f, -0.61f, 0);
                almondFalling.transform.localPosition = new Vector3(0.03f, -0.33f, 0);
        }

        if(shapeNo == 2 && once)
        {
            shapeNo = 3;
            once = false;
            cashewFalling.transform.localPosition = new Vector3(0.02f, -0.54f, 0);
            pistaFalling.transform.localPosition = new Vector3(0.01999998f, -0.61f, 0);
            almondFalling.transform.localPosition = new Vector3(0.03f, -0.33f, 0);
        }
    }

    /// <summary>
    /// Called by iTween when the shapeNo 3 belt move ends.
    /// </summary>
    void enableGoButton()
    {
        beltOnSound.Stop();
        particle.Play();
        particleSound.Play();
        iTween.MoveTo(GameObject.Find("go"), iTween.Hash("x", 3.61, "easetype", "easeInOutBounce"));
    }

    void goButton()
    {
        // Set before LoadScene, because the static value has to be in place when LoadingScene
        // loads.
        LoadingScene.SceneNumber = 14;
        SceneManager.LoadScene("LoadingScene");
    }
}
