/*
 * A hitbox that slides along its own right axis at attackshootspeed. It deals the shared damage,
 * knockback, stun and slow to up to hitcount enemies and plays a hit sound for each one. It is
 * destroyed after attackdestroytime.
 */
using UnityEngine;
public class alliance_normal_attack : MonoBehaviour
{
    alliance_attack_data alliance_Attack_Data;
    private float timer;
    private float _stuntime;
    int hits;
    void Start()
    {

        alliance_Attack_Data = gameObject.GetComponent<alliance_attack_data>();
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
        SoundMgr.Instance.playsound(1, alliance_Attack_Data.soundcode0, alliance_Attack_Data.volum0);
        Destroy(gameObject, alliance_Attack_Data.attackdestroytime);
        
    }
    void Update()
    {
        this.transform.position += this.transform.right * alliance_Attack_Data.attackshootspeed * Time.deltaTime;
        // When continuingattack is false, the box collider is turned off after about 0.1 s, so
        // only enemies met at the start are hit; when true, it keeps hitting new enemies until
        // hitcount is reached or the object is destroyed.
        if (!alliance_Attack_Data.continuingattack)
        {
            
            if (timer < 0.1f)
            {
                timer += Time.deltaTime;
            }
            else if (timer > 0.1f)
            {
                gameObject.GetComponent<BoxCollider2D>().enabled = false;
            }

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
