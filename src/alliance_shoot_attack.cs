/*
 * A projectile that flies along its right axis and damages the enemies it touches. A
 * non-continuing shot ends on its first enemy, Nexus or PlayerBD contact: it spawns explosion if
 * one is set, or else plays a hit sound, and destroys itself. A continuing shot passes through and
 * can hit up to hitcount enemies until attackdestroytime runs out.
 */
using UnityEngine;
public class alliance_shoot_attack : MonoBehaviour
{
    public GameObject explosion;
    alliance_attack_data alliance_Attack_Data;
    private float timer;
    private float _stuntime;
    int hits;
    void Start()
    {
        // GetComponentInParent also checks this object first, so the data may sit on the
        // projectile itself or on a parent.
        alliance_Attack_Data = gameObject.GetComponentInParent<alliance_attack_data>();
        hits = 0;
        int stunValue = Random.Range(0, 100);
        if (stunValue < alliance_Attack_Data.stunrate)
        {
            _stuntime = alliance_Attack_Data.stuntime;
        }
        else
        {
            _stuntime = 0f;
        }
        SoundMgr.Instance.playsound(5, alliance_Attack_Data.soundcode0, alliance_Attack_Data.volum0);
        Destroy(gameObject, alliance_Attack_Data.attackdestroytime);
    }
    void Update()
    {
        this.transform.position += this.transform.right * alliance_Attack_Data.attackshootspeed * Time.deltaTime;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        
        if(other.tag == "EnemyBody") {
            if (hits < alliance_Attack_Data.hitcount)
            {
                if (other)
                {
                    other.GetComponentInParent<EnemyHealth>().TakeDamage(alliance_Attack_Data.damage, alliance_Attack_Data.knockbackamount, _stuntime, gameObject.transform, alliance_Attack_Data.freezetime, alliance_Attack_Data.freezeamount);
                }
                if (!alliance_Attack_Data.continuingattack)
                {
                    if (explosion)
                    {
                        Instantiate(explosion, gameObject.transform.position, Quaternion.identity);
                    }
                    else
                    {
                        SoundMgr.Instance.playsound(6, alliance_Attack_Data.soundcode1, alliance_Attack_Data.volum1);
                    }
                    // Destroy takes effect at the end of the frame, so hits is still incremented
                    // below.
                    Destroy(gameObject);
                }
                hits++;
            }
        }
        else if(other.tag == "Nexus" || other.tag == "PlayerBD")
        {
            if (!alliance_Attack_Data.continuingattack)
            {
                if (explosion)
                {
                    Instantiate(explosion, gameObject.transform.position, Quaternion.identity);
                }
                else
                {
                    SoundMgr.Instance.playsound(6, alliance_Attack_Data.soundcode1, alliance_Attack_Data.volum1);
                }
                Destroy(gameObject);
            }
        }
    }

}
