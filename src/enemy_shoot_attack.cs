/*
 * Moves an enemy projectile along its right direction and deals damage when it touches the player,
 * the nexus or an ally, using the enemy_attack_data found up its hierarchy. If an explosion prefab
 * is assigned, the first hit spawns it at the projectile's position and removes the projectile.
 * Otherwise the projectile plays its hit sound and keeps flying until hitcount is used up or
 * attackdestroytime runs out.
 */
using UnityEngine;

public class enemy_shoot_attack : MonoBehaviour
{
    private enemy_attack_data enemy_Attack_Data;

    private float timer;
    private float _stuntime;
    private int hits;
    /// <summary>
    /// Optional prefab; when it is left empty, the projectile is not removed on hit.
    /// </summary>
    public GameObject explosion;

    // Use this for initialization
    void Start()
    {
        enemy_Attack_Data = gameObject.GetComponentInParent<enemy_attack_data>();

        // The stun chance is rolled once at launch, so every hit from this projectile either
        // carries stuntime or carries none.
        int rand = Random.Range(0, 100);
        if (rand < enemy_Attack_Data.stunrate)
        {
            _stuntime = enemy_Attack_Data.stuntime;
        }
        else
        {
            _stuntime = 0;
        }

        SoundMgr.Instance.playsound(5, enemy_Attack_Data.soundcode0, enemy_Attack_Data.volum0);
        Destroy(gameObject, enemy_Attack_Data.attackdestroytime);
    }

    // Update is called once per frame
    void Update()
    {
        transform.position += transform.right * enemy_Attack_Data.attackshootspeed * Time.deltaTime;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "PlayerBody")
        {
            if(hits < enemy_Attack_Data.hitcount)
            {
                // hits rises before the damage call, and the counter is shared with the nexus and
                // ally branches, so a hitcount of 2 lets the projectile strike two bodies of any
                // kind.
                hits++;
                other.GetComponentInParent<PlayerHealth>().TakeDamage(enemy_Attack_Data.damage, enemy_Attack_Data.knockbackamount, _stuntime, gameObject.transform, enemy_Attack_Data.freezetime, enemy_Attack_Data.freezeamount, enemy_Attack_Data.freezecooldown);             

                if (explosion)//spawn explosion
                {
                    Instantiate(explosion, gameObject.transform.position,Quaternion.identity);
                    Destroy(gameObject);
                }
                else
                {
                    SoundMgr.Instance.playsound(6, enemy_Attack_Data.soundcode1, enemy_Attack_Data.volum1);
                }
            }
        }
        else if (other.tag == "Nexus")
        {
            if (hits < enemy_Attack_Data.hitcount)
            {
                hits++;
                other.GetComponent<NexusCtrl>().TakeDamage(enemy_Attack_Data.damage);

                if (explosion)//spawn explosion
                {
                    Instantiate(explosion, gameObject.transform.position, Quaternion.identity);
                    Destroy(gameObject);
                }
                else
                {
                    SoundMgr.Instance.playsound(6, enemy_Attack_Data.soundcode1, enemy_Attack_Data.volum1);
                }
            }
        }

        // Ally hits are checked after the player and nexus branch and follow the same pattern:
        // spend a hit, then burst or play the sound.
        if (other.tag == "AlliBody")
        {
            if (hits < enemy_Attack_Data.hitcount)
            {
                hits++;
                if (other != null)
                    other.GetComponentInParent<AllianceHealth>().TakeDamage(enemy_Attack_Data.damage, enemy_Attack_Data.knockbackamount, _stuntime, gameObject.transform, enemy_Attack_Data.freezetime, enemy_Attack_Data.freezeamount);

                if (explosion)//spawn explosion
                {
                    Instantiate(explosion, gameObject.transform.position, Quaternion.identity);
                    Destroy(gameObject);
                }
                else
                {
                    SoundMgr.Instance.playsound(6, enemy_Attack_Data.soundcode1, enemy_Attack_Data.volum1);
                }
            }
        }
    }
}
