/*
 * Reacts to shower particles hitting scene objects and ends the washing step once enough water
 * drops are hit. OnParticleCollision receives the object that was hit: soap bubbles shrink to zero
 * over 0.5 seconds, water drops turn opaque white, grow to full scale and are counted, and dust
 * fades by 0.1 alpha per hit. Update compares the count with 246 each frame and, once, plays
 * completion effects, clears showerTime, removes the shower's Drag, moves it to x = 10, starts the
 * towel animation and advances the sequence.
 */
using UnityEngine;

public class particle_trigger : MonoBehaviour
{
    public ParticleSystem ps, complParticle;
    public AudioSource particleSound;
    public int dropNumber;
    private bool flag = true;

    // Start is called before the first frame update
    void Start()
    {
  
    }

    // Update is called once per frame
    void Update()
    {
        if (dropNumber >= 246 && flag)
        {
            complParticle.Play();
            particleSound.Play();
            GameManager.Instance.showerTime = false;
            flag = false;
            Destroy(GameObject.Find("Shower").GetComponent<Drag>());
            iTween.MoveTo(GameObject.Find("Shower"), iTween.Hash("x", 10f, "easetype", iTween.EaseType.linear));
            GameObject.Find("tawl").GetComponent<Animator>().enabled = true;
            GameManager.Instance.sequnceNumber++;
            GameManager.Instance.showerMoveBack= true;
        }
    }

    private void OnParticleCollision(GameObject ps)
    {
        if (ps.gameObject.transform.tag == "soap buble")
        {
            iTween.ScaleTo(ps.gameObject, iTween.Hash("scale", new Vector3(0, 0, 0), "time", 0.5f, "easetype", iTween.EaseType.linear));
            // Making the collider a trigger lets later contacts arrive as trigger events instead
            // of solid collisions.
            ps.gameObject.GetComponent<BoxCollider>().isTrigger = true;
            
        }

        if (ps.gameObject.tag == "water_drop")
        {
            ps.gameObject.GetComponent<BoxCollider>().isTrigger = true;
            ps.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            iTween.ScaleTo(ps.gameObject, iTween.Hash("scale", new Vector3(1, 1, 1), "time", 0.5f, "easetype", iTween.EaseType.linear));
            // Counts every particle hit, so a drop struck repeatedly adds more than once toward
            // 246.
            dropNumber++;
        }

        if(ps.gameObject.tag == "dust")
        {
            if (ps.gameObject.GetComponent<SpriteRenderer>().color.a > 0)
            {
                float a = ps.gameObject.GetComponent<SpriteRenderer>().color.a;

                // Example: starting at alpha 1, about ten hits bring alpha to zero or below, and
                // the check beneath then disables the collider so further particles stop affecting
                // it.
                a -= 0.1f;
                ps.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, a);
                if(a <= 0)
                {
                    ps.gameObject.GetComponent<BoxCollider>().enabled = false;
                }

            }
        }

    }



}
