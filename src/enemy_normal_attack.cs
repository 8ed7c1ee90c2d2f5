/*
 * Drives an enemy attack object that slides along its own right direction and damages the player,
 * the nexus or allies it enters, with its settings read from the same object. Unless
 * continuingattack is set, it stops hitting about 0.1 seconds after appearing. It is destroyed
 * after attackdestroytime either way.
 */
using UnityEngine;

public class enemy_normal_attack : MonoBehaviour
{
    private enemy_attack_data enemy_Attack_Data;
    private float timer;
    private float _stuntime;
    private int hits;

    // Use this for initialization
    void Start()
    {
        enemy_Attack_Data = gameObject.GetComponent<enemy_attack_data>();

        // One stun roll per attack: Random.Range(0, 100) returns 0 to 99, so a stunrate of 100
        // always stuns and 0 never does.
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
        // Moves attackshootspeed world units per second; a speed of 0 leaves it in place.
        transform.position += transform.right * enemy_Attack_Data.attackshootspeed * Time.deltaTime;

        // With continuingattack the collider is never disabled here, so the attack keeps hitting
        // until hitcount is spent or the object is destroyed.
        if (!enemy_Attack_Data.continuingattack)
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
        if (other.tag == "PlayerBody")
        {
            if (hits < enemy_Attack_Data.hitcount)
            {
                if (other != null)
                    other.GetComponentInParent<PlayerHealth>().TakeDamage(enemy_Attack_Data.damage, enemy_Attack_Data.knockbackamount, _stuntime, gameObject.transform, enemy_Attack_Data.freezetime, enemy_Attack_Data.freezeamount, enemy_Attack_Data.freezecooldown);
                SoundMgr.Instance.playsound(6, enemy_Attack_Data.soundcode1, enemy_Attack_Data.volum1);
                hits++;
            }
        }
        else if (other.tag == "Nexus")
        {
            if (hits < enemy_Attack_Data.hitcount)
            {
                if (other != null)
                    other.GetComponent<NexusCtrl>().TakeDamage(enemy_Attack_Data.damage);
                SoundMgr.Instance.playsound(6, enemy_Attack_Data.soundcode1, enemy_Attack_Data.volum1);
                hits++;
            }
        }

        // This check is separate from the player and nexus branch but draws on the same hits
        // counter.
        if (other.tag == "AlliBody")
        {
            if (hits < enemy_Attack_Data.hitcount)
            {
                if (other != null)
                    other.GetComponentInParent<AllianceHealth>().TakeDamage(enemy_Attack_Data.damage, enemy_Attack_Data.knockbackamount, _stuntime, gameObject.transform, enemy_Attack_Data.freezetime, enemy_Attack_Data.freezeamount);
                SoundMgr.Instance.playsound(6, enemy_Attack_Data.soundcode1, enemy_Attack_Data.volum1);
                hits++;
            }
        }
    }
}
