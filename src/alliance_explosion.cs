/*
 * An area attack. It rolls its stun once and plays a start sound, then damages up to hitcount
 * enemies that touch its circle in about its first tenth of a second. After that the collider is
 * switched off, and the object removes itself after attackdestroytime.
 */
using UnityEngine;
public class alliance_explosion : MonoBehaviour
{
    alliance_attack_data alliance_Attack_Data;
    private float timer;
    private float _stuntime;
    private int hits;
    void Start()
    {
        alliance_Attack_Data = gameObject.GetComponent<alliance_attack_data>();
        hits = 0;
        // Random.Range with ints excludes the upper bound, so the roll runs from 0 to 99 and a
        // stunrate of 30 stuns on 30 of 100 rolls; every enemy this instance hits shares that one
        // outcome.
        int stunValue = Random.Range(0, 100);
        if(stunValue < alliance_Attack_Data.stunrate)
        {
            _stuntime = alliance_Attack_Data.stuntime;
        }
        else
        {
            _stuntime = 0f;
        }
        SoundMgr.Instance.playsound(3, alliance_Attack_Data.soundcode0, alliance_Attack_Data.volum0);
        Destroy(gameObject, alliance_Attack_Data.attackdestroytime);
    }

    void Update()
    {
        if (timer < 0.1f)
        {
            timer += Time.deltaTime;
        }
        else if (timer > 0.1f)
        {
            gameObject.GetComponent<CircleCollider2D>().enabled = false;
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {

        if (other.tag == "EnemyBody" && hits < alliance_Attack_Data.hitcount)
        {
            if (other)
            {
                other.GetComponentInParent<EnemyHealth>().TakeDamage(alliance_Attack_Data.damage, alliance_Attack_Data.knockbackamount, _stuntime, gameObject.transform, alliance_Attack_Data.freezetime, alliance_Attack_Data.freezeamount);
            }
            SoundMgr.Instance.playsound(4, alliance_Attack_Data.soundcode1, alliance_Attack_Data.volum1);
            hits++;
        }
    }
}
