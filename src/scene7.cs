/*
 * Runs one scene as a fixed chain of steps. Start disables every step button except
 * chocolate_move_on_button. Each handler then disables its own button, plays an effect and starts
 * an iTween or coroutine, and the method that runs when that finishes enables the next button.
 * Chocolate fills two pipes and a jar, the topping machine lowers, three on buttons drop cheese,
 * sugar and butter, and three off buttons raise the pipes again. The machine then rises, and gas
 * on and off run a timed fire before the go button loads LoadingScene. Progress lives only in
 * which tk2dButton components are enabled, and every object is looked up by its scene name.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// The onComplete strings passed to iTween name methods of this class, and iTween calls them by
/// name on this GameObject, so renaming a method without updating its string stops the chain at
/// that step.
/// </summary>
public class scene7 : MonoBehaviour
{
    /// <summary>
    /// Bobbing pointer: each step snaps it to an indicatorPos entry, then starts a 0.5s linear
    /// ping-pong MoveTo toward a fixed y, so it swings between the entry's y and that target.
    /// </summary>
    public GameObject Indicator;
    /// <summary>
    /// Indexed 0 to 5 below, so it needs at least six entries: 1 at start, 2, 3 and 4 when button
    /// 1, 2 or 3 is enabled, 5 for the gas buttons, and 0 while an animation runs with no button
    /// waiting.
    /// </summary>
    public Vector3[] indicatorPos;
    /// <summary>
    /// Kept inactive except between GasOnButton and gasOffButton.
    /// </summary>
    public GameObject fire;
    //======singing
    public AudioSource buttonSOUND;
    public AudioSource particleSound;
    public AudioSource buttonMoveSound;
    public AudioSource toppingSound;
    public AudioSource gasSound;
    public AudioSource fireSound;
    public AudioSource machineMoveSound;
    //======particles
    public ParticleSystem particle;
    public ParticleSystem chocolateMoveONpARTICLE;
    public ParticleSystem toppingMachienParticle;
    public ParticleSystem cheesePartilce;
    public ParticleSystem SugarParticle;
    public ParticleSystem ButterParticle;
    public ParticleSystem gasOnParticle;
    public ParticleSystem smokeParticle;

    void Start()
    {
        TeldetixAli.HideAddBanner();

        // The start index is 1; the ping-pong loop keeps bobbing until the next step moves the
        // indicator elsewhere.
        Indicator.transform.position = indicatorPos[1];
        iTween.MoveTo(Indicator, iTween.Hash("y", -0.78f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        // Only the first step's button is enabled and opaque; all later buttons start disabled and
        // become usable only when the step before them finishes.
        GameObject.Find("chocolate_move_on_button").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("chocolate_move_on_button").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("on_button_1").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("on_button_2").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("on_button_3").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("off_button_1").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("off_button_2").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("off_button_3").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("gas_on_button").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("gas_off_button").GetComponent<tk2dButton>().enabled = false;
        // These Animators stay off until stopeFiringChocolate turns them on for the timed fire.
        GameObject.Find("fired_chocolate").GetComponent<Animator>().enabled = false;
        // GameObject.Find returns only active objects, so if the fire field refers to the object
        // named fire, this lookup has to come before the deactivation below.
        GameObject.Find("fire").GetComponent<Animator>().enabled = false;
        fire.SetActive(false);
        // The falling sprites stay where they are but are made transparent (alpha 0) until
        // fallTopping shows and drops them; the counts 4, 4 and 5 match the loops there and in
        // enableToppingChocolate.
        for (int i = 1; i <= 4; i++)
        {
            GameObject.Find("cheese_falling_" + i).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
        }
        for (int i = 1; i <= 4; i++)
        {
            GameObject.Find("sugar_falling_" + i).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
        }

        for (int i = 1; i <= 5; i++)
        {
            GameObject.Find("butter_falling_" + i).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
        }

    }

    void Update()
    {
        // Escape goes back by loading the build index one below the current scene.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(Application.loadedLevel - 1);
        }

    }
    //-----------------button stuffs
    void chocolateMoveOnButton()
    {
        // Starts the chocolate chain: the horizontal pipe scales for 2.5s, then the vertical pipe
        // for 2.5s, then the jar for 5s, so the topping machine button arrives 10 seconds after
        // this press.
        buttonSOUND.Play();
        chocolateMoveONpARTICLE.Play();
        // The button is disabled and hidden at once, which keeps it from being used to start the
        // chain a second time.
        GameObject.Find("chocolate_move_on_button").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("chocolate_move_on_button").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
        Indicator.transform.position = indicatorPos[0];
        iTween.MoveTo(Indicator, iTween.Hash("y", -0.79f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        // Only the x scale changes. onCompleteTarget set to this GameObject is what routes the
        // verticalChocolateMove callback back here.
        iTween.ScaleTo(GameObject.Find("straight_chocolate_h"), iTween.Hash("x", 0.9037796, "time", 2.5f, "easetype", iTween.EaseType.linear, "onComplete", "verticalChocolateMove", "onCompleteTarget", gameObject));
    }

    /// <summary>
    /// Second link: scales the vertical pipe's x to 0.386022 over 2.5s, then hands over to the jar.
    /// </summary>
    void verticalChocolateMove()
    {
        iTween.ScaleTo(GameObject.Find("straight_chocolate_v"), iTween.Hash("x", 0.386022, "time", 2.5f, "easetype", iTween.EaseType.linear, "onComplete", "jarChocolateScaleIncrease", "onCompleteTarget", gameObject));
    }


    /// <summary>
    /// Grows the jar chocolate's y scale over 5s, the longest wait before the topping machine
    /// button shows.
    /// </summary>
    void jarChocolateScaleIncrease()
    {
        iTween.ScaleTo(GameObject.Find("chocolate_1"), iTween.Hash("y", 0.7333015f, "time", 5f, "easetype", iTween.EaseType.linear, "onComplete", "showToppingMachineButton", "onCompleteTarget", gameObject));
    }

    void showToppingMachineButton()
    {
        buttonMoveSound.Play();
        // No time is given, so iTween's default duration applies; this only slides the button in
        // to x 3.5 and does not change its tk2dButton.
        iTween.MoveTo(GameObject.Find("topping_machine_button"), iTween.Hash("x", 3.5f, "easetype", iTween.EaseType.easeInOutBounce));
    }

    void toppingMachineButton()
    {
        buttonSOUND.Play();
        toppingMachienParticle.Play();
        machineMoveSound.Play();
        // The button is slid back out to x 5.9 rather than disabled.
        iTween.MoveTo(GameObject.Find("topping_machine_button"), iTween.Hash("x", 5.9f, "easetype", iTween.EaseType.easeInOutBounce));
        // The machine descends to y 2.4 over 5s while machineMoveSound loops; enableOnButton1
        // stops that sound on arrival.
        iTween.MoveTo(GameObject.Find("Topping_Machine"), iTween.Hash("y", 2.4f, "time", 5f, "easetype", iTween.EaseType.linear, "onComplete", "enableOnButton1", "onCompleteTarget", gameObject));
    }
    void enableOnButton1()
    {
        machineMoveSound.Stop();
        Indicator.transform.position = indicatorPos[2];
        iTween.MoveTo(Indicator, iTween.Hash("y", 1.9f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        GameObject.Find("on_button_1").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("on_button_1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
    }

    /// <summary>
    /// On buttons share one pattern: disable and hide themselves, start their cutter pair's
    /// Animators, and lower their pipe_front to local y -1.768 in 2s. The pipe's onComplete stops
    /// the cutters and enables the next button, so cheese leads to sugar and sugar leads to butter.
    /// </summary>
    void cheeseOnButton()
    {
        buttonSOUND.Play();
        cheesePartilce.Play();
        Indicator.transform.position = indicatorPos[0];
        iTween.MoveTo(Indicator, iTween.Hash("y", -0.79f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        GameObject.Find("on_button_1").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("on_button_1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("round_cutter_1").GetComponent<Animator>().enabled = true;
        GameObject.Find("round_cutter_11").GetComponent<Animator>().enabled = true;
        // With islocal, -1.768 is in the parent's space; cheeseOffButton later returns this pipe
        // to -1.451.
        iTween.MoveTo(GameObject.Find("pipe_front_1"), iTween.Hash("y", -1.768f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true, "onComplete", "enableOnButton2", "onCompleteTarget", gameObject));
    }

    void enableOnButton2()
    {
        // Disabling the cutters here keeps them running exactly as long as the 2s pipe move.
        GameObject.Find("round_cutter_1").GetComponent<Animator>().enabled = false;
        GameObject.Find("round_cutter_11").GetComponent<Animator>().enabled = false;

        Indicator.transform.position = indicatorPos[3];
        iTween.MoveTo(Indicator, iTween.Hash("y", 1.9f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        GameObject.Find("on_button_2").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("on_button_2").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
    }

    /// <summary>
    /// Same pattern as cheeseOnButton, applied to pipe 2 and cutters 2/22.
    /// </summary>
    void sugarOnButton()
    {
        buttonSOUND.Play();
        SugarParticle.Play();
        GameObject.Find("round_cutter_2").GetComponent<Animator>().enabled = true;
        GameObject.Find("round_cutter_22").GetComponent<Animator>().enabled = true;
        Indicator.transform.position = indicatorPos[0];
        iTween.MoveTo(Indicator, iTween.Hash("y", -0.79f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        GameObject.Find("on_button_2").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("on_button_2").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
        iTween.MoveTo(GameObject.Find("pipe_front_2"), iTween.Hash("y", -1.768f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true, "onComplete", "enableOnButton3", "onCompleteTarget", gameObject));
    }

    void enableOnButton3()
    {
        GameObject.Find("round_cutter_2").GetComponent<Animator>().enabled = false;
        GameObject.Find("round_cutter_22").GetComponent<Animator>().enabled = false;
        Indicator.transform.position = indicatorPos[4];
        iTween.MoveTo(Indicator, iTween.Hash("y", 1.9f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        GameObject.Find("on_button_3").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("on_button_3").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
    }

    /// <summary>
    /// Last on button; its pipe's onComplete goes to fallTopping instead of enabling another
    /// button.
    /// </summary>
    void butterOnButton()
    {
        buttonSOUND.Play();
        ButterParticle.Play();
        GameObject.Find("round_cutter_3").GetComponent<Animator>().enabled = true;
        GameObject.Find("round_cutter_33").GetComponent<Animator>().enabled = true;
        Indicator.transform.position = indicatorPos[0];
        iTween.MoveTo(Indicator, iTween.Hash("y", -0.79f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        GameObject.Find("on_button_3").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("on_button_3").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
        iTween.MoveTo(GameObject.Find("pipe_front_3"), iTween.Hash("y", -1.768f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true, "onComplete", "fallTopping", "onCompleteTarget", gameObject));
    }

    /// <summary>
    /// Starts all six cutter Animators, shows the thirteen falling sprites (4 cheese, 4 sugar, 5
    /// butter) and drops them to world y -2 over 4s, while the three ingredient images sink over
    /// 3s.
    /// </summary>
    void fallTopping()
    {
        GameObject.Find("round_cutter_3").GetComponent<Animator>().enabled = false;
        GameObject.Find("round_cutter_33").GetComponent<Animator>().enabled = false;

        GameObject.Find("round_cutter_3").GetComponent<Animator>().enabled = true;
        GameObject.Find("round_cutter_33").GetComponent<Animator>().enabled = true;
        GameObject.Find("round_cutter_2").GetComponent<Animator>().enabled = true;
        GameObject.Find("round_cutter_22").GetComponent<Animator>().enabled = true;
        GameObject.Find("round_cutter_1").GetComponent<Animator>().enabled = true;
        GameObject.Find("round_cutter_11").GetComponent<Animator>().enabled = true;

        for (int i = 1; i <= 4; i++)
        {
            GameObject.Find("cheese_falling_" + i).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
            iTween.MoveTo(GameObject.Find("cheese_falling_" + i), iTween.Hash("y", -2f, "time", 4f, "easetype", iTween.EaseType.linear));
        }
        for (int i = 1; i <= 4; i++)
        {
            GameObject.Find("sugar_falling_" + i).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
            iTween.MoveTo(GameObject.Find("sugar_falling_" + i), iTween.Hash("y", -2f, "time", 4f, "easetype", iTween.EaseType.linear));
        }

        for (int i = 1; i <= 5; i++)
        {
            GameObject.Find("butter_falling_" + i).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
            // Only the butter tweens carry an onComplete, so enableToppingChocolate is reached
            // when the butter lands after 4s; by then the 3s image moves have already finished.
            iTween.MoveTo(GameObject.Find("butter_falling_" + i), iTween.Hash("y", -2f, "time", 4f, "easetype", iTween.EaseType.linear, "onComplete", "enableToppingChocolate", "onCompleteTarget", gameObject));
        }
        iTween.MoveTo(GameObject.Find("cheese_img"), iTween.Hash("y", -0.53f, "time", 3f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("sugar_img"), iTween.Hash("y", -0.32f, "time", 3f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("butter_img"), iTween.Hash("y", -0.53f, "time", 3f, "easetype", iTween.EaseType.linear, "islocal", true));
        toppingSound.Play();
    }

    /// <summary>
    /// Removes the falling sprites once they have landed. After the destroy they no longer resolve
    /// by name, so nothing after this step can look them up again.
    /// </summary>
    void enableToppingChocolate()
    {
        toppingSound.Stop();
        for (int i = 1; i <= 4; i++)
        {
            Destroy(GameObject.Find("cheese_falling_" + i));
        }
        for (int i = 1; i <= 4; i++)
        {
            Destroy(GameObject.Find("sugar_falling_" + i));
        }

        for (int i = 1; i <= 5; i++)
        {
            Destroy(GameObject.Find("butter_falling_" + i));
        }

        GameObject.Find("round_cutter_3").GetComponent<Animator>().enabled = false;
        GameObject.Find("round_cutter_33").GetComponent<Animator>().enabled = false;
        GameObject.Find("round_cutter_2").GetComponent<Animator>().enabled = false;
        GameObject.Find("round_cutter_22").GetComponent<Animator>().enabled = false;
        GameObject.Find("round_cutter_1").GetComponent<Animator>().enabled = false;
        GameObject.Find("round_cutter_11").GetComponent<Animator>().enabled = false;
        // The coroutine provides the 3s pause before the off buttons begin.
        StartCoroutine(stopToppingChocolateAnim());

    }

    /// <summary>
    /// Plays chocolate_2's Animator for 3 seconds of scaled time, then stops it and enables
    /// off_button_1. Only the tk2dButton is turned on; the off button sprites' colours are not
    /// changed here.
    /// </summary>
    IEnumerator stopToppingChocolateAnim()
    {
        GameObject.Find("chocolate_2").GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(3f);

        GameObject.Find("chocolate_2").GetComponent<Animator>().enabled = false;


        Indicator.transform.position = indicatorPos[2];
        iTween.MoveTo(Indicator, iTween.Hash("y", 1.9f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        GameObject.Find("off_button_1").GetComponent<tk2dButton>().enabled = true;
    }

    /// <summary>
    /// Off buttons mirror the on buttons: restart the cutter pair, raise the pipe back to local y
    /// -1.451 over 2s, and on completion enable the next off button. This handler also makes
    /// on_button_1's sprite opaque again, while its tk2dButton stays disabled.
    /// </summary>
    void cheeseOffButton()
    {
        buttonSOUND.Play();
        cheesePartilce.Play();
        GameObject.Find("round_cutter_1").GetComponent<Animator>().enabled = true;
        GameObject.Find("round_cutter_11").GetComponent<Animator>().enabled = true;
        GameObject.Find("off_button_1").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("on_button_1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        Indicator.transform.position = indicatorPos[0];
        iTween.MoveTo(Indicator, iTween.Hash("y", -0.79f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.MoveTo(GameObject.Find("pipe_front_1"), iTween.Hash("y", -1.451f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true, "onComplete", "enableSugarOffButton", "onCompleteTarget", gameObject));
    }

    /// <summary>
    /// Stops cutter pair 1 after its 2s run and passes control to off_button_2, with the indicator
    /// at index 3.
    /// </summary>
    void enableSugarOffButton()
    {
        GameObject.Find("round_cutter_1").GetComponent<Animator>().enabled = false;
        GameObject.Find("round_cutter_11").GetComponent<Animator>().enabled = false;
        Indicator.transform.position = indicatorPos[3];
        iTween.MoveTo(Indicator, iTween.Hash("y", 1.92f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        GameObject.Find("off_button_2").GetComponent<tk2dButton>().enabled = true;
    }

    /// <summary>
    /// Same pattern as cheeseOffButton, applied to pipe 2 and cutters 2/22.
    /// </summary>
    void sugarOffButton()
    {
        buttonSOUND.Play();
        SugarParticle.Play();
        GameObject.Find("on_button_2").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("round_cutter_2").GetComponent<Animator>().enabled = true;
        GameObject.Find("round_cutter_22").GetComponent<Animator>().enabled = true;
        GameObject.Find("off_button_2").GetComponent<tk2dButton>().enabled = false;
        Indicator.transform.position = indicatorPos[0];
        iTween.MoveTo(Indicator, iTween.Hash("y", -0.79f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.MoveTo(GameObject.Find("pipe_front_2"), iTween.Hash("y", -1.451f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true, "onComplete", "enableButterOffButton", "onCompleteTarget", gameObject));
    }

    /// <summary>
    /// Stops cutter pair 2 and passes control to off_button_3, with the indicator at index 4.
    /// </summary>
    void enableButterOffButton()
    {
        GameObject.Find("round_cutter_2").GetComponent<Animator>().enabled = false;
        GameObject.Find("round_cutter_22").GetComponent<Animator>().enabled = false;
        Indicator.transform.position = indicatorPos[4];
        iTween.MoveTo(Indicator, iTween.Hash("y", 1.93f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        GameObject.Find("off_button_3").GetComponent<tk2dButton>().enabled = true;
    }

    /// <summary>
    /// Last off button; its pipe's completion triggers moveBackToppingMachine instead of enabling
    /// another button.
    /// </summary>
    void butterOffButton()
    {
        buttonSOUND.Play();
        ButterParticle.Play();
        GameObject.Find("round_cutter_3").GetComponent<Animator>().enabled = true;
        GameObject.Find("round_cutter_33").GetComponent<Animator>().enabled = true;
        GameObject.Find("off_button_3").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("on_button_3").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        Indicator.transform.position = indicatorPos[0];
        iTween.MoveTo(Indicator, iTween.Hash("y", -0.79f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.MoveTo(GameObject.Find("pipe_front_3"), iTween.Hash("y", -1.451f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true, "onComplete", "moveBackToppingMachine", "onCompleteTarget", gameObject));

    }

    /// <summary>
    /// Reverses toppingMachineButton: the machine rises from 2.4 to y 5.41 over 5s with the same
    /// sound, and the last cutter pair is stopped as the rise begins.
    /// </summary>
    void moveBackToppingMachine()
    {
        machineMoveSound.Play();
        GameObject.Find("round_cutter_3").GetComponent<Animator>().enabled = false;
        GameObject.Find("round_cutter_33").GetComponent<Animator>().enabled = false;
        iTween.MoveTo(GameObject.Find("Topping_Machine"), iTween.Hash("y", 5.41f, "time", 5f, "easetype", iTween.EaseType.linear, "onComplete", "enableGasOnButton", "onCompleteTarget", gameObject));
    }

    /// <summary>
    /// Ends the machine sound and makes gas_on_button usable and visible, with the indicator at
    /// index 5.
    /// </summary>
    void enableGasOnButton()
    {
        machineMoveSound.Stop();
        Indicator.transform.position = indicatorPos[5];
        iTween.MoveTo(Indicator, iTween.Hash("y", 1.83f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        GameObject.Find("gas_on_button").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("gas_on_button").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
    }

    /// <summary>
    /// Hides and disables gas_on_button, shows gas_off_button's sprite without enabling its
    /// tk2dButton, and hands the timing to stopeFiringChocolate.
    /// </summary>
    void GasOnButton()
    {
        buttonSOUND.Play();
        gasSound.Play();
        gasOnParticle.Play();
        GameObject.Find("gas_on_button").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("gas_on_button").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
        Indicator.transform.position = indicatorPos[0];
        iTween.MoveTo(Indicator, iTween.Hash("y", -0.79f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        GameObject.Find("gas_off_button").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        // The object is activated before the coroutine starts, because GameObject.Find there skips
        // inactive objects.
        fire.SetActive(true);
        StartCoroutine(stopeFiringChocolate());
    }

    /// <summary>
    /// Runs the fire Animators, fire sound and smoke for 6s, then enables gas_off_button and points
    /// the indicator back at index 5. The smoke keeps playing until gasOffButton stops it.
    /// </summary>
    IEnumerator stopeFiringChocolate()
    {
        GameObject.Find("fire").GetComponent<Animator>().enabled = true;
        GameObject.Find("fired_chocolate").GetComponent<Animator>().enabled = true;
        fireSound.Play();
        smokeParticle.Play();
        yield return new WaitForSeconds(6f);
        GameObject.Find("gas_off_button").GetComponent<tk2dButton>().enabled = true;
        fireSound.Stop();
        GameObject.Find("fire").GetComponent<Animator>().enabled = false;
        GameObject.Find("fired_chocolate").GetComponent<Animator>().enabled = false;
        Indicator.transform.position = indicatorPos[5];
        iTween.MoveTo(Indicator, iTween.Hash("y", 1.82f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }

    /// <summary>
    /// Stops the smoke, hides the fire and replays gasOnParticle as the off effect. gas_on_button's
    /// sprite becomes opaque again but its tk2dButton stays disabled, so the only step left is the
    /// go object slid in to x 3.75.
    /// </summary>
    void gasOffButton()
    {
        smokeParticle.Stop();
        fire.SetActive(false);
        buttonSOUND.Play();
        gasOnParticle.Play();
        Indicator.transform.position = indicatorPos[0];
        iTween.MoveTo(Indicator, iTween.Hash("y", -0.78f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        GameObject.Find("gas_off_button").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("gas_on_button").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        iTween.MoveTo(GameObject.Find("go"), iTween.Hash("x", 3.75f, "easetype", iTween.EaseType.easeInOutBounce));
    }

    /// <summary>
    /// Final step, reached after gasOffButton slides the go object in; the static scene number is
    /// set before the load call starts.
    /// </summary>
    void goButton()
    {
        LoadingScene.SceneNumber = 9;
        UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
    }
}
