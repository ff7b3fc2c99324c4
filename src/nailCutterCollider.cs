/*
 * Counts nails clipped by a draggable cutter and, after the fourth, finishes that step of the
 * sequence. Each trigger contact with an object tagged "nail" plays a sound, disables that nail's
 * box collider so it counts once, lets it fall under gravity, and runs the cutter's Animator for
 * 0.8 seconds through a coroutine. Update polls the count every frame and, guarded by a one-shot
 * flag, plays completion effects, advances GameManager's sequence number, enables the injection
 * animation, removes the cutter's Drag and slides it to x = 10.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class nailCutterCollider : MonoBehaviour
{
    public int nailCollider;
    public AudioSource nailSound, particleSound;
    public ParticleSystem complParticle;
    /// <summary>
    /// Cleared on completion so the Update block runs only once, even though nailCollider stays at
    /// 4 afterwards.
    /// </summary>
    private bool flag = true;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (nailCollider == 4 && flag)
        {
            complParticle.Play();
            particleSound.Play();
            flag = false;
            GameManager.Instance.cutterMoveBack = true;
            GameManager.Instance.sequnceNumber++;
            GameObject.Find("injection").GetComponent<Animator>().enabled = true;
            Destroy(GameObject.Find("Nail Cutter").GetComponent<Drag>());
            iTween.MoveTo(GameObject.Find("Nail Cutter"), iTween.Hash("x", 10f, "easetype", iTween.EaseType.linear));
        }
    }

    IEnumerator stopeAnimation()
    {
        yield return new WaitForSeconds(0.8f);
        GameObject.Find("Nail Cutter").GetComponent<Animator>().enabled = false;
    }



    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "nail")
        {
            nailSound.Play();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            nailCollider++;
            // Hides the indication only on the first nail.
            if(nailCollider == 1)
            {
                GameObject.Find("indication").SetActive(false);
            }
            GameObject.Find("Nail Cutter").GetComponent<Animator>().enabled = true;
            // Each cut replays the cutter animation, then the coroutine switches the Animator off
            // after 0.8 seconds.
            StartCoroutine(stopeAnimation());
            other.gameObject.GetComponent<Rigidbody>().useGravity = true;
        }
    }

 }
