/*
 * When the seed is dropped onto the object named Dig, this plays the placement effects and tells
 * the first scene's script to start moving its background. It then locks the seed in place and
 * starts a bobbing indicator.
 */
using UnityEngine;

public class seedScript : MonoBehaviour
{
    FristSceneScript obj;
    public ParticleSystem digParticle;
    public AudioSource seedPlace;
    public AudioSource particleSound;
    // Use this for initialization
	void Start ()
    {
        obj = GameObject.Find("First Scene").GetComponent<FristSceneScript>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

   void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.name == "Dig")
        {
            seedPlace.Play();
            digParticle.Play();
            particleSound.Play();
            obj.moveFirstBackGround = true;
            // Removing Drag stops the seed from being dragged again.
            Destroy(gameObject.GetComponent<Drag>());
           print("Collide To" + other.gameObject.name);
            GameObject.Find("indication").transform.position = new Vector3(10, 5, 0);

            // Bobs the indicator between y 5 and y 13, taking half a second each way.
            iTween.MoveTo(GameObject.Find("indication"), iTween.Hash("y", 13f, "time", .5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        }
    }
}
