using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class Scene6 : MonoBehaviour {

    public Vector3[] indicatorPosition;
    private int step=1;
    private float rand1;
    private float rand2;
    // Set by the first of the 34 fruit tweens to land, so the drop step runs once.
    private bool fruitsDropped = false;
    public GameObject fruitParent1;
    public GameObject fruitParent2;
    public GameObject TextImage;
    public AudioSource textSound;
    public ParticleSystem particle;
    public ParticleSystem fruitButtonParticle;
    public ParticleSystem milkButtonParticle;
    public ParticleSystem grinderParticle;
    public ParticleSystem fruitOnParticle;
    public ParticleSystem milkOnParticle;
    public ParticleSystem grinderOnParticle;
    public ParticleSystem chocolateMoveOnparticle;
    public AudioSource buttonSOUND;
    public AudioSource particleSound;
    public AudioSource machineMoveSound;
    public AudioSource dropSound;
    public AudioSource milkDropSound;
    public AudioSource grinderSound;

    void Start() {
			#if UNITY_ANDROID
			    TeldetixAli.ShowAddBanner (TeldetixAli.TeldetixAdPostion.Top);
			#elif UNITY_IPHONE
			   LeadBolt.ShowBannerAdd(LeadBolt.BannerAdPostion.Top);
			#endif
        StartCoroutine(moveBacKText());
        iTween.MoveTo(GameObject.Find("Fruit_Button"), iTween.Hash("x", -3.97f, "easetype", iTween.EaseType.easeInOutBounce));
        iTween.MoveTo(GameObject.Find("Grinder_Button"), iTween.Hash("x", -3.97f, "easetype", iTween.EaseType.easeInOutBounce));
        iTween.MoveTo(GameObject.Find("Milk_Button"), iTween.Hash("x", -3.97f, "easetype", iTween.EaseType.easeInOutBounce));
        GameObject.Find("fruit_on_button").GetComponent<tk2dButton>().enabled=false;
        GameObject.Find("fruit_on_button_2").GetComponent<tk2dButton>().enabled=false;
        GameObject.Find("fruit_on_button_2").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
        GameObject.Find("Grinder_Button").GetComponent<Animator>().enabled = false;
        GameObject.Find("Milk_Button").GetComponent<Animator>().enabled = false;
        GameObject.Find("milk_on_button").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("milk_off_button").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("milk_on_button").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        GameObject.Find("milk_off_button").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        //grinder button
        GameObject.Find("grinder_on_button").GetComponent<tk2dButton>().enabled=false;

        GameObject.Find("grinder_fan").GetComponent<Animator>().enabled = false;
        GameObject.Find("grinder_chocolate").GetComponent<Animator>().enabled = false;

        GameObject.Find("grinder_on_button_2").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("grinder_on_button_2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        GameObject.Find("chocolate_piece").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        GameObject.Find("grinder_chocolate").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

        GameObject.Find("chocolate_move_on_button").GetComponent<tk2dButton>().enabled = false;


    }

    IEnumerator moveBacKText() {
        iTween.MoveTo(TextImage, iTween.Hash("y", 1.4f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce,"onComplete","playTextSound","onCompleteTarget",gameObject));
        yield return new WaitForSeconds(2);
        iTween.MoveTo(TextImage, iTween.Hash("y", 5, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce));
    }

    void playTextSound() {
        textSound.Play();
    }

    void Update() {
        if (Input.GetKeyDown(KeyCode.Escape)) {
            Application.LoadLevel(Application.loadedLevel - 1);
        }
    }

    void fruitButton() {
        if (step == 1){
            fruitButtonParticle.Play();
            buttonSOUND.Play();
            step = 10;
            GameObject.Find("Fruit_Button").GetComponent<Animator>().enabled = false;

            machineMoveSound.Play();
            iTween.MoveTo(GameObject.Find("Fruit_Machine"), iTween.Hash("x", -2.6f, "time", 3, "easetype", iTween.EaseType.linear, "onComplete", "enableFruitOnButton", "onCompleteTarget", gameObject));
        }
    }

    void enableFruitOnButton() {
        machineMoveSound.Stop();
        GameObject.Find("fruit_on_button").GetComponent<tk2dButton>().enabled=true;
        GameObject.Find("fruit_on_button").GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
        GameObject.Find("indicator").transform.position = indicatorPosition[0];
        iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("y", 2f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }

    void fruitMachineOnButton1() {
        fruitOnParticle.Play();
        buttonSOUND.Play();

        GameObject.Find("fruit_on_button").GetComponent<tk2dButton>().enabled=false;
        GameObject.Find("fruit_on_button").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);

        GameObject.Find("indicator").transform.position = indicatorPosition[1];
        iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("y", 2.01f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

        for (int i=1; i <=34; i++) {
            rand1 = Random.Range (-2f,2f);
            rand2 = Random.Range (-1.95f,-2.14f);
            iTween.MoveTo(GameObject.Find("fruit_"+i), iTween.Hash("x", rand1,"y",rand2, "time", 2f,"delay",0.5f, "easetype", iTween.EaseType.linear, "onComplete","enableFruitOnButton2","onCompleteTarget",gameObject));
        }


    }
    void enableFruitOnButton2() {
        if (fruitsDropped)
            return;
        fruitsDropped = true;
        dropSound.Play();
        fruitParent1.transform.parent = fruitParent2.transform;
        GameObject.Find("fruit_on_button").GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
        GameObject.Find("fruit_on_button_2").GetComponent<tk2dButton>().enabled=true;
        GameObject.Find("fruit_on_button_2").GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
        GameObject.Find("indicator").transform.position = indicatorPosition[0];
        iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("y", 2f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }

    void fruitMachineOnButton2() {
        machineMoveSound.Play();
        fruitOnParticle.Play();
        buttonSOUND.Play();

        GameObject.Find("fruit_on_button_2").GetComponent<tk2dButton>().enabled=false;
        GameObject.Find("fruit_on_button_2").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);


        GameObject.Find("indicator").transform.position = indicatorPosition[1];
        iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("y", 2.01f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

        iTween.MoveTo(GameObject.Find("Fruit_Machine"), iTween.Hash("x", -8.19f, "time", 3, "easetype", iTween.EaseType.linear, "onComplete", "EnableMilkButton", "onCompleteTarget", gameObject));
    }

    void EnableMilkButton() {
        machineMoveSound.Stop();
        step = 2;
        GameObject.Find("Milk_Button").GetComponent<Animator>().enabled = true;
    }

     void milkButton() {
        if (step == 2) {
            machineMoveSound.Play();
            milkButtonParticle.Play();
            buttonSOUND.Play();
            step = 10;
            GameObject.Find("Milk_Button").GetComponent<Animator>().enabled = false;

            iTween.MoveTo(GameObject.Find("Milk_Machine"), iTween.Hash("x", -0.2f, "time", 3, "easetype", iTween.EaseType.linear, "onComplete", "enableMilkOnButton", "onCompleteTarget", gameObject));
        }
    }

     void enableMilkOnButton() {
        machineMoveSound.Stop();
        GameObject.Find("milk_on_button").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("indicator").transform.position = indicatorPosition[2];
        iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("y", 1.8f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }


    void milkOnButton() {
        milkOnParticle.Play();
        buttonSOUND.Play();
        GameObject.Find("indicator").transform.position = indicatorPosition[1];
        iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("y", 2.01f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

        GameObject.Find("milk_on_button").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("milk_on_button").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        GameObject.Find("milk_off_button").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

        iTween.ScaleTo(GameObject.Find("Milk_Pipe"), iTween.Hash("y", 1f, "time", 2, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("Pipe_Front"), iTween.Hash("y", -1.78f,"time", 2, "easetype", iTween.EaseType.linear,"islocal",true, "onComplete","milk1Func","onCompleteTarget",gameObject));

    }

    void milk1Func() {
        iTween.ScaleTo(GameObject.Find("straight_milk"), iTween.Hash("y", 1.8f,"time", 1, "easetype", iTween.EaseType.linear,"onComplete","milk2Func","onCompleteTarget",gameObject));
    }

    void milk2Func() {
        milkDropSound.Play();

        iTween.ScaleTo(GameObject.Find("Milk"), iTween.Hash("y", 1f, "time", 3.5f, "easetype", iTween.EaseType.linear,"onComplete","milkOffButtonEnable","onCompleteTarget",gameObject));

    }

    void milkOffButtonEnable() {
        milkDropSound.Stop();
        GameObject.Find("milk_off_button").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("indicator").transform.position = indicatorPosition[2];
        iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("y", 1.8f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));


    }

    void milkOffButton() {
        milkOnParticle.Play();
        buttonSOUND.Play();

        GameObject.Find("indicator").transform.position = indicatorPosition[1];
        iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("y", 2.01f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

        GameObject.Find("milk_off_button").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("milk_on_button").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        GameObject.Find("milk_off_button").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

        iTween.ScaleTo(GameObject.Find("straight_milk"), iTween.Hash("y", 0f,"time", 1, "easetype", iTween.EaseType.linear,"onComplete","MilkPipeMoveBack","onCompleteTarget",gameObject));


    }

    void MilkPipeMoveBack() {
        iTween.ScaleTo(GameObject.Find("Milk_Pipe"), iTween.Hash("y", .41f, "time", 2, "easetype", iTween.EaseType.linear, "onComplete", "machineMoveBack", "onCompleteTarget", gameObject));
        iTween.MoveTo(GameObject.Find("Pipe_Front"), iTween.Hash("y", -0.68f, "time", 2, "easetype", iTween.EaseType.linear, "islocal", true));
    }

    void machineMoveBack() {
        machineMoveSound.Play();
        iTween.MoveTo(GameObject.Find("Milk_Machine"), iTween.Hash("x", -7.23f, "time", 3, "easetype", iTween.EaseType.linear, "onComplete", "EnableGrinderButton", "onCompleteTarget", gameObject));
    }

    void EnableGrinderButton() {
        machineMoveSound.Stop();
        step = 3;
        GameObject.Find("Grinder_Button").GetComponent<Animator>().enabled = true;
    }

    void GrinderFunc() {
        if (step == 3) {
            machineMoveSound.Play();
            grinderParticle.Play();
            buttonSOUND.Play();
            step = 10;
            GameObject.Find("Grinder_Button").GetComponent<Animator>().enabled = false;

            iTween.MoveTo(GameObject.Find("Grinder_Machine"), iTween.Hash("x", 10.21f, "time", 3, "easetype", iTween.EaseType.linear, "onComplete", "enableGrinderOnButton", "onCompleteTarget", gameObject));
        }
    }

    void enableGrinderOnButton() {
        machineMoveSound.Stop();
        GameObject.Find("grinder_on_button").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("grinder_on_button").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        GameObject.Find("indicator").transform.position = indicatorPosition[3];
        iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", 0.23f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }


    void grinderOnButton() {
        grinderOnParticle.Play();
        buttonSOUND.Play();
        GameObject.Find("indicator").transform.position = indicatorPosition[1];
        iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("y", 2.012f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

        GameObject.Find("grinder_on_button").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("grinder_on_button").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

        iTween.ScaleTo(GameObject.Find("grinder_pipe"), iTween.Hash("y", 4.6f, "time", 2, "easetype", iTween.EaseType.linear,"onComplete","grinderFanAnimation","onCompleteTarget",gameObject));
        iTween.MoveTo(GameObject.Find("grinder_top"), iTween.Hash("y", -1.355f, "time", 2, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("grinder_fan"), iTween.Hash("y", -1.867f, "time", 2, "easetype", iTween.EaseType.linear, "islocal", true));


    }

    void grinderFanAnimation() {
        StartCoroutine(stopeFanAnimation());
    }


    IEnumerator stopeFanAnimation() {
        grinderSound.Play();
        GameObject.Find("grinder_fan").GetComponent<Animator>().enabled = true;
        GameObject.Find("grinder_chocolate").GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(5);
        grinderSound.Stop();
        GameObject.Find("grinder_fan").GetComponent<Animator>().enabled = false;
        GameObject.Find("grinder_chocolate").GetComponent<Animator>().enabled = false;

        GameObject.Find("indicator").transform.position = indicatorPosition[3];
        iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", 0.23f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

        GameObject.Find("grinder_on_button_2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        GameObject.Find("grinder_on_button_2").GetComponent<tk2dButton>().enabled=true;

    }

    void enableChocolateMoveOnButton() {
        machineMoveSound.Stop();
        GameObject.Find("indicator").transform.position = indicatorPosition[4];
        iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("y", -0.54f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        GameObject.Find("chocolate_move_on_button").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        GameObject.Find("chocolate_move_on_button").GetComponent<tk2dButton>().enabled = true;
    }

    void chocolateMoveOnButton() {
        chocolateMoveOnparticle.Play();
        buttonSOUND.Play();
        GameObject.Find("indicator").transform.position = indicatorPosition[1];
        iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("y", 2.013f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

        GameObject.Find("chocolate_move_on_button").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        GameObject.Find("chocolate_move_on_button").GetComponent<tk2dButton>().enabled = false;
        iTween.ScaleTo(GameObject.Find("straight_chocolate_3"), iTween.Hash("x", 0.68f, "time", 2, "easetype", iTween.EaseType.linear, "onComplete", "moveChocolate2", "onCompleteTarget", gameObject));

    }

    void moveChocolate2() {
        iTween.ScaleTo(GameObject.Find("straight_chocolate_4"), iTween.Hash("x", 0.69f, "time", 2, "easetype", iTween.EaseType.linear, "onComplete", "enableGoButton", "onCompleteTarget", gameObject));
    }

    void grinderOnButton2() {
        grinderOnParticle.Play();
        buttonSOUND.Play();
        GameObject.Find("indicator").transform.position = indicatorPosition[1];
        iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("y", 2.015f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

        GameObject.Find("grinder_on_button").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        GameObject.Find("grinder_on_button_2").GetComponent<tk2dButton>().enabled=false;
        GameObject.Find("grinder_on_button_2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);

        iTween.ScaleTo(GameObject.Find("grinder_pipe"), iTween.Hash("y", 0, "time", 2, "easetype", iTween.EaseType.linear, "onComplete", "grinderMachineMoveBack", "onCompleteTarget", gameObject));
        iTween.MoveTo(GameObject.Find("grinder_top"), iTween.Hash("y", 1.379f, "time", 2, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("grinder_fan"), iTween.Hash("y", 0.8299999f, "time", 2, "easetype", iTween.EaseType.linear, "islocal", true));


    }

    void grinderMachineMoveBack() {
        machineMoveSound.Play();
        iTween.MoveTo(GameObject.Find("Grinder_Machine"), iTween.Hash("x", 3f, "time", 3, "easetype", iTween.EaseType.linear, "onComplete", "enableChocolateMoveOnButton", "onCompleteTarget", gameObject));

    }

    void trigerOn() {
        GameObject.Find("chocolate_piece").GetComponent<BoxCollider>().isTrigger = true; ;
        GameObject.Find("grinder_on_button_2").GetComponent<tk2dButton>().enabled = true; ;
        GameObject.Find("grinder_on_button_2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
    }

    void enableGoButton() {
        particle.Play();
        particleSound.Play();
        iTween.MoveTo(GameObject.Find("go"), iTween.Hash("x", 3.57f, "easetype", iTween.EaseType.easeInOutBounce));
    }
    void goButton() {
        LoadingScene.SceneNumber = 8;
        SceneManager.LoadScene("LoadingScene");
    }

}
