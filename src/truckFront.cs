/*
 * Snaps the truck's front onto the slot tagged colliderTag, then drives the loaded truck to x
 * 13.57 over three seconds while its tyres spin. On arrival it stops the engine sound and bounces
 * the go_2 button into view.
 */
using UnityEngine;

public class truckFront : MonoBehaviour {
    public ParticleSystem place;
    public AudioSource placeSound;
    public AudioSource TruckSound;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "colliderTag")
        {
            placeSound.Play();
            place.Play();
            GameObject.Find("indicator_2").SetActive(false);
            // Without Drag, the front can no longer be pulled away once it snaps to its fixed
            // local position.
            Destroy(gameObject.GetComponent<Drag>());
            gameObject.transform.localPosition = new Vector3(-1.13f,.57f, 0);

            TruckSound.Play();
            iTween.MoveTo(GameObject.Find("truck"), iTween.Hash("x",13.57f, "time", 3f, "easetype", iTween.EaseType.linear,
                "onComplete", "enableGoButton", "onCompleteTarget", gameObject));
            iTween.RotateBy(GameObject.Find("tyre_1"), iTween.Hash("z", -180, "islocal", true, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.easeInOutCirc));
            iTween.RotateBy(GameObject.Find("tyre_2"), iTween.Hash("z", -180f, "islocal", true, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.easeInOutCirc));

         
            // Parenting the baskets to the truck makes them ride along with its move tween.
            GameObject.Find("appleBasket").transform.parent = GameObject.Find("truck").transform;
            GameObject.Find("bananaBasket").transform.parent = GameObject.Find("truck").transform;
            GameObject.Find("stawberryBasket").transform.parent = GameObject.Find("truck").transform;
        }
       
    }

    void enableGoButton()
    {
        TruckSound.Stop();
        // The truck tween's onComplete calls this by name, so renaming it breaks the hand-off.
        iTween.MoveTo(GameObject.Find("go_2"), iTween.Hash( "x",3.56f, "easetype", iTween.EaseType.easeInOutBounce));
        
    }
}
