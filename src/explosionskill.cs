/*
 * Deals one burst of area damage. The circle trigger is live for about the first 0.1 s, and each
 * enemy body entering it takes a random hit using the settings on the attached skillcool_dam.
 */
using UnityEngine;

public class explosionskill : MonoBehaviour
{
    skillcool_dam skillcool_Dam;
    int hits;
    private float _stuntime;
    private float timer;
    private float amount;
    // Use this for initialization
    void Start()
    {

        skillcool_Dam = gameObject.GetComponent<skillcool_dam>();
        hits = 0;
        // Random.Range(0, 100) yields 0 to 99, so stunrate works as a percent: 30 stuns on 30 of
        // 100 rolls. The roll is made once, so every hit of this instance shares it.
        int rate = Random.Range(0, 100);
        if (rate < skillcool_Dam.stunrate)
        {
            _stuntime = skillcool_Dam.stuntime;
        }
        else
        {
            _stuntime = 0;
        }
        SoundMgr.Instance.playsound(1, skillcool_Dam.soundcode0, skillcool_Dam.volum0);

    }

    // Update is called once per frame
    void Update()
    {

        if (timer < 0.1f)
        {
            timer += Time.deltaTime;
        }
        else if (timer >= 0.1f)
        {
            gameObject.GetComponent<CircleCollider2D>().enabled = false;
        }

    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "EnemyBody")
        {
            // hitcount caps the total hits across all enemies.
            if (hits < skillcool_Dam.hitcount)
            {
                // The integer maximum is exclusive, hence the +1: damage 50 with gap 5 gives 45 to
                // 55.
                amount = Random.Range((int)skillcool_Dam.damage - (int)skillcool_Dam.damagegap, (int)skillcool_Dam.damage + (int)skillcool_Dam.damagegap + 1);
                if (other)
                {
                    other.GetComponentInParent<EnemyHealth>().TakeDamage(amount, skillcool_Dam.knockbackamount, _stuntime, gameObject.transform, skillcool_Dam.freezingTime, skillcool_Dam.freezamount);
                }
                SoundMgr.Instance.playsound(2, skillcool_Dam.soundcode1, skillcool_Dam.volum1);
                hits++;
            }
        }
    }

}
