/*
 * Repeats a short slash hit window on a child of a skill object. After each particle start delay
 * the box trigger opens for about 0.1 s, then closes while the delay timer starts over.
 */
using UnityEngine;

public class multislash : MonoBehaviour
{
    ParticleSystem delay;
    skillcool_dam skillcool_Dam;
    private float timer;
    private float timer2;
    int hits;
    private float _stuntime;
    private float amount;
    float skilldam;
    Transform parentTr;

    bool plaied;
    private BoxCollider2D coll;
    // Use this for initialization
    void Start()
    {
        coll = GetComponent<BoxCollider2D>();
        delay = GetComponent<ParticleSystem>();
        // The parent transform serves as the knockback source, and the parent's skillcool_dam
        // supplies all damage settings.
        parentTr = transform.parent;
        skillcool_Dam = GetComponentInParent<skillcool_dam>();
        skilldam = skillcool_Dam.damage;
        timer = 0;
        timer2 = 0;
        hits = 0;
        coll.enabled = false;
        int rate = Random.Range(0, 100);
        if (rate < skillcool_Dam.stunrate)
        {
            _stuntime = skillcool_Dam.stuntime;
        }
        else
        {
            _stuntime = 0;
        }



    }

    // Update is called once per frame
    void Update()
    {
        // The timer resets when the window opens, so windows recur every delay period; the
        // first-use sound plays only once, guarded by plaied.
        if (timer < delay.main.startDelayMultiplier)
        {
            timer += Time.deltaTime;
        }
        else if (timer >= delay.main.startDelayMultiplier)
        {
            timer = 0;
            coll.enabled = true;
            if (!plaied)
            {
                SoundMgr.Instance.playsound(1, skillcool_Dam.soundcode0, skillcool_Dam.volum0);
                plaied = true;
            }
        }

        // The second timer runs only while the collider is enabled and closes it after 0.1 s.
        if (timer2 < 0.1f && coll.enabled)
        {
            timer2 += Time.deltaTime;
        }
        else if (timer2 >= 0.1f && coll.enabled)
        {
            coll.enabled = false;
            timer2 = 0;
        }
        
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "EnemyBody")
        {
            // hits counts across every window, so hitcount bounds the total over all pulses, not
            // each pulse.
            if (hits < skillcool_Dam.hitcount)
            {
                amount = Random.Range((int)skilldam - (int)skillcool_Dam.damagegap, (int)skilldam + (int)skillcool_Dam.damagegap + 1);
                if (other)
                {
                    other.gameObject.GetComponentInParent<EnemyHealth>().TakeDamage(amount, skillcool_Dam.knockbackamount, _stuntime, parentTr, skillcool_Dam.freezingTime, skillcool_Dam.freezamount);
                }
                SoundMgr.Instance.playsound(2, skillcool_Dam.soundcode1, skillcool_Dam.volum1);
                hits++;
            }
        }
    }
}
