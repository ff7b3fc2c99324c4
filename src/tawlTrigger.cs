/*
 * Dries water drops with a towel and ends the drying step once enough are dried. Each trigger
 * entry by an object tagged "water_drop" lowers its sprite alpha by 0.25; when alpha reaches zero,
 * the drop's collider is disabled and triggerCount rises, so each drop counts once. Update checks
 * for 246 dried drops and, once, plays completion effects, clears towelTime, removes the towel's
 * Drag, moves it to x = 10, advances the sequence and starts the nail cutter animation.
 */
using UnityEngine;

public class tawlTrigger : MonoBehaviour
{
    private int triggerCount;
    public ParticleSystem complParticle;
    public AudioSource particleSound;
    private bool flag = true;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (triggerCount >= 246 && flag)
        {
            complParticle.Play();
            particleSound.Play();
            GameManager.Instance.towelTime = false;
            Destroy(GameObject.Find("tawal").GetComponent<Drag>());
            iTween.MoveTo(GameObject.Find("tawal"), iTween.Hash("x", 10f, "easetype", iTween.EaseType.linear));

            GameManager.Instance.sequnceNumber++;
            GameManager.Instance.tawlMoveBack = true;
            GameObject.Find("nail cutter").GetComponent<Animator>().enabled = true;
            flag = false;
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "water_drop")
        {
            if (other.gameObject.GetComponent<SpriteRenderer>().color.a > 0)
            {
                float a = other.gameObject.GetComponent<SpriteRenderer>().color.a;

                // Starting from alpha 1, as set when the shower hits a drop, four entries give
                // 0.75, 0.5, 0.25 and 0, and then the drop is counted.
                a -= 0.25f;
                other.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, a);
                if (a <= 0)
                {
                    other.gameObject.GetComponent<BoxCollider>().enabled = false;
                    triggerCount++;
                }

            }
        }
    }



}
